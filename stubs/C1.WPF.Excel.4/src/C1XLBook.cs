// Stand-in for ComponentOne's C1.WPF.Excel (C1XLBook, XLSheet, XLCell, XLStyle, XLFont): holds
// the workbook's sheets, cells and styles, and Save writes them as an .xlsx file through ClosedXML.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using System.Windows.Media;
using ClosedXML.Excel;

namespace C1.WPF.Excel
{
    public class C1XLBook : IDisposable
    {
        public C1XLBook()
        {
            Sheets = new XLSheetCollection();
            Sheets.Add(new XLSheet("Sheet1"));
            DefaultFont = new XLFont("Arial", 10);
        }

        public XLSheetCollection Sheets { get; private set; }

        /// <summary>Font of the cells whose style names none.</summary>
        public XLFont DefaultFont { get; set; }

        /// <summary>Converts screen pixels (96 per inch) to twips (1440 per inch).</summary>
        public static int PixelsToTwips(int pixels)
        {
            return pixels * 15;
        }

        /// <summary>Writes the workbook to fileName as an Excel (.xlsx) file.</summary>
        public void Save(string fileName)
        {
            // This stub always writes .xlsx through ClosedXML, whatever the file name's extension,
            // while C1Excel picks the file format from the extension.
            using (var workbook = new XLWorkbook())
            {
                foreach (var sheet in Sheets)
                    sheet.WriteTo(workbook.Worksheets.Add(sheet.Name), this);
                workbook.SaveAs(fileName);
            }
        }

        public void Dispose()
        {
        }
    }

    public class XLSheetCollection : Collection<XLSheet>
    {
    }

    public class XLSheet
    {
        private readonly Dictionary<long, XLCell> _cells = new Dictionary<long, XLCell>();

        public XLSheet(string name)
        {
            Name = name;
            Columns = new XLColumnCollection();
            Rows = new XLRowCollection();
        }

        public string Name { get; set; }
        public XLColumnCollection Columns { get; private set; }
        public XLRowCollection Rows { get; private set; }

        /// <summary>The cell at row and col (both from 0); the sheet grows to hold it.</summary>
        public XLCell this[int row, int col]
        {
            get
            {
                if (row < 0 || col < 0)
                    throw new ArgumentOutOfRangeException(row < 0 ? "row" : "col");
                Rows.EnsureCount(row + 1);
                Columns.EnsureCount(col + 1);
                long key = ((long)row << 32) | (uint)col;
                XLCell cell;
                if (!_cells.TryGetValue(key, out cell))
                    _cells[key] = cell = new XLCell();
                return cell;
            }
        }

        internal void WriteTo(IXLWorksheet target, C1XLBook book)
        {
            foreach (var entry in _cells)
            {
                int row = (int)(entry.Key >> 32), col = (int)(entry.Key & 0xFFFFFFFF);
                var cell = target.Cell(row + 1, col + 1);
                SetValue(cell, entry.Value.Value);
                var style = entry.Value.Style;
                var font = style != null && style.Font != null ? style.Font : book.DefaultFont;
                cell.Style.Font.FontName = font.FontName;
                cell.Style.Font.FontSize = font.FontSize;
                if (style == null)
                    continue;
                if (style.BackColor.A != 0)
                    cell.Style.Fill.BackgroundColor = ToXL(style.BackColor);
                if (style.ForeColor.A != 0)
                    cell.Style.Font.FontColor = ToXL(style.ForeColor);
                if (style.Format.Length > 0)
                    cell.Style.NumberFormat.Format = style.Format;
            }
            for (int col = 0; col < Columns.Count; col++)
                if (Columns[col].Width > 0)
                    target.Column(col + 1).Width = Columns[col].Width / 15.0 / 7.0;
        }

        private static void SetValue(IXLCell cell, object value)
        {
            if (value == null)
                return;
            if (value is string)
                cell.Value = (string)value;
            else if (value is DateTime)
                cell.Value = (DateTime)value;
            else if (value is bool)
                cell.Value = (bool)value;
            else if (value is byte || value is sbyte || value is short || value is ushort || value is int || value is uint ||
                     value is long || value is ulong || value is float || value is double || value is decimal)
                cell.Value = Convert.ToDouble(value);
            else
                cell.Value = value.ToString();
        }

        private static XLColor ToXL(Color color)
        {
            return XLColor.FromArgb(color.A, color.R, color.G, color.B);
        }
    }

    public class XLCell
    {
        public object Value { get; set; }
        public XLStyle Style { get; set; }
    }

    public class XLColumn
    {
        /// <summary>Width in twips; 0 keeps Excel's default.</summary>
        public int Width { get; set; }
    }

    /// <summary>
    /// This stub's rows hold nothing, unlike C1Excel's XLRow, which carries settings such as height
    /// and style, so no row settings reach the saved file.
    /// </summary>
    public class XLRow
    {
    }

    public class XLColumnCollection : Collection<XLColumn>
    {
        internal void EnsureCount(int count)
        {
            while (Count < count)
                Add(new XLColumn());
        }
    }

    public class XLRowCollection : Collection<XLRow>
    {
        internal void EnsureCount(int count)
        {
            while (Count < count)
                Add(new XLRow());
        }
    }

    public class XLFont
    {
        public XLFont(string fontName, float fontSize)
        {
            FontName = fontName;
            FontSize = fontSize;
        }

        public string FontName { get; private set; }
        public float FontSize { get; private set; }
    }

    public class XLStyle
    {
        public XLStyle(C1XLBook book)
        {
            Format = string.Empty;
        }

        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }

        /// <summary>Font of the cell, or null for the book's default font.</summary>
        public XLFont Font { get; set; }

        /// <summary>Excel number format, or "" for General.</summary>
        public string Format { get; set; }

        public XLStyle Clone()
        {
            return (XLStyle)MemberwiseClone();
        }

        /// <summary>Turns an Excel number format into a .NET format string ("" for General).</summary>
        public static string FormatXLToDotNet(string xlFormat)
        {
            if (string.IsNullOrEmpty(xlFormat) || xlFormat.Equals("General", StringComparison.OrdinalIgnoreCase))
                return string.Empty;
            string lower = xlFormat.ToLowerInvariant();
            bool isDate = lower.IndexOfAny(new[] { 'd', 'y', 'h', 's' }) >= 0 && lower.IndexOf('#') < 0;
            if (!isDate)
                return xlFormat;
            // In Excel dates "m" is the month, except next to hours or seconds, where it is minutes.
            var result = new StringBuilder();
            for (int i = 0; i < xlFormat.Length; i++)
            {
                char c = xlFormat[i];
                if (c == 'm' || c == 'M')
                {
                    string before = lower.Substring(0, i).TrimEnd(':', ' ', 'm');
                    string after = lower.Substring(i + 1).TrimStart('m', ':', ' ');
                    bool minutes = before.EndsWith("h") || after.StartsWith("s");
                    result.Append(minutes ? 'm' : 'M');
                }
                else if (c == 'Y' || c == 'D')
                    result.Append(char.ToLowerInvariant(c));
                else if ((c == 'h' || c == 'H') && lower.IndexOf("am/pm", StringComparison.Ordinal) < 0)
                    result.Append('H');
                else
                    result.Append(c);
            }
            return result.ToString().Replace("AM/PM", "tt").Replace("am/pm", "tt");
        }
    }
}
