/*
 * Code-behind for the documents grid, exported into the "DocumentoGridView" region and backed by
 * DocumentoGridViewModel. Its delete handler reads the document code from the clicked button's Tag
 * and passes it to the view model's RemoverDocumento. When the Tag is null it shows a stop message
 * about the envelope instead.
 */
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.Module.Malotes.Base;
using WelvoZo.Corporativo.ServiceClient.DocumentoService;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.ServiceClient.AgrupadorService;
using WelvoZo.Corporativo.ServiceClient.LogTipificadorService;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;

namespace WelvoZo.Corporativo.Module.Malotes.Views.PrepararMaloteView
{
    ///<summary>
    /// Interação lógica para DocumentoGrid.xam
    ///</summary>
    [ViewExport(RegionName = "DocumentoGridView")]
    public partial class DocumentoGrid : PrepararMaloteViewBase<DocumentoGridViewModel>
    {
        #region Construtores

        public DocumentoGrid()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Raised by a delete button in the grid; each row's button is expected to carry its
        /// document code in Tag.
        /// </summary>
        private void btnDeleteListaDocumento_Click(object sender, RoutedEventArgs e)
        {
            // The direct cast throws InvalidCastException if the handler is attached to anything
            // other than a Button.
            var button = (Button)sender;

            // A null Tag stays null here, so the null check below can reach the envelope message.
            string value = button.Tag == null ? null : button.Tag.ToString();

            // The string goes to the view model untouched, and RemoverDocumento parses it as a
            // long there.
            if (value != null)
                ViewModel.RemoverDocumento(value);
            else
                MessageBox.Show("Não é possível realizar essa operação o envelope já esta fechado.", "Envelope",
                                MessageBoxButton.OK, MessageBoxImage.Stop);
        }
    }
}
