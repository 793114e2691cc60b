// Stand-in for ComponentOne's C1.WPF.DataGrid columns: DataGridColumn and its text, check-box
// and template kinds. Each column makes the element its cells show for a row.
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace C1.WPF.DataGrid
{
    public abstract class DataGridColumn : DependencyObject
    {
        public static readonly DependencyProperty HeaderProperty = Register("Header", typeof(object), null);
        public static readonly DependencyProperty WidthProperty = Register("Width", typeof(DataGridLength), DataGridLength.Auto);
        public static readonly DependencyProperty VisibilityProperty = Register("Visibility", typeof(Visibility), Visibility.Visible);
        public static readonly DependencyProperty IsReadOnlyProperty = Register("IsReadOnly", typeof(bool), false);
        public static readonly DependencyProperty CellStyleProperty = Register("CellStyle", typeof(Style), null);

        internal C1DataGrid DataGrid { get; set; }

        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public DataGridLength Width
        {
            get { return (DataGridLength)GetValue(WidthProperty); }
            set { SetValue(WidthProperty, value); }
        }

        public Visibility Visibility
        {
            get { return (Visibility)GetValue(VisibilityProperty); }
            set { SetValue(VisibilityProperty, value); }
        }

        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        /// <summary>Style given to this column's cell presenters.</summary>
        public Style CellStyle
        {
            get { return (Style)GetValue(CellStyleProperty); }
            set { SetValue(CellStyleProperty, value); }
        }

        public string Name { get; set; }
        public bool CanUserSort { get; set; } = true;
        public bool CanUserResize { get; set; } = true;
        public bool CanUserFilter { get; set; } = true;

        /// <summary>Position of the column in the grid's Columns, or -1.</summary>
        public int Index
        {
            get { return DataGrid == null ? -1 : DataGrid.Columns.IndexOf(this); }
        }

        /// <summary>The header shown when rows are grouped by this column.</summary>
        public object ActualGroupHeader
        {
            get { return Header ?? SortPath; }
        }

        /// <summary>Property path the column sorts by, or null when it cannot sort.</summary>
        internal virtual string SortPath
        {
            get { return null; }
        }

        internal bool IsEditable
        {
            get { return !IsReadOnly && DataGrid != null && !DataGrid.IsReadOnly; }
        }

        /// <summary>Makes the element a cell of this column shows (its data context is the row's item).</summary>
        internal abstract FrameworkElement CreateContent(bool editing);

        internal virtual bool CanEdit
        {
            get { return false; }
        }

        internal virtual string GetCellText(DataGridCellPresenter presenter)
        {
            var text = presenter.Content as TextBlock;
            if (text != null)
                return text.Text;
            var box = presenter.Content as TextBox;
            if (box != null)
                return box.Text;
            var content = presenter.Content as ContentControl;
            if (content != null && content.Content != null)
                return content.Content.ToString();
            return string.Empty;
        }

        private static DependencyProperty Register(string name, System.Type type, object defaultValue)
        {
            return DependencyProperty.Register(name, type, typeof(DataGridColumn), new PropertyMetadata(defaultValue, (d, e) =>
            {
                var column = (DataGridColumn)d;
                if (column.DataGrid != null)
                    column.DataGrid.OnColumnsChanged();
            }));
        }
    }

    /// <summary>A column whose cells show the value of Binding.</summary>
    public abstract class DataGridBoundColumn : DataGridColumn
    {
        public BindingBase Binding { get; set; }

        internal override string SortPath
        {
            get
            {
                var binding = Binding as Binding;
                return binding == null || binding.Path == null ? null : binding.Path.Path;
            }
        }
    }

    public class DataGridTextColumn : DataGridBoundColumn
    {
        public HorizontalAlignment HorizontalAlignment { get; set; } = HorizontalAlignment.Left;

        internal override bool CanEdit
        {
            get { return IsEditable; }
        }

        internal override FrameworkElement CreateContent(bool editing)
        {
            FrameworkElement element;
            if (editing)
            {
                var box = new TextBox { HorizontalContentAlignment = HorizontalAlignment };
                if (Binding != null)
                    box.SetBinding(TextBox.TextProperty, Binding);
                element = box;
            }
            else
            {
                var block = new TextBlock { HorizontalAlignment = HorizontalAlignment, VerticalAlignment = VerticalAlignment.Center };
                if (Binding != null)
                    block.SetBinding(TextBlock.TextProperty, Binding);
                element = block;
            }
            return element;
        }
    }

    public class DataGridCheckBoxColumn : DataGridBoundColumn
    {
        internal override FrameworkElement CreateContent(bool editing)
        {
            var box = new CheckBox
            {
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                IsEnabled = IsEditable
            };
            if (Binding != null)
                box.SetBinding(System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty, Binding);
            return box;
        }

        internal override string GetCellText(DataGridCellPresenter presenter)
        {
            var box = presenter.Content as CheckBox;
            return box == null || box.IsChecked == null ? string.Empty : box.IsChecked.ToString();
        }
    }

    public class DataGridTemplateColumn : DataGridColumn
    {
        public DataTemplate CellTemplate { get; set; }

        internal override FrameworkElement CreateContent(bool editing)
        {
            // The editing flag is ignored here, so a cell being edited loads the same
            // CellTemplate; C1's template column can show a separate editing template instead.
            return CellTemplate == null ? null : CellTemplate.LoadContent() as FrameworkElement;
        }
    }

    /// <summary>The columns of a C1DataGrid; a column can also be found by its Name.</summary>
    public class DataGridColumnCollection : ObservableCollection<DataGridColumn>
    {
        public DataGridColumn this[string name]
        {
            get { return this.FirstOrDefault(c => c.Name == name); }
        }
    }
}
