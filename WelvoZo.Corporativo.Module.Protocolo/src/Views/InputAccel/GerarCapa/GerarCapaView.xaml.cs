/*
 * Lets the view model drive the PDF viewer control without referencing it. The constructor wraps
 * view methods in DelegateCommands and assigns them to the view model's command properties.
 * PrintCapaGerada loads the view model's generated PDF into the viewer and shows the chwPDF
 * window; the paging, print and save commands then act on whatever document that load put in the
 * viewer. Releasing the left mouse button over the viewer copies its selected text into an
 * application-wide property.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Microsoft.Windows.Controls;
using C1.WPF.PdfViewer;
using WelvoZo.Corporativo.Infrastructure.Base;
using Microsoft.Practices.Prism.Commands;
using System.ComponentModel.Composition;
using WelvoZo.Corporativo.Infrastructure.Util;
using System.Windows.Threading;



namespace WelvoZo.Corporativo.Module.Protocolo.Views.InputAccel.GerarCapa
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class GerarCapaView : CLViewBase<GerarCapaViewModel>
    {

        private DelegateCommand _nextPageViewerCmd;
        private DelegateCommand _lastPageViewerCmd;
        private DelegateCommand _printCapaGerada;
        private DelegateCommand _printViewer;
        private DelegateCommand _saveViewer;

        public GerarCapaView()
        {
            InitializeComponent();
            _lastPageViewerCmd = new DelegateCommand(LastPageViewer);
            // The view model holds only these command references, so each of its viewer actions
            // runs the matching private method below on this view's pdfViewer.
            ViewModel.LastPageViewerCMD = _lastPageViewerCmd;

            _nextPageViewerCmd = new DelegateCommand(NextPageViewer);
            ViewModel.NextPageViewerCMD = _nextPageViewerCmd;

            _printCapaGerada = new DelegateCommand(PrintCapaGerada);
            ViewModel.PrintCapaGeradaCMD = _printCapaGerada;

            _printViewer = new DelegateCommand(PrintViewer);
            ViewModel.PrintViewerCMD = _printViewer;

            _saveViewer = new DelegateCommand(SaveViewer);
            ViewModel.SavePDFViewerCMD = _saveViewer;
        }

        private void PrintViewer()
        {
            pdfViewer.PrintDocument("");
        }

        private void SaveViewer()
        {
            pdfViewer.SaveDocument();
        }

        private void PrintCapaGerada()
        {
            // Each call replaces the document in the viewer with the view model's current
            // PdfGerado, so the print and save commands afterwards act on this newest PDF.
            pdfViewer.LoadDocument(ViewModel.PdfGerado, null);
            chwPDF.Show();
        }

        private void NextPageViewer()
        {
            pdfViewer.GoToPage(pdfViewer.PageNumber + 1);
        }

        private void LastPageViewer()
        {
            // Passing PageCount as the target page jumps straight to the final page.
            pdfViewer.GoToPage(pdfViewer.PageCount);
        }

        private void pdfViewer_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The key "ValorAreaTransferencia" is overwritten on every left-button release over
            // the viewer, including when the selection is empty.
            Application.Current.Properties["ValorAreaTransferencia"] = pdfViewer.SelectedText;
        }

    }
}
