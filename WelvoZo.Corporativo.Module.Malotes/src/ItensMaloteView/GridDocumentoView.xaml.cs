/*
 * Code-behind for a grid of pouch items that opens a label-printing modal or document details for
 * the row whose button was clicked. Each button carries its document code in Tag. The print path
 * looks the code up in ViewModel.ListaItensDocs and passes that item's TB_DOCUMENTOS to the
 * embedded ucImprimirEtiquetaDoc control before showing extModalConfirmacaoDocumento. The two
 * modal handlers serve both as direct calls and as handlers for the label control's open and close
 * events.
 */
namespace WelvoZo.Corporativo.Module.Malotes.Views.ItensMaloteView
{
    using System.ComponentModel.Composition;
    using System.Linq;
    using System.Windows;
    using C1.WPF.DataGrid;
    using WelvoZo.Corporativo.Controls.EventsArgs;
    using WelvoZo.Corporativo.Infrastructure;
    using WelvoZo.Corporativo.Infrastructure.Base;
    using WelvoZo.Corporativo.Module.Protocolo;
    using Microsoft.Windows.Controls;

    [PartCreationPolicy(CreationPolicy.NonShared)]
    [ViewExport(RegionName = "GridDocumentoView")]
    public partial class GridDocumentoView : CLViewBase<GridDocumentoViewModel>
    {
        public GridDocumentoView()
        {
            InitializeComponent();
        }

        private void btnImprimir_Click(object sender, RoutedEventArgs e)
        {
            // Tag holds the document code as text; a null Tag throws on ToString and non-numeric
            // text makes long.Parse throw.
            var coDocumento = long.Parse(((System.Windows.Controls.Button)sender).Tag.ToString());
            // SingleOrDefault yields null when no item matches and throws if two items share the
            // same CO_DOCUMENTO.
            var linhasDocumentos =
                    ViewModel.ListaItensDocs.SingleOrDefault(n => n.CO_DOCUMENTO == coDocumento);
            if (linhasDocumentos == null || linhasDocumentos.TB_DOCUMENTOS == null)
            {
                Microsoft.Windows.Controls.MessageBox.Show("Erro ao carregar documento!", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // The document must be set before the modal opens so the label control shows this row;
            // the handler is then called directly with null arguments because it ignores them.
            ucImprimirEtiquetaDoc.ViewModel.Documento = linhasDocumentos.TB_DOCUMENTOS; 
            ucImprimirEtiquetaDoc_OpenModalEtiquetaDocumento(null, null);

        }

        private void BtnDetalhesDocumento_OnClick(object sender, RoutedEventArgs e)
        {
            var coDocumento = long.Parse(((System.Windows.Controls.Button)sender).Tag.ToString());
            // The view model's aggregator is handed over before the details call.
            DetalhesDoDocumento._eventAggregator = ViewModel._eventAggregator;

            DetalhesDoDocumento.VerDetalhesDocumento(coDocumento);
        }

        private void ucImprimirEtiquetaDoc_OpenModalEtiquetaDocumento(object sender, ImprimirEtiquetaDocumentoEventArgs args)
        {
            extModalConfirmacaoDocumento.Show();
        }
        private void ucImprimirEtiquetaDoc_CloseModalEtiquetaDocumento(object sender, ImprimirEtiquetaDocumentoEventArgs args)
        {
            extModalConfirmacaoDocumento.Close();
        }
    }
}
