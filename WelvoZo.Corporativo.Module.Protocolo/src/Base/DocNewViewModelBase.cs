/*
 * Holds the document being created or edited and shares it across a tree of tabbed view models. A
 * child tab's getters and setters forward to its ParentViewModel, so reads of Documento, Produto,
 * ProdutoTipoDocumento, MetaPrincipalPai, DocumentIntegration and IsEdition come from the root.
 * When a tab is added, the handlers on the child's change events are copied onto this view model's
 * events, so an event raised at the root reaches every tab. Setting Documento at the root reloads
 * it with its related data through IDocumentoService and sets IsEdition from its key.
 */
using System;
using System.Windows;
using System.Linq.Expressions;
using System.Collections.ObjectModel;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.Tabs;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.Infrastructure.VO;
using WelvoZo.Corporativo.ServiceClient.DocumentoService;
using WelvoZo.Corporativo.Module.Protocolo.Interfaces;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.POCO.Interfaces;
using WelvoZo.Library.Exceptions;

namespace WelvoZo.Corporativo.Module.Protocolo.Base
{
    public class DocNewViewModelBase : CLTabbedViewModelBase
    {
        /// <summary>
        /// Keeps the service that GetDocumento calls to load a document, or its parent, by key.
        /// </summary>
        public DocNewViewModelBase(IDocumentoService documentoService) {
            _documentoService = documentoService;
            TabAdded += new EventHandler<TabAddedEventArgs>(DocNewViewModelBase_TabAdded);
        }

        public DocNewViewModelBase() {
            TabAdded += new EventHandler<TabAddedEventArgs>(DocNewViewModelBase_TabAdded);
        }

        /// <summary>
        /// Copies the handlers already attached to the new tab's events onto this view model's
        /// matching events. Handlers the child subscribes later are not copied, and view models of
        /// other types are ignored.
        /// </summary>
        private void DocNewViewModelBase_TabAdded(object sender, TabAddedEventArgs e) {
            CLTabItem aba = (CLTabItem)sender;
            if (e.ViewModel is DocNewViewModelBase) {
                DocNewViewModelBase docViewModel = (DocNewViewModelBase)e.ViewModel;
                if (docViewModel.DocumentoChanged != null) {
                    DocumentoChanged += docViewModel.DocumentoChanged;
                }
                if(docViewModel.DocumentIntegrationChanged != null){
                    DocumentIntegrationChanged += docViewModel.DocumentIntegrationChanged;
                }
                if (docViewModel.ProdutoChanged != null)
                {
                    ProdutoChanged += docViewModel.ProdutoChanged;
                }
                if (docViewModel.DocumentIntegrationWorkCompleted != null){
                    DocumentIntegrationWorkCompleted += docViewModel.DocumentIntegrationWorkCompleted;
                }
                if (docViewModel.TipoDocumentoChanged != null) {
                    TipoDocumentoChanged += docViewModel.TipoDocumentoChanged;
                }
            }
        }
        
        public event EventHandler DocumentoChanged;
        public event EventHandler ProdutoChanged;
        public event EventHandler TipoDocumentoChanged;
        public event EventHandler DocumentIntegrationWorkCompleted;
        public event EventHandler DocumentIntegrationChanged;

        /// <summary>
        /// At the root this is never null: it starts empty, and GetDocumento turns a null value
        /// into an empty document.
        /// </summary>
        private TB_DOCUMENTOS _documento = new TB_DOCUMENTOS();
        public TB_DOCUMENTOS Documento {
            get {
                // Reads climb through parents of this type up to the root.
                if (ParentViewModel != null && ParentViewModel is DocNewViewModelBase) {
                    return ((DocNewViewModelBase)ParentViewModel).Documento;
                }
                return _documento;
            }
            set {
                if (ParentViewModel != null) {
                    ((DocNewViewModelBase)ParentViewModel).Documento = value;
                } else
                {
                    // Only the root loads and derives IsEdition. For example, a document with key
                    // 42 is replaced by a freshly loaded copy and IsEdition becomes true, while a
                    // key of 0 leaves it false.
                    _documento = GetDocumento(value);
                    IsEdition = _documento.CO_SEQ_DOCUMENTO > 0;
                }

                // Raised by the root alone. After TabAdded the root's event also holds each
                // child's handlers, so every handler runs once and reads the new shared document.
                if (ParentViewModel == null && DocumentoChanged != null) {
                    DocumentoChanged(this, null);
                }

                // Reached at every level of the forwarding chain, so the root and each child in
                // between raise their own notification.
                RaisePropertyChanged(() => Documento);
            }
        }

