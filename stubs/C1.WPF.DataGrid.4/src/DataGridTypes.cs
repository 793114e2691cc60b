// Stand-in for ComponentOne's C1.WPF.DataGrid model types: DataGridLength, the enums, DataGridRow,
// DataGridCell and the event argument classes of C1DataGrid.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Windows;

namespace C1.WPF.DataGrid
{
    public enum DataGridSelectionMode
    {
        None,
        SingleRow,
        MultiRow
    }

    public enum DataGridHeadersVisibility
    {
        None,
        Column,
        Row,
        All
    }

    /// <summary>A column width or row height: pixels, Auto, or a star share.</summary>
    [TypeConverter(typeof(DataGridLengthConverter))]
    public struct DataGridLength
    {
        private readonly GridLength _length;

        public DataGridLength(double pixels)
        {
            _length = new GridLength(pixels);
        }

        public DataGridLength(double value, GridUnitType type)
        {
            _length = new GridLength(value, type);
        }

        public static DataGridLength Auto
        {
            get { return new DataGridLength(1, GridUnitType.Auto); }
        }

        public double Value { get { return _length.Value; } }
        public bool IsAbsolute { get { return _length.IsAbsolute; } }

        public override string ToString()
        {
            return _length.ToString();
        }
    }

    public class DataGridLengthConverter : TypeConverter
    {
        private static readonly GridLengthConverter Inner = new GridLengthConverter();

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return Inner.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var length = (GridLength)Inner.ConvertFrom(context, culture, value);
            return new DataGridLength(length.Value, length.GridUnitType);
        }
    }

    /// <summary>One data item of a C1DataGrid and, once it is shown, its presenters.</summary>
    public class DataGridRow
    {
        private Visibility _visibility = Visibility.Visible;
        private DataGridLength? _height;

        internal DataGridRow(C1DataGrid dataGrid, object dataItem)
        {
            DataGrid = dataGrid;
            DataItem = dataItem;
        }

        public C1DataGrid DataGrid { get; private set; }
        public object DataItem { get; private set; }

        /// <summary>Position of the item in the grid's items.</summary>
        public int Index
        {
            get { return DataGrid.Items.IndexOf(DataItem); }
        }

        public DataGridRowPresenter Presenter { get; internal set; }

        public DataGridRowHeaderPresenter HeaderPresenter
        {
            get { return Presenter == null ? null : Presenter.HeaderPresenter; }
        }

        public bool CanUserToggleDetails { get; set; }

        public Visibility Visibility
        {
            get { return _visibility; }
            set
            {
                _visibility = value;
                if (Presenter != null)
                    Presenter.Visibility = value;
            }
        }

        public DataGridLength Height
        {
            get { return _height ?? (double.IsNaN(DataGrid.RowHeight) ? DataGridLength.Auto : new DataGridLength(DataGrid.RowHeight)); }
            set
            {
                _height = value;
                if (Presenter != null)
                    Presenter.ApplyHeight();
            }
        }

        internal bool HasHeight { get { return _height.HasValue; } }
    }

    /// <summary>The rows of a C1DataGrid, in item order.</summary>
    public class DataGridRowCollection : ReadOnlyCollection<DataGridRow>
    {
        internal DataGridRowCollection(IList<DataGridRow> rows) : base(rows)
        {
        }
    }

    /// <summary>One cell: the column and row it belongs to and the element that shows it.</summary>
    public class DataGridCell
    {
        internal DataGridCell(DataGridColumn column, DataGridRow row, DataGridCellPresenter presenter)
        {
            Column = column;
            Row = row;
            Presenter = presenter;
        }

        public DataGridColumn Column { get; private set; }
        public DataGridRow Row { get; private set; }
        public DataGridCellPresenter Presenter { get; private set; }

        /// <summary>The text the cell shows.</summary>
        public string Text
        {
            get { return Column.GetCellText(Presenter); }
        }
    }

    public class DataGridRowEventArgs : EventArgs
    {
        public DataGridRowEventArgs(DataGridRow row)
        {
            Row = row;
        }

        public DataGridRow Row { get; private set; }
    }

    public class DataGridCellEventArgs : EventArgs
    {
        public DataGridCellEventArgs(DataGridCell cell)
        {
            Cell = cell;
        }

        public DataGridCell Cell { get; private set; }
    }

    public class DataGridColumnEventArgs : EventArgs
    {
        public DataGridColumnEventArgs(DataGridColumn column)
        {
            Column = column;
        }

        public DataGridColumn Column { get; private set; }
    }

    /// <summary>Raised when the selected rows change; the handlers read the grid's selection.</summary>
    public class DataGridSelectionChangedEventArgs : EventArgs
    {
    }

    /// <summary>Raised before a cell is edited (a check box clicked, a text box opened); Cancel keeps it unchanged.</summary>
    public class DataGridBeginningEditEventArgs : CancelEventArgs
    {
        public DataGridBeginningEditEventArgs(DataGridColumn column, DataGridRow row)
        {
            Column = column;
            Row = row;
        }

        public DataGridColumn Column { get; private set; }
        public DataGridRow Row { get; private set; }
    }

    /// <summary>Raised when the user starts a new row; this grid offers no new-row line, so it is not raised.</summary>
    public class DataGridCreatingRowEventArgs : CancelEventArgs
    {
    }

    /// <summary>About a row's details presenter; this grid shows no row details.</summary>
    public class DataGridRowDetailsEventArgs : EventArgs
    {
    }
}
