/*
 * Code-behind for the grid that lists a lacre's documents: it routes row buttons to the view model
 * and to the label-printing control, and limits editing per row. Each row button carries its
 * document code in its Tag. The print button finds the item in ViewModel.ListaItensDocs, gives its
 * document to ucImprimirEtiquetaDoc and opens the confirmation modal, while the details button
 * hands the code to ViewModel.DetalhesDocumento. Row loading attaches a single BeginningEdit
 * handler to the grid, and that handler blocks the DocAceito column for items marked IsReadOnly.
 */
using System.ComponentModel.Composition;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Infrastructure;
using System.Linq;
using System.Windows;
using Microsoft.Windows.Controls;
using System.Windows.Controls;
using WelvoZo.Corporativo.POCO;
using C1.WPF.DataGrid;
using WelvoZo.Corporativo.Controls.Views;
using Microsoft.Practices.Prism.Events;
using WelvoZo.Corporativo.Controls;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.Module.Protocolo.Views.Documento;
using WelvoZo.Corporativo.ServiceClient.DocumentoService;
using WelvoZo.Util;
using WelvoZo.Util.Paginacao;

namespace WelvoZo.Corporativo.Module.Malotes.Views.ItensLacreView
{
    /// <summary>
    /// Interação lógica para LacreGridDocumentoView.xam
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [ViewExport(RegionName = "LacreGridDocumentoView")]
    public partial class LacreGridDocumentoView
    {
        public LacreGridDocumentoView()
        {
            InitializeComponent();
        }


        private void BtnImprimir_Click(object sender, RoutedEventArgs e)
        {
            // The Tag must hold a numeric document code; long.Parse throws when it is missing or
            // not a number.
            long coDocumento = long.Parse(((System.Windows.Controls.Button)sender).Tag.ToString());
            // SingleOrDefault returns null when no item has this code and throws when two items
            // share it.
            DocumentoLacreItem documentoSelected = ViewModel.ListaItensDocs.SingleOrDefault(n => n.Documento.CO_SEQ_DOCUMENTO == coDocumento);
            if (documentoSelected == null || documentoSelected.Documento == null)
            {
                Microsoft.Windows.Controls.MessageBox.Show("Erro ao carregar documento!", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            // The label control gets its document before the modal opens, so the modal shows the
            // clicked document.
            ucImprimirEtiquetaDoc.ViewModel.Documento = documentoSelected.Documento;
            // The open handler is called directly with null arguments; it ignores both and only
            // shows the modal.
            ucImprimirEtiquetaDoc_OpenModalEtiquetaDocumento(null, null);
        }

        
        private void BtnDetalhesDocumento_OnClick(object sender, RoutedEventArgs e)
        {
            var coDocumento = long.Parse(((System.Windows.Controls.Button)sender).Tag.ToString());
            // The view model checks access and opens the document tab.
            ViewModel.DetalhesDocumento(coDocumento);
        }

        private void ucImprimirEtiquetaDoc_OpenModalEtiquetaDocumento(object sender, ImprimirEtiquetaDocumentoEventArgs args)
        {
            extModalConfirmacaoDocumento.Show();
        }

        private void ucImprimirEtiquetaDoc_CloseModalEtiquetaDocumento(object sender, ImprimirEtiquetaDocumentoEventArgs args)
        {
            extModalConfirmacaoDocumento.Close();
        }

        private void DgrDocs_OnLoadingRow(object sender, C1.WPF.DataGrid.DataGridRowEventArgs e)
        {
            try
            {
                // The Aceito column's editability is decided per row when an edit begins, so
                // each row follows its own item's read-only state.
                e.Row.DataGrid.BeginningEdit -= DgrDocs_BeginningEdit;
                // Removing the handler before adding it keeps one subscription, even though
                // LoadingRow fires once for every row.
                e.Row.DataGrid.BeginningEdit += DgrDocs_BeginningEdit;
            }
            catch
            {
            }
        }

        private void DgrDocs_BeginningEdit(object sender, C1.WPF.DataGrid.DataGridBeginningEditEventArgs e)
        {
            var item = e.Row.DataItem as DocumentoLacreItem;
            // Only the DocAceito column is blocked, so other columns of a read-only row stay
            // editable; rows holding other item types are never cancelled.
            if (item != null && item.IsReadOnly && e.Column == ((C1DataGrid)sender).Columns["DocAceito"])
                e.Cancel = true;
        }
    }
}
