// Stand-in for ComponentOne's C1.WPF.Pdf.C1PdfDocument: draws strings, lines and images on pages
// of the chosen paper size (coordinates in points from the page's top-left corner) and Save
// writes the PDF file through PDFsharp.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using C1.WPF.Pdf.Printing;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace C1.WPF.Pdf
{
    /// <summary>
    /// Holds one PDFsharp document and an XGraphics for its newest page. The constructor adds the
    /// first page, and NewPage disposes the old graphics, so drawing always lands on the last page
    /// added. DrawString wraps the text and draws only the whole lines that fit the height, for
    /// example floor(50 / 14) = 3 lines in a 50-point-high rectangle. It returns the index to
    /// continue from, so a caller can call NewPage and pass that index back. At 90 or 270 degrees
    /// the rectangle's width and height swap roles. DrawImage re-encodes the bitmap as PNG before
    /// placing it.
    /// </summary>
    public class C1PdfDocument
    {
        private readonly PdfDocument _document = new PdfDocument();
        private readonly System.Windows.Size _paper;
        private XGraphics _graphics;

        static C1PdfDocument()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                GlobalFontSettings.UseWindowsFontsUnderWindows = true;
            else
                GlobalFontSettings.FontResolver = new SystemFontResolver();
        }

        public C1PdfDocument(PaperKind paperKind)
        {
            _paper = PaperSizes.Of(paperKind);
            NewPage();
        }

        /// <summary>The whole current page, in points.</summary>
        public Rect PageRectangle
        {
            get { return new Rect(0, 0, _paper.Width, _paper.Height); }
        }

        /// <summary>Adds a page of the document's paper size and makes it the current one.</summary>
        public void NewPage()
        {
            if (_graphics != null)
                _graphics.Dispose();
            var page = _document.AddPage();
            page.Width = XUnit.FromPoint(_paper.Width);
            page.Height = XUnit.FromPoint(_paper.Height);
            _graphics = XGraphics.FromPdfPage(page);
        }

        public void DrawLine(Pen pen, System.Windows.Point from, System.Windows.Point to)
        {
            _graphics.DrawLine(new XPen(ToX(pen.Color), pen.Width), from.X, from.Y, to.X, to.Y);
        }

        public int DrawString(string text, Font font, Color color, Rect rect)
        {
            return DrawString(text, font, color, rect, new StringFormat(), 0);
        }

        public int DrawString(string text, Font font, Color color, Rect rect, StringFormat format)
        {
            return DrawString(text, font, color, rect, format, 0);
        }

        /// <summary>
        /// Draws text from firstChar in rect, breaking lines at spaces and at '\n', and returns the
        /// index of the first character that did not fit (text.Length when all of it did).
        /// </summary>
        public int DrawString(string text, Font font, Color color, Rect rect, StringFormat format, int firstChar)
        {
            if (string.IsNullOrEmpty(text) || firstChar >= text.Length)
                return text == null ? 0 : text.Length;
            var xfont = new XFont(font.Name, font.Size,
                font.Style == PdfFontStyle.Bold ? XFontStyleEx.Bold : font.Style == PdfFontStyle.Italic ? XFontStyleEx.Italic : XFontStyleEx.Regular);
            double angle = format.Angle != 0 ? format.Angle
                : (format.FormatFlags & StringFormatFlags.DirectionVertical) != 0 ? 90 : 0;
            bool sideways = Math.Abs(Math.Abs(angle % 180) - 90) < 0.001;
            double width = sideways ? rect.Height : rect.Width;
            double height = sideways ? rect.Width : rect.Height;

            var lines = Wrap(text, firstChar, xfont, width);
            double lineHeight = xfont.GetHeight();
            int fit = Math.Min(lines.Count, Math.Max(0, (int)Math.Floor(height / lineHeight)));
            if (fit == 0)
                return firstChar;
            double top = format.LineAlignment == VerticalAlignment.Center ? (height - fit * lineHeight) / 2
                : format.LineAlignment == VerticalAlignment.Bottom ? height - fit * lineHeight : 0;

            var state = _graphics.Save();
            _graphics.TranslateTransform(rect.X, rect.Y);
            if (angle != 0)
                _graphics.RotateTransform(-angle);
            var brush = new XSolidBrush(ToX(color));
            for (int i = 0; i < fit; i++)
            {
                string line = lines[i].Key;
                double lineWidth = _graphics.MeasureString(line, xfont).Width;
                double left = format.Alignment == HorizontalAlignment.Center ? (width - lineWidth) / 2
                    : format.Alignment == HorizontalAlignment.Right ? width - lineWidth : 0;
                _graphics.DrawString(line, xfont, brush, left, top + i * lineHeight, XStringFormats.TopLeft);
            }
            _graphics.Restore(state);
            return fit == lines.Count ? text.Length : lines[fit - 1].Value;
        }

        /// <summary>Draws the bitmap in rect, sized by stretch and placed by align.</summary>
        public void DrawImage(BitmapSource image, Rect rect, ContentAlignment align, Stretch stretch)
        {
            var encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(image));
            var png = new MemoryStream();
            encoder.Save(png);
            png.Position = 0;
            var ximage = XImage.FromStream(png);

            double width = ximage.PointWidth, height = ximage.PointHeight;
            if (stretch == Stretch.Fill)
            {
                width = rect.Width;
                height = rect.Height;
            }
            else if (stretch == Stretch.Uniform || stretch == Stretch.UniformToFill)
            {
                double scale = stretch == Stretch.Uniform
                    ? Math.Min(rect.Width / width, rect.Height / height)
                    : Math.Max(rect.Width / width, rect.Height / height);
                width *= scale;
                height *= scale;
            }
            string name = align.ToString();
            double x = name.EndsWith("Left") ? rect.X : name.EndsWith("Right") ? rect.Right - width : rect.X + (rect.Width - width) / 2;
            double y = name.StartsWith("Top") ? rect.Y : name.StartsWith("Bottom") ? rect.Bottom - height : rect.Y + (rect.Height - height) / 2;
            _graphics.DrawImage(ximage, x, y, width, height);
        }

        /// <summary>Writes the document to a PDF file.</summary>
        public void Save(string fileName)
        {
            _document.Save(fileName);
        }

        /// <summary>Lines of text from firstChar, each with the index just after it.</summary>
        private List<KeyValuePair<string, int>> Wrap(string text, int firstChar, XFont font, double width)
        {
            var lines = new List<KeyValuePair<string, int>>();
            int pos = firstChar;
            while (pos < text.Length)
            {
                int newline = text.IndexOf('\n', pos);
                int paragraphEnd = newline < 0 ? text.Length : newline;
                int end = paragraphEnd;
                while (end > pos + 1 && _graphics.MeasureString(text.Substring(pos, end - pos), font).Width > width)
                {
                    int space = text.LastIndexOf(' ', end - 1, end - pos);
                    end = space > pos ? space : end - 1;
                }
                int next = end;
                if (next < text.Length && (text[next] == ' ' || text[next] == '\n'))
                    next++;
                lines.Add(new KeyValuePair<string, int>(text.Substring(pos, end - pos).TrimEnd('\r'), next));
                pos = next;
            }
            return lines;
        }

        private static XColor ToX(Color color)
        {
            return XColor.FromArgb(color.A, color.R, color.G, color.B);
        }
    }
}
