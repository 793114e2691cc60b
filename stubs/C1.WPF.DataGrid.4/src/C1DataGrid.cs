// Stand-in for ComponentOne's C1.WPF.DataGrid.C1DataGrid: shows ItemsSource as rows, one cell per
// column, with column and row headers, row selection, sorting by header click, in-place text
// editing, and the C1 events (LoadingRow, Loaded*Presenter, SelectionChanged, ...). It is an
// ItemsControl rather than WPF's DataGrid, whose members of the same names have other types.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace C1.WPF.DataGrid
{
    public class C1DataGrid : ItemsControl
    {
        private static readonly ControlTemplate GridTemplate = BuildTemplate();
        private readonly DataGridColumnCollection _columns = new DataGridColumnCollection();
        private readonly List<DataGridColumn> _generated = new List<DataGridColumn>();
        private List<object> _selected = new List<object>();
        private object _anchor;
        private Grid _header;
        private bool _rebuildPending;
        private bool _isReadOnly;
        private bool _autoGenerateColumns = true;
        private DataGridHeadersVisibility _headersVisibility = DataGridHeadersVisibility.All;
        private ListSortDirection _sortDirection;
        private DataGridColumn _sortColumn;

        public C1DataGrid()
        {
            Template = GridTemplate;
            _columns.CollectionChanged += Columns_CollectionChanged;
        }

        public event EventHandler<DataGridRowEventArgs> LoadingRow;
        public event EventHandler<DataGridRowEventArgs> LoadedRowPresenter;
        public event EventHandler<DataGridRowEventArgs> LoadedRowHeaderPresenter;
        public event EventHandler<DataGridCellEventArgs> LoadedCellPresenter;
        public event EventHandler<DataGridColumnEventArgs> LoadedColumnHeaderPresenter;
        public event EventHandler<DataGridSelectionChangedEventArgs> SelectionChanged;
        /// <summary>
        /// CreatingRow is declared but never raised in this stub; ComponentOne's grid raises it
        /// when the user starts a new row.
        /// </summary>
        public event EventHandler<DataGridCreatingRowEventArgs> CreatingRow;
        public event EventHandler<DataGridBeginningEditEventArgs> BeginningEdit;

        public DataGridColumnCollection Columns
        {
            get { return _columns; }
        }

        /// <summary>The rows of the items, in order; a row has a Presenter once it is shown.</summary>
        public DataGridRowCollection Rows
        {
            get
            {
                var rows = new List<DataGridRow>();
                for (int i = 0; i < Items.Count; i++)
                {
                    var presenter = ItemContainerGenerator.ContainerFromIndex(i) as DataGridRowPresenter;
                    rows.Add(presenter != null && presenter.Row != null ? presenter.Row : new DataGridRow(this, Items[i]));
                }
                return new DataGridRowCollection(rows);
            }
        }

        /// <summary>When true, a text column is made for each property of the items.</summary>
        public bool AutoGenerateColumns
        {
            get { return _autoGenerateColumns; }
            set
            {
                _autoGenerateColumns = value;
                if (value)
                    GenerateColumnsLater();
                else
                    RemoveGeneratedColumns();
            }
        }

        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set
            {
                _isReadOnly = value;
                OnColumnsChanged();
            }
        }

        public DataGridHeadersVisibility HeadersVisibility
        {
            get { return _headersVisibility; }
            set
            {
                _headersVisibility = value;
                OnColumnsChanged();
            }
        }

        public DataGridSelectionMode SelectionMode { get; set; } = DataGridSelectionMode.SingleRow;
        /// <summary>
        /// These four flags are stored but never read in this stub, so users cannot add or remove
        /// rows, or reorder or resize columns, unlike ComponentOne's grid, which turns on those
        /// gestures through these properties.
        /// </summary>
        public bool CanUserAddRows { get; set; }
        public bool CanUserRemoveRows { get; set; }
        public bool CanUserReorderColumns { get; set; }
        public bool CanUserResizeColumns { get; set; }

        /// <summary>Width of the columns that set none.</summary>
        public DataGridLength ColumnWidth { get; set; } = DataGridLength.Auto;

        /// <summary>Height of the rows in pixels, or NaN to fit their content.</summary>
        public double RowHeight { get; set; } = double.NaN;

        /// <summary>The cell the user clicked last.</summary>
        public DataGridCell CurrentCell { get; private set; }

        public IList<object> SelectedItems
        {
            get { return new ReadOnlyCollection<object>(_selected.ToList()); }
        }

        public object SelectedItem
        {
            get { return _selected.Count == 0 ? null : _selected[0]; }
            set { Select(value == null ? new List<object>() : new List<object> { value }); }
        }

        public int SelectedIndex
        {
            get { return SelectedItem == null ? -1 : Items.IndexOf(SelectedItem); }
            set { SelectedItem = value >= 0 && value < Items.Count ? Items[value] : null; }
        }

        /// <summary>Reads the items again and rebuilds the rows.</summary>
        public void Refresh()
        {
            Items.Refresh();
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            _header = GetTemplateChild("PART_Header") as Grid;
            BuildHeader();
        }

        /// <summary>
        /// Every item gets a fully built row presenter, and the default items panel used here does
        /// not virtualize, unlike ComponentOne's grid, which creates rows only for the visible
        /// area.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new DataGridRowPresenter();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is DataGridRowPresenter;
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            var presenter = (DataGridRowPresenter)element;
            presenter.DataContext = item;
            var row = new DataGridRow(this, item) { Presenter = presenter };
            presenter.Row = row;
            Raise(LoadingRow, new DataGridRowEventArgs(row));
            BuildRow(presenter);
        }

        protected override void ClearContainerForItemOverride(DependencyObject element, object item)
        {
            base.ClearContainerForItemOverride(element, item);
            var presenter = (DataGridRowPresenter)element;
            if (presenter.Row != null)
                presenter.Row.Presenter = null;
        }

        protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            base.OnItemsSourceChanged(oldValue, newValue);
            GenerateColumnsLater();
        }

        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            var kept = _selected.Where(item => Items.Contains(item)).ToList();
            if (kept.Count != _selected.Count)
                Select(kept);
        }

        /// <summary>
        /// Selection and CurrentCell change only through left mouse clicks in this stub;
        /// ComponentOne's grid also moves the current cell and the selection with the arrow keys.
        /// </summary>
        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonDown(e);
            DataGridRowPresenter rowPresenter = null;
            DataGridCellPresenter cellPresenter = null;
            for (var node = e.OriginalSource as DependencyObject; node != null && node != this; node = Parent(node))
            {
                if (cellPresenter == null)
                    cellPresenter = node as DataGridCellPresenter;
                rowPresenter = node as DataGridRowPresenter;
                if (rowPresenter != null)
                    break;
            }
            if (rowPresenter == null || rowPresenter.Row == null || !ReferenceEquals(ItemsControlFromItemContainer(rowPresenter), this))
                return;
            if (cellPresenter != null)
                CurrentCell = new DataGridCell(cellPresenter.Column, rowPresenter.Row, cellPresenter);
            if (SelectionMode == DataGridSelectionMode.None)
                return;

            object item = rowPresenter.Row.DataItem;
            var selection = new List<object>();
            if (SelectionMode == DataGridSelectionMode.MultiRow && (Keyboard.Modifiers & ModifierKeys.Control) != 0)
            {
                selection.AddRange(_selected);
                if (!selection.Remove(item))
                    selection.Add(item);
                _anchor = item;
            }
            else if (SelectionMode == DataGridSelectionMode.MultiRow && (Keyboard.Modifiers & ModifierKeys.Shift) != 0 && _anchor != null && Items.Contains(_anchor))
            {
                int from = Items.IndexOf(_anchor), to = Items.IndexOf(item);
                for (int i = Math.Min(from, to); i <= Math.Max(from, to); i++)
                    selection.Add(Items[i]);
            }
            else
            {
                selection.Add(item);
                _anchor = item;
            }
            Select(selection);
        }

        /// <summary>Sorts the items by the column's binding path, reversing the order on a second click.</summary>
        internal void SortBy(DataGridColumn column)
        {
            string path = column.SortPath;
            if (path == null || !column.CanUserSort || !Items.CanSort)
                return;
            _sortDirection = column == _sortColumn && _sortDirection == ListSortDirection.Ascending
                ? ListSortDirection.Descending : ListSortDirection.Ascending;
            _sortColumn = column;
            Items.SortDescriptions.Clear();
            Items.SortDescriptions.Add(new SortDescription(path, _sortDirection));
        }

        /// <summary>Rebuilds headers and shown rows once, after the current changes to the columns.</summary>
        internal void OnColumnsChanged()
        {
            if (_rebuildPending)
                return;
            _rebuildPending = true;
            Dispatcher.BeginInvoke(new Action(() =>
            {
                _rebuildPending = false;
                BuildHeader();
                for (int i = 0; i < Items.Count; i++)
                {
                    var presenter = ItemContainerGenerator.ContainerFromIndex(i) as DataGridRowPresenter;
                    if (presenter != null && presenter.Row != null)
                        BuildRow(presenter);
                }
            }), DispatcherPriority.DataBind);
        }

        private void Columns_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
                foreach (DataGridColumn column in e.NewItems)
                    column.DataGrid = this;
            OnColumnsChanged();
        }

        private void Select(List<object> selection)
        {
            bool changed = _selected.Any(item => !selection.Contains(item)) || selection.Any(item => !_selected.Contains(item));
            _selected = selection;
            if (!changed)
                return;
            for (int i = 0; i < Items.Count; i++)
            {
                var presenter = ItemContainerGenerator.ContainerFromIndex(i) as DataGridRowPresenter;
                if (presenter != null)
                    presenter.ShowSelected(_selected.Contains(Items[i]));
            }
            // The event args are created with no arguments, so handlers in this stub learn about
            // the change only by reading SelectedItems; ComponentOne's event reports the added and
            // removed ranges.
            Raise(SelectionChanged, new DataGridSelectionChangedEventArgs());
        }

        private bool ShowsRowHeaders
        {
            get { return HeadersVisibility == DataGridHeadersVisibility.Row || HeadersVisibility == DataGridHeadersVisibility.All; }
        }

        private bool ShowsColumnHeaders
        {
            get { return HeadersVisibility == DataGridHeadersVisibility.Column || HeadersVisibility == DataGridHeadersVisibility.All; }
        }

        /// <summary>Column layout shared by the header line and every row, so that cells line up.</summary>
        private void Layout(Grid grid)
        {
            grid.ColumnDefinitions.Clear();
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto, SharedSizeGroup = "RowHeader" });
            for (int i = 0; i < _columns.Count; i++)
            {
                var column = _columns[i];
                var width = column.ReadLocalValue(DataGridColumn.WidthProperty) == DependencyProperty.UnsetValue ? ColumnWidth : column.Width;
                if (column.Visibility != Visibility.Visible)
                    grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0) });
                else if (width.IsAbsolute)
                    grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(width.Value) });
                else
                    grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto, SharedSizeGroup = "Column" + i });
            }
        }

        private void BuildHeader()
        {
            if (_header == null)
                return;
            _header.Children.Clear();
            Layout(_header);
            _header.Visibility = ShowsColumnHeaders ? Visibility.Visible : Visibility.Collapsed;
            _header.Children.Add(new DataGridColumnHeaderPresenter { Visibility = ShowsRowHeaders ? Visibility.Visible : Visibility.Collapsed, MinWidth = 16 });
            for (int i = 0; i < _columns.Count; i++)
            {
                var column = _columns[i];
                var presenter = new DataGridColumnHeaderPresenter { Column = column, Content = column.Header, Visibility = column.Visibility };
                Grid.SetColumn(presenter, i + 1);
                _header.Children.Add(presenter);
                Raise(LoadedColumnHeaderPresenter, new DataGridColumnEventArgs(column));
            }
        }

        private void BuildRow(DataGridRowPresenter presenter)
        {
            var row = presenter.Row;
            var cells = presenter.Cells;
            cells.Children.Clear();
            Layout(cells);

            var header = new DataGridRowHeaderPresenter { Visibility = ShowsRowHeaders ? Visibility.Visible : Visibility.Collapsed };
            cells.Children.Add(header);
            presenter.SetHeader(header);

            var loaded = new List<DataGridCell>();
            for (int i = 0; i < _columns.Count; i++)
            {
                var column = _columns[i];
                var cell = new DataGridCellPresenter { Row = row, Column = column, Visibility = column.Visibility };
                if (column.CellStyle != null)
                    cell.Style = column.CellStyle;
                Grid.SetColumn(cell, i + 1);
                cells.Children.Add(cell);
                cell.Content = column.CreateContent(false);
                loaded.Add(new DataGridCell(column, row, cell));
            }

            presenter.Visibility = row.Visibility;
            presenter.ApplyHeight();
            presenter.ShowSelected(_selected.Contains(row.DataItem));

            foreach (var cell in loaded)
                Raise(LoadedCellPresenter, new DataGridCellEventArgs(cell));
            Raise(LoadedRowHeaderPresenter, new DataGridRowEventArgs(row));
            Raise(LoadedRowPresenter, new DataGridRowEventArgs(row));
        }

        private void GenerateColumnsLater()
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                if (AutoGenerateColumns)
                    GenerateColumns();
            }), DispatcherPriority.DataBind);
        }

        private void RemoveGeneratedColumns()
        {
            foreach (var column in _generated)
                _columns.Remove(column);
            _generated.Clear();
        }

        /// <summary>Makes one column per public property of the items (a check box for bool ones).</summary>
        private void GenerateColumns()
        {
            RemoveGeneratedColumns();
            PropertyDescriptorCollection properties = null;
            var typed = ItemsSource as ITypedList;
            if (typed != null)
                properties = typed.GetItemProperties(null);
            else
            {
                var enumerable = ItemsSource == null ? null : ItemsSource.GetType().GetInterfaces()
                    .FirstOrDefault(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>));
                if (enumerable != null && enumerable.GetGenericArguments()[0] != typeof(object))
                    properties = TypeDescriptor.GetProperties(enumerable.GetGenericArguments()[0]);
                else if (Items.Count > 0 && Items[0] != null)
                    properties = TypeDescriptor.GetProperties(Items[0]);
            }
            if (properties == null)
                return;
            foreach (PropertyDescriptor property in properties)
            {
                if (!property.IsBrowsable)
                    continue;
                // Only check box and text columns are generated in this stub; ComponentOne's grid
                // also picks typed columns, such as numeric, date and combo box columns, for other
                // property types.
                DataGridBoundColumn column = property.PropertyType == typeof(bool) || property.PropertyType == typeof(bool?)
                    ? (DataGridBoundColumn)new DataGridCheckBoxColumn()
                    : new DataGridTextColumn();
                column.Header = property.DisplayName;
                column.Binding = new Binding(property.Name);
                column.IsReadOnly = property.IsReadOnly;
                _generated.Add(column);
                _columns.Add(column);
            }
        }

        /// <summary>Raises BeginningEdit for a cell; false when a handler cancels the edit.</summary>
        internal bool OnBeginningEdit(DataGridRow row, DataGridColumn column)
        {
            var args = new DataGridBeginningEditEventArgs(column, row);
            Raise(BeginningEdit, args);
            return !args.Cancel;
        }

        private void Raise<T>(EventHandler<T> handler, T args) where T : EventArgs
        {
            if (handler != null)
                handler(this, args);
        }

        private static DependencyObject Parent(DependencyObject node)
        {
            return node is Visual || node is System.Windows.Media.Media3D.Visual3D
                ? VisualTreeHelper.GetParent(node)
                : LogicalTreeHelper.GetParent(node);
        }

        private static ControlTemplate BuildTemplate()
        {
            var header = new FrameworkElementFactory(typeof(Grid), "PART_Header");
            header.SetValue(DockPanel.DockProperty, Dock.Top);
            var items = new FrameworkElementFactory(typeof(ItemsPresenter));
            var dock = new FrameworkElementFactory(typeof(DockPanel));
            dock.SetValue(Grid.IsSharedSizeScopeProperty, true);
            dock.SetValue(DockPanel.LastChildFillProperty, true);
            dock.AppendChild(header);
            dock.AppendChild(items);
            var scroll = new FrameworkElementFactory(typeof(ScrollViewer));
            scroll.SetValue(ScrollViewer.HorizontalScrollBarVisibilityProperty, ScrollBarVisibility.Auto);
            scroll.SetValue(ScrollViewer.VerticalScrollBarVisibilityProperty, ScrollBarVisibility.Auto);
            scroll.AppendChild(dock);
            var border = new FrameworkElementFactory(typeof(Border));
            border.SetValue(Border.BackgroundProperty, Brushes.White);
            border.SetValue(Border.BorderBrushProperty, Brushes.Gray);
            border.SetValue(Border.BorderThicknessProperty, new Thickness(1));
            border.AppendChild(scroll);
            var template = new ControlTemplate(typeof(C1DataGrid)) { VisualTree = border };
            template.Seal();
            return template;
        }
    }
}
