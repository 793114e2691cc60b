/*
 * Implements a modal prompt for how many label copies of a document to print. OK stores the chosen
 * count in the view model and rejects counts above 99. It then asks the view model to print,
 * raises ImprimirEtiquetaEvent with the document and count, and raises
 * CloseModalEtiquetaDocumento. Cancel raises only the close event, so the host must handle that
 * event for the modal to go away. SetFocus lets the host move focus into the count box after the
 * modal is shown.
 */
#region Usings

using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Windows;
using System.Windows.Controls;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.Controls.ViewModels;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Corporativo.Infrastructure.Util;
using System.Windows.Threading;

#endregion

namespace WelvoZo.Corporativo.Controls.Views
{
    [PartCreationPolicy(CreationPolicy.NonShared)]    
    public partial class ImprimirEtiquetaDocumento :  CLViewBase<ImprimirEtiquetaDocumentoViewModel>
    {
        public event ImprimirEtiquetaDocumentoHandler ImprimirEtiquetaEvent;

        public event OpenModalEtiquetaDocumentoHandler OpenModalEtiquetaDocumento;

        public event CloseModalEtiquetaDocumentoHandler CloseModalEtiquetaDocumento;

        /// <summary>
        /// Habilitar visualizacao dos controles para criar novo documento
        /// </summary>
        /// <value></value>
        public bool EnableCheckBoxNewDocument
        {
            set
            {
                chkNovoDocumento.Visibility = (value ? Visibility.Visible : Visibility.Collapsed);
            }
        }

        /// <summary>
        /// Retorna se foi marcado para criar mais documentos
        /// </summary>
        /// <value></value>
        public bool IsCheckedNewDocument
        {
            get
            {
                // Reads the nullable IsChecked through Value, so the box must be in a checked or
                // unchecked state when this is read.
                return chkNovoDocumento.IsChecked.Value;
            }
        }


        public ImprimirEtiquetaDocumento()
        {      
            InitializeComponent();              
        }

        /// <summary>
        /// Executa rotina caso clique no botao ok
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOkModalConfirmacao_Click(object sender, RoutedEventArgs e)
        {
            // The count is stored before the range check, so a rejected 150 still stays in
            // QtdeImpressao. 99 is accepted and 100 is not.
            this.ViewModel.QtdeImpressao = (int)this.numericBoxDocImpressao.Value;
            if (this.numericBoxDocImpressao.Value>99)
            {
                Microsoft.Windows.Controls.MessageBox.Show("O valor inválido para impressão de etiquetas!", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Warning);
                // Returning here leaves the modal open with nothing printed and no event raised,
                // so the user can correct the count.
                return;
            }
            // Printing happens first, then the host is told about the document and copy count, and
            // only then is the modal closed.
            this.ViewModel.ImprimirEtiquetaDocumento();
            if (this.ImprimirEtiquetaEvent != null)
            {
                this.ImprimirEtiquetaEvent(this, new ImprimirEtiquetaDocumentoEventArgs { Documento = this.ViewModel.Documento, QtdeCopias = this.ViewModel.QtdeImpressao });
            }
            FecharModal();
        }

        private void btnCancelarModalConfirmacao_Click(object sender, RoutedEventArgs e)
        {
            FecharModal();
        }

        /// <summary>
        /// The host closes the modal; a host that did not subscribe is left alone.
        /// </summary>
        private void FecharModal()
        {
            if (this.CloseModalEtiquetaDocumento != null)
            {
                // The close event carries null arguments, so handlers must not read them.
                this.CloseModalEtiquetaDocumento(this, null);
            }
        }

        public void SetFocus()
        {
            // Queued at ContextIdle, so it runs after the dispatcher's higher-priority work such
            // as layout and rendering. This lets the modal appear before the numeric box takes
            // focus.
            this.Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle, new Action(delegate()
            {
                this.numericBoxDocImpressao.Focus();
            }));
        }
    }
}