        /// <summary>
        /// Preenche os documentos indexados
        /// </summary>
        /// <param name="docParameter">documento a ser carregado (DocumentoChanged)</param>
        private TB_DOCUMENTOS GetDocumento(TB_DOCUMENTOS docParameter) {

            // A null argument yields a new empty document rather than null.
            if (docParameter == null)
                return new TB_DOCUMENTOS();

            // A saved document is fetched again by its key, with these related-data names passed
            // to Load, and the instance passed in is discarded. Its parent comes through the
            // TB_DOCUMENTOS_PAI path here.
            if (docParameter.CO_SEQ_DOCUMENTO > 0) {

                return _documentoService.Load(
                 new POCO.Pesquisa.Documento{ Codigo = docParameter.CO_SEQ_DOCUMENTO },
                    new ObservableCollection<string>() { 
                                                    "VW_PRODUTO_TIPO_DOCUMENTO", 
                                                    "RL_DOCUMENTO_METADATA", 
                                                    "RL_DOC_GRUPO", 
                                                    "RL_DOC_GRUPO.TB_AGRUPADOR",
                                                    "RL_DOC_GRUPO.TB_AGRUPADOR.RL_AGRUPADOR_METADATA",
                                                    "VW_USUARIO",
                                                    "TB_DOCUMENTO_FATURA_NEW",
                                                    "TB_DOCUMENTOS_PAI.RL_DOCUMENTO_METADATA",
                                                    "TB_DOCUMENTOS_FILHOS"
                                                    }
                );
            }

            // Only an unsaved document reaches this point, and it is returned as the same
            // instance. If it has a parent key, its parent is loaded with the product type and
            // metadata. A null key makes the lifted comparison false, so this branch is skipped
            // before HasValue is even checked.
            if (docParameter.CO_DOCUMENTO_PAI > 0 && docParameter.CO_DOCUMENTO_PAI.HasValue)
            {
                docParameter.TB_DOCUMENTOS_PAI = _documentoService.Load(
                                                    new POCO.Pesquisa.Documento { Codigo = docParameter.CO_DOCUMENTO_PAI },
                                                    new ObservableCollection<string>() { "VW_PRODUTO_TIPO_DOCUMENTO", "RL_DOCUMENTO_METADATA" }
                                                );
            }

            return docParameter;
        }

        private TB_PRODUTO _produto = new TB_PRODUTO();
        public TB_PRODUTO Produto {
            get {
                if (ParentViewModel != null) {
                    return ((DocNewViewModelBase)ParentViewModel).Produto;
                }
                return _produto;
            }
            // This setter forwards to the parent but also stores the value and raises
            // ProdutoChanged at its own level. So with one child level, the child's handlers run
            // once through the root and once more from the child.
            set {
                if (ParentViewModel != null) {
                    ((DocNewViewModelBase)ParentViewModel).Produto = value;
                }
                _produto = value;
                if (ProdutoChanged != null)
                {
                    ProdutoChanged(this, null);
                }
                
                RaisePropertyChanged(() => Produto);
            }
        }

