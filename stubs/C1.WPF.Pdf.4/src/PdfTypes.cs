// Stand-in for ComponentOne's C1.WPF.Pdf drawing types: Font, Pen, StringFormat and the enums
// that C1PdfDocument takes.
using System.Windows;
using System.Windows.Media;

namespace C1.WPF.Pdf
{
    public enum PaperKind
    {
        Letter,
        A4,
        Tabloid
    }

    public enum PdfFontStyle
    {
        Regular,
        Bold,
        Italic
    }

    public enum ContentAlignment
    {
        TopLeft,
        TopCenter,
        TopRight,
        MiddleLeft,
        MiddleCenter,
        MiddleRight,
        BottomLeft,
        BottomCenter,
        BottomRight
    }

    [System.Flags]
    public enum StringFormatFlags
    {
        None = 0,
        DirectionVertical = 1
    }

    public class Font
    {
        public Font(string name, double size, PdfFontStyle style)
        {
            Name = name;
            Size = size;
            Style = style;
        }

        public string Name { get; private set; }
        public double Size { get; private set; }
        public PdfFontStyle Style { get; private set; }
    }

    public class Pen
    {
        public Pen(Color color, double width)
        {
            Color = color;
            Width = width;
        }

        public Color Color { get; private set; }
        public double Width { get; private set; }
    }

    /// <summary>How DrawString lays text out in its rectangle.</summary>
    public class StringFormat
    {
        public StringFormatFlags FormatFlags { get; set; }
        public HorizontalAlignment Alignment { get; set; } = HorizontalAlignment.Left;
        public VerticalAlignment LineAlignment { get; set; } = VerticalAlignment.Top;

        /// <summary>Counter-clockwise rotation of the text in degrees, about the rectangle's top-left corner.</summary>
        public double Angle { get; set; }
    }
}
