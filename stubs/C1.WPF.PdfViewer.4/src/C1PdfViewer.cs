// Stand-in for ComponentOne's C1.WPF.PdfViewer.C1PdfViewer. Showing PDF pages needs a PDF
// renderer, which is not rebuilt: this plain stand-in holds the loaded file, reads its page count
// with PDFsharp, keeps the current page number, and hands printing and saving to the system (the
// program registered for PDF files, and a copy chosen in a save dialog).
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using PdfSharp.Pdf.IO;

[assembly: XmlnsDefinition("http://schemas.componentone.com/winfx/2006/xaml", "C1.WPF.PdfViewer")]

namespace C1.WPF.PdfViewer
{
    public class C1PdfViewer : Control
    {
        private static readonly ControlTemplate ViewerTemplate = BuildTemplate();
        private string _path;
        private TextBlock _status;

        public C1PdfViewer()
        {
            Template = ViewerTemplate;
        }

        /// <summary>Current page, from 1; 0 while no document is loaded.</summary>
        public int PageNumber { get; private set; }

        public int PageCount { get; private set; }

        /// <summary>Text the user selected; this stand-in shows no text to select.</summary>
        public string SelectedText
        {
            get { return string.Empty; }
        }

        public void LoadDocument(string path)
        {
            LoadDocument(path, null);
        }

        /// <summary>Loads the PDF file at path (the password is for encrypted files).</summary>
        public void LoadDocument(string path, string password)
        {
            int pages;
            using (var document = password == null
                ? PdfReader.Open(path, PdfDocumentOpenMode.InformationOnly)
                : PdfReader.Open(path, password, PdfDocumentOpenMode.InformationOnly))
                pages = document.PageCount;
            _path = path;
            PageCount = pages;
            PageNumber = 1;
            Show();
        }

        public void GoToPage(int pageNumber)
        {
            if (_path == null)
                return;
            PageNumber = Math.Min(Math.Max(pageNumber, 1), PageCount);
            Show();
        }

        /// <summary>Prints the loaded document through the program registered for PDF files.</summary>
        public void PrintDocument(string documentName)
        {
            if (_path == null)
                return;
            Process.Start(new ProcessStartInfo(_path) { Verb = "print", UseShellExecute = true });
        }

        /// <summary>Asks where to save a copy of the loaded document and writes it there.</summary>
        public void SaveDocument()
        {
            if (_path == null)
                return;
            var dialog = new Microsoft.Win32.SaveFileDialog { FileName = Path.GetFileName(_path), DefaultExt = ".pdf", Filter = "PDF (*.pdf)|*.pdf" };
            if (dialog.ShowDialog(Window.GetWindow(this)) == true)
                File.Copy(_path, dialog.FileName, true);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            _status = GetTemplateChild("PART_Status") as TextBlock;
            Show();
        }

        private void Show()
        {
            if (_status != null)
                _status.Text = _path == null ? string.Empty : string.Format("{0}\n{1} / {2}", Path.GetFileName(_path), PageNumber, PageCount);
        }

        private static ControlTemplate BuildTemplate()
        {
            var text = new FrameworkElementFactory(typeof(TextBlock), "PART_Status");
            text.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Center);
            text.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);
            text.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            var border = new FrameworkElementFactory(typeof(Border));
            border.SetValue(Border.BackgroundProperty, System.Windows.Media.Brushes.WhiteSmoke);
            border.AppendChild(text);
            var template = new ControlTemplate(typeof(C1PdfViewer)) { VisualTree = border };
            template.Seal();
            return template;
        }
    }
}
