/*
 * Backs the unified search view by reaching its two tab contents through the base class's tab
 * lookup and pushing the document-selection flag into both of them. When the tab is opened with a
 * parameter, it runs a full-text search. It listens for CloseTabEvent messages that carry its own
 * Guid and reacts by executing DisposeCmd, which the view sets to its own Dispose. That Dispose
 * calls back into Dispose here, which drops the subscription.
 */
#region NAMESPACE

#region Bibliotecas .NET

using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Input;

#endregion

#region Bibliotecas Core & Service Library
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.Interfaces;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;

#endregion

#endregion

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Documento
{
    #region ConsultaUnificadaViewModel

    [Export(typeof(ConsultaUnificadaViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ConsultaUnificadaViewModel : CLTabbedViewModelBase, ITabDefinition
    {
        #region VARIÁVEIS
        private readonly IEventAggregator _eventAggregator;
        private readonly IRegionManager _regionManager;
        private bool _canSelectDocument;
        #endregion

        #region PROPERTIES
        public ICommand DisposeCmd { get; set; }

        public ConsultaDocumentoView ConsultaDocumento
        {
            get
            {
                return base.GetTabContent<ConsultaDocumentoView>();
            }
        }

        public ConsultaFullTextView ConsultaFullText
        {
            get
            {
                return base.GetTabContent<ConsultaFullTextView>();
            }
        }

        /// <summary>
        /// The setter dereferences both tab contents, so it may be set only after both tabs exist.
        /// The value is stored here and also copied to each tab's view model.
        /// </summary>
        public bool CanSelectDocument
        {
            get
            {
                return _canSelectDocument;
            }
            set
            {
                _canSelectDocument = value;
                this.ConsultaFullText.ViewModel.CanSelectDocument = _canSelectDocument;
                this.ConsultaDocumento.ViewModel.CanSelectDocument = _canSelectDocument;
                RaisePropertyChanged(() => this.CanSelectDocument);
            }
        }
        #endregion

        #region CONSTRUTOR
        [ImportingConstructor]
        public ConsultaUnificadaViewModel(IEventAggregator eventAggregator, IRegionManager regionManager)
        {
            _eventAggregator = eventAggregator;
            _regionManager = regionManager;

            this.Guid = System.Guid.NewGuid();
            // The filter lets through only events whose GUID equals this instance's Guid, so
            // closing another tab does not dispose this one. The subscription keeps a strong
            // reference, which is why Dispose must unsubscribe.
            _eventAggregator.GetEvent<CloseTabEvent>().Subscribe(OnCloseTabEvent, ThreadOption.PublisherThread, true, (p) => p.GUID == this.Guid);
        }
        #endregion

        #region METHODS
        /// <summary>
        /// Puts the same text in the identifier box and the view model's search name. It then
        /// collapses the filter expander both on the control and in its view model flag, and runs
        /// the search through the button handler with null arguments.
        /// </summary>
        public void ConsultaRegistrosFullText(string strIdentificador)
        {
            this.ConsultaFullText.txtIdentificador.Text = strIdentificador;
            this.ConsultaFullText.ViewModel.NomePesquisa = strIdentificador;
            this.ConsultaFullText.expConsultaFullText.IsExpanded = false;
            this.ConsultaFullText.ViewModel.IsExpanded = false;
            this.ConsultaFullText.btnPesquisaDocumentos_Click(null, null);
        }
        #endregion

        private void OnCloseTabEvent(TabEventArgs obj)
        {
            // DisposeCmd stays null until the view assigns it, so an event arriving before then
            // does nothing.
            if (DisposeCmd != null)
                DisposeCmd.Execute(null);
        }

        public void DefineTab(object parameter)
        {
            // A parameter whose string form is non-empty, for example "123", becomes the full-text
            // search text; null or empty text leaves the tab untouched.
            if (parameter != null && !string.IsNullOrEmpty(parameter.ToString()))
            {
                this.ConsultaRegistrosFullText(parameter.ToString());
            }
        }

        public void DefineTab(IDictionary<string, object> parameters)
        {
        }

        public void Dispose()
        {
            _eventAggregator.GetEvent<CloseTabEvent>().Unsubscribe(OnCloseTabEvent);
        }
    }
    #endregion
}