        private RL_PRODUTO_TIPODOCUMENTO _produtoTipoDocumento = new RL_PRODUTO_TIPODOCUMENTO();
        public RL_PRODUTO_TIPODOCUMENTO ProdutoTipoDocumento {
            get {
                if (ParentViewModel != null) {
                    return ((DocNewViewModelBase)ParentViewModel).ProdutoTipoDocumento;
                }
                return _produtoTipoDocumento;
            }
            // Works like Produto: the value is stored and TipoDocumentoChanged is raised at every
            // level the call passes through.
            set {
                if (ParentViewModel != null) {
                    ((DocNewViewModelBase)ParentViewModel).ProdutoTipoDocumento = value;
                }
                _produtoTipoDocumento = value;
                
                if (TipoDocumentoChanged != null) {
                    TipoDocumentoChanged(this, null);
                }
                
                RaisePropertyChanged(() => ProdutoTipoDocumento);
            }
        }

        TA_TIPO_METADATA _metaPrincipalPai;
        public TA_TIPO_METADATA MetaPrincipalPai {
            get {
                if (ParentViewModel != null) {
                    return ((DocNewViewModelBase)ParentViewModel).MetaPrincipalPai;
                }
                return _metaPrincipalPai;
            }
            // Only the root keeps the value; children forward it there.
            set {
                if (ParentViewModel != null) {
                    ((DocNewViewModelBase)ParentViewModel).MetaPrincipalPai = value;
                } else {
                    _metaPrincipalPai = value;
                }
                RaisePropertyChanged(() => MetaPrincipalPai);
            }
        }

        private WelvoZo.Corporativo.Module.Protocolo.Interfaces.IDocumentIntegration _documentIntegration;
        /// <summary>
        /// Remembers the exact delegate attached to the integration's WorkCompleted. It can then be
        /// removed later even if DocumentIntegrationWorkCompleted has gained or lost handlers
        /// since.
        /// </summary>
        private EventHandler _integrationWorkCompleted;
        public WelvoZo.Corporativo.Module.Protocolo.Interfaces.IDocumentIntegration DocumentIntegration {
            get {
                if(ParentViewModel != null){
                    return ((DocNewViewModelBase)ParentViewModel).DocumentIntegration;
                }
                return _documentIntegration;
            }
            // Only the root stores the integration and subscribes DocumentIntegrationWorkCompleted
            // to its WorkCompleted; setting it again first removes the previous subscription.
            set {
                if(ParentViewModel != null) {
                    ((DocNewViewModelBase)ParentViewModel).DocumentIntegration = value;
                } else{
                    if (_documentIntegration != null && _integrationWorkCompleted != null) {
                        _documentIntegration.WorkCompleted -= _integrationWorkCompleted;
                    }
                    _integrationWorkCompleted = null;
                    _documentIntegration = value;
                    // Runs before the new WorkCompleted subscription is made, and even when the
                    // new integration is null.
                    if (DocumentIntegrationChanged != null) {
                        DocumentIntegrationChanged(this, null);
                    }
                    if (_documentIntegration != null && DocumentIntegrationWorkCompleted != null){
                        // Takes a snapshot of the current handlers. Handlers added to
                        // DocumentIntegrationWorkCompleted later are not attached to this
                        // integration until the property is set again.
                        _integrationWorkCompleted = DocumentIntegrationWorkCompleted;
                        _documentIntegration.WorkCompleted += _integrationWorkCompleted;
                    }
                }
                RaisePropertyChanged(() => DocumentIntegration);
            }
        }

        /// <summary>
        /// Assigned only by the constructor that takes the service.
        /// </summary>
        private readonly IDocumentoService _documentoService;

        private bool _isEdition;
        /// <summary>
        /// At the root, the Documento setter derives this from the document key, and it can also be
        /// set directly; children forward to the root.
        /// </summary>
        public bool IsEdition {
            get {
                if (ParentViewModel != null) {
                    return ((DocNewViewModelBase)ParentViewModel).IsEdition;
                }
                return _isEdition;
            }
            set {
                if (ParentViewModel != null) {
                    ((DocNewViewModelBase)ParentViewModel).IsEdition = value;
                } else {
                    _isEdition = value;
                }
                RaisePropertyChanged(() => IsEdition);
            }
        }
    }
}
