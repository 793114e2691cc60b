// Stand-in for ComponentOne's C1.WPF.DataGrid presenters: the elements that show a row
// (DataGridRowPresenter), its header (DataGridRowHeaderPresenter), a cell (DataGridCellPresenter)
// and a column header (DataGridColumnHeaderPresenter).
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace C1.WPF.DataGrid
{
    internal static class PresenterTemplate
    {
        /// <summary>Border with the control's background, border and padding around its content.</summary>
        internal static readonly ControlTemplate Framed = Build();

        private static ControlTemplate Build()
        {
            var border = new FrameworkElementFactory(typeof(Border));
            border.SetValue(Border.BackgroundProperty, new TemplateBindingExtension(Control.BackgroundProperty));
            border.SetValue(Border.BorderBrushProperty, new TemplateBindingExtension(Control.BorderBrushProperty));
            border.SetValue(Border.BorderThicknessProperty, new TemplateBindingExtension(Control.BorderThicknessProperty));
            border.SetValue(Border.PaddingProperty, new TemplateBindingExtension(Control.PaddingProperty));
            var content = new FrameworkElementFactory(typeof(ContentPresenter));
            content.SetValue(FrameworkElement.VerticalAlignmentProperty, new TemplateBindingExtension(Control.VerticalContentAlignmentProperty));
            content.SetValue(FrameworkElement.HorizontalAlignmentProperty, new TemplateBindingExtension(Control.HorizontalContentAlignmentProperty));
            border.AppendChild(content);
            var template = new ControlTemplate(typeof(ContentControl)) { VisualTree = border };
            template.Seal();
            return template;
        }
    }

    /// <summary>Shows one row: its header and one cell per column, side by side.</summary>
    public class DataGridRowPresenter : Border
    {
        /// <summary>
        /// In this stub, selected rows always get this fixed translucent blue, whereas C1DataGrid
        /// paints selected rows with its own selection background brush.
        /// </summary>
        internal static readonly Brush SelectionBrush = new SolidColorBrush(Color.FromArgb(0x60, 0x33, 0x99, 0xFF));
        private readonly Grid _cells = new Grid { Background = Brushes.Transparent };

        public DataGridRowPresenter()
        {
            Child = _cells;
            BorderBrush = Brushes.LightGray;
            BorderThickness = new Thickness(0, 0, 0, 1);
        }

        public DataGridRow Row { get; internal set; }

        internal DataGridRowHeaderPresenter HeaderPresenter { get; private set; }

        internal Grid Cells
        {
            get { return _cells; }
        }

        internal void SetHeader(DataGridRowHeaderPresenter header)
        {
            HeaderPresenter = header;
        }

        internal void ShowSelected(bool selected)
        {
            _cells.Background = selected ? SelectionBrush : Brushes.Transparent;
        }

        internal void ApplyHeight()
        {
            if (Row.HasHeight)
                Height = Row.Height.IsAbsolute ? Row.Height.Value : double.NaN;
            else
                Height = Row.DataGrid.RowHeight;
        }
    }

    public class DataGridRowHeaderPresenter : ContentControl
    {
        public DataGridRowHeaderPresenter()
        {
            Template = PresenterTemplate.Framed;
            MinWidth = 16;
            Background = Brushes.WhiteSmoke;
            BorderBrush = Brushes.LightGray;
            BorderThickness = new Thickness(0, 0, 1, 0);
            HorizontalContentAlignment = HorizontalAlignment.Center;
            VerticalContentAlignment = VerticalAlignment.Center;
        }
    }

    /// <summary>Shows one cell. Text cells of editable columns turn into a text box on double click or F2.</summary>
    public class DataGridCellPresenter : ContentControl
    {
        public static readonly DependencyProperty IsEditingProperty =
            DependencyProperty.Register("IsEditing", typeof(bool), typeof(DataGridCellPresenter), new PropertyMetadata(false));

        public DataGridCellPresenter()
        {
            Template = PresenterTemplate.Framed;
            Padding = new Thickness(4, 2, 4, 2);
            VerticalContentAlignment = VerticalAlignment.Center;
            HorizontalContentAlignment = HorizontalAlignment.Stretch;
        }

        public DataGridRow Row { get; internal set; }
        public DataGridColumn Column { get; internal set; }

        /// <summary>True while the user edits the cell (a text box is open, or a check box is being clicked).</summary>
        public bool IsEditing
        {
            get { return (bool)GetValue(IsEditingProperty); }
            private set { SetValue(IsEditingProperty, value); }
        }

        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonDown(e);
            if (Column.IsEditable && Content is System.Windows.Controls.Primitives.ToggleButton)
            {
                if (!Row.DataGrid.OnBeginningEdit(Row, Column))
                {
                    e.Handled = true;
                    return;
                }
                IsEditing = true;
            }
            if (e.ClickCount == 2 && Column.CanEdit && !(Content is TextBox))
                BeginEdit();
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);
            if (e.Key == Key.F2 && Column.CanEdit && !(Content is TextBox))
            {
                BeginEdit();
                e.Handled = true;
            }
            else if ((e.Key == Key.Enter || e.Key == Key.Escape) && Content is TextBox)
            {
                EndEdit(e.Key == Key.Enter);
                e.Handled = true;
            }
        }

        protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnIsKeyboardFocusWithinChanged(e);
            if (!(bool)e.NewValue)
                EndEdit(true);
        }

        private void BeginEdit()
        {
            if (!Row.DataGrid.OnBeginningEdit(Row, Column))
                return;
            var editor = Column.CreateContent(true);
            Content = editor;
            IsEditing = true;
            Dispatcher.BeginInvoke(new System.Action(() =>
            {
                editor.Focus();
                var box = editor as TextBox;
                if (box != null)
                    box.SelectAll();
            }), System.Windows.Threading.DispatcherPriority.Input);
        }

        private void EndEdit(bool commit)
        {
            var box = Content as TextBox;
            if (box != null)
            {
                var binding = box.GetBindingExpression(TextBox.TextProperty);
                if (binding != null && commit)
                    binding.UpdateSource();
                else if (binding != null)
                    binding.UpdateTarget();
                Content = Column.CreateContent(false);
            }
            IsEditing = false;
        }
    }

    /// <summary>Shows a column's header; a click sorts the grid by the column.</summary>
    public class DataGridColumnHeaderPresenter : ContentControl
    {
        public DataGridColumnHeaderPresenter()
        {
            Template = PresenterTemplate.Framed;
            Background = Brushes.WhiteSmoke;
            BorderBrush = Brushes.LightGray;
            BorderThickness = new Thickness(0, 0, 1, 1);
            Padding = new Thickness(4, 2, 4, 2);
            FontWeight = FontWeights.SemiBold;
        }

        public DataGridColumn Column { get; internal set; }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            if (Column != null && Column.DataGrid != null)
                Column.DataGrid.SortBy(Column);
        }
    }
}
