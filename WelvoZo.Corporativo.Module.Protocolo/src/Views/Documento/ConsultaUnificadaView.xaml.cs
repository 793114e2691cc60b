/*
 * Hosts a two-tab document search screen, with a simplified full-text tab and an advanced document
 * tab, and passes a chosen document on to subscribers. The constructor builds both tabs and hands
 * its own Dispose to the view model as DisposeCmd, so the view model's close handling tears this
 * view down. Switching tabs clears both searches, and Dispose undoes the constructor's setup.
 */
#region NAMESPACE

#region Bibliotecas .NET

using System.ComponentModel.Composition;
using System.Reflection;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

#endregion

#region Bibliotecas Welvozo
using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.Interfaces;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Library.Exceptions;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using C1.WPF;
using C1.WPF.Extended;


#endregion

#endregion

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Documento
{
    #region ConsultaUnificadaView

    [PartCreationPolicy(CreationPolicy.NonShared)]
    [ViewExport(RegionName = "ConsultaUnificadaViewRegion")]
    public partial class ConsultaUnificadaView : CLTabbedViewBase<ConsultaUnificadaViewModel>
    {
        #region COmmands
        private ICommand DisposeCmd;
        #endregion

        public event EventHandler<DocumentEventArgs> DocumentoSelecionado;

        /// <summary>
        /// Tabs are added before anything reads ViewModel.ConsultaFullText or ConsultaDocumento,
        /// because those properties look up the tab contents, and the Loaded and tab-change
        /// handlers rely on that.
        /// </summary>
        public ConsultaUnificadaView()
        {
            InitializeComponent();

            this.Guid = System.Guid.NewGuid();

            this.Loaded += ConsultaUnificadaView_Loaded;

            AddTab<ConsultaFullTextView, ConsultaFullTextViewModel>("Simplificada", "Consulta FullText");
            AddTab<ConsultaDocumentoView, ConsultaDocumentoViewModel>("Avançada", "Consulta Documento");

            // With DisposeCmd wired here, a CloseTabEvent handled by the view model runs this
            // view's full cleanup, not only the view model's own.
            ViewModel.DisposeCmd = new DelegateCommand(Dispose);
        }

        private void ConsultaUnificadaView_Loaded(object sender, RoutedEventArgs e)
        {
            // Puts the cursor in the identifier box of the simplified full-text tab.
            ViewModel.ConsultaFullText.txtIdentificador.Focus();
        }

        /// <summary>
        /// The full-text tab is cleared through its button handler with null sender and arguments,
        /// so that handler must not depend on them.
        /// </summary>
        public void LimparCamposConsultaDocumentoUnificada()
        {
            ViewModel.ConsultaDocumento.LimparCamposConsultaDocumento();
            ViewModel.ConsultaFullText.btnLimpar_Click(null, null);
        }

        /// <summary>
        /// Nothing is raised when no handler is attached or the document is null, so subscribers
        /// never receive an empty selection.
        /// </summary>
        public void RaiseDocumentoSelecionado(TB_DOCUMENTOS documento)
        {
            if (DocumentoSelecionado != null)
            {
                if (documento != null)
                {
                    DocumentoSelecionado(this, new DocumentEventArgs { Document = documento });
                }
            }
        }

        private void tabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // This event can fire while the tabs are still being added, before both tab contents
            // exist, so clearing waits for both. A combo inside a tab raises the same routed
            // event, which must not clear the search.
            if (e.OriginalSource != tabControl)
                return;
            if ((this.ViewModel.ConsultaDocumento != null) && (this.ViewModel.ConsultaFullText != null))
            {
                this.ViewModel.ConsultaDocumento.LimparCamposConsultaDocumento();
                this.ViewModel.ConsultaFullText.btnLimpar_Click(null, null);
            }
        }

        #region METHODS
        /// <summary>
        /// Tab contents are disposed before their tabs are removed, and the null-conditional calls
        /// skip a tab whose content is absent. The view model's Dispose runs last and drops its
        /// CloseTabEvent subscription.
        /// </summary>
        public void Dispose()
        {
            base.RemoveMouseUp(this);

            ViewModel.ConsultaDocumento?.Dispose();
            ViewModel.ConsultaFullText?.Dispose();
            this.Loaded -= ConsultaUnificadaView_Loaded;
            ViewModel.RemoveTab("Simplificada");
            ViewModel.RemoveTab("Avançada");
            ViewModel.Dispose();
        }
        #endregion
    }

    #endregion
}
