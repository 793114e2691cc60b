/*
 * Runs the basic-information step of document registration. It builds one tab per product type the
 * user may access, after a fixed integration tab. It keeps the original/copy flag, entry type,
 * authentication type, unit, package and queue or envelope number in step with both the document
 * and the parent DocNewViewModel, and checks package and envelope numbers through the services.
 * Three base-class events drive it: a new or changed document resets or reloads the tabs, a
 * changed product-document type reloads the data, and a finished integration pulls product, type
 * and numbers from the integrated document. Package and queue searches paint their text box
 * borders, and a red border marks that field invalid on the parent.
 */
using WelvoZo.Corporativo.Controls;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Controls.Views;

using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.Infrastructure.VO;
using WelvoZo.Corporativo.Module.Protocolo.Base;
using WelvoZo.Corporativo.Module.Protocolo.Views.Documento.DocNew;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Enums;
using WelvoZo.Core.Security.POCO;
using TB_EMPRESA = WelvoZo.Corporativo.POCO.TB_EMPRESA;
using WelvoZo.Library.Exceptions;
using WelvoZo.Library.Exceptions.Details;
using WelvoZo.Util.Extensions;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Configuration;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

using WelvoZo.Corporativo.ServiceClient.AgrupadorService;
using WelvoZo.Corporativo.ServiceClient.DocumentoService;
using WelvoZo.Corporativo.ServiceClient.EmpresaService;
using WelvoZo.Corporativo.ServiceClient.MaloteService;
using WelvoZo.Corporativo.ServiceClient.ProdutoService;
using WelvoZo.Corporativo.ServiceClient.TramitacaoService;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Documento
{
    /// <summary>
    /// Exported to MEF with a non-shared creation policy, so every import builds its own view model
    /// with its own tabs, services and field state.
    /// </summary>
    [Export(typeof(InfoBasicViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class InfoBasicViewModel : DocNewViewModelBase
    {
        #region Atributos

        private IRegionManager _regionManager;
        private IEventAggregator _eventAggregator;
        private readonly IAgrupadorService _agrupadorService;
        private readonly IProdutoService _produtoService;
        private readonly IEmpresaService _empresaService;
        private readonly IMalotesService _maloteService;
        private readonly ITramitacaoService _tramiteService;
        private readonly IDocumentoService _documentoService;

        /// <summary>
        /// These are public fields rather than properties, so WPF bindings cannot reach them.
        /// RegistrarCommand assigns CarregarDadosCmd, but CarregarDadosAbaCmd gets no value in this
        /// class and CarregarDados executes it without a null check, so it must hold a command
        /// before a document with a product-document type is loaded.
        /// </summary>
        public ICommand CarregarDadosCmd;
        public ICommand CarregarDadosAbaCmd;

        private Visibility _checkVisibility;
        private bool _goCheckList;
        private bool _goTipificador;
        /// <summary>
        /// Package entry starts open; CarregarDados closes it for a document in edition and reopens
        /// it for a new one.
        /// </summary>
        private bool _isEnablePacote = true;
        private bool _firstLoad = true;
        private TB_UNIDADE _unidadeDestino;
        private TB_EMPRESA _empresaDestino;
        private bool _isReadOnly;
        private string _nuPacote;
        private Brush _textBoxPacoteBorderBrush = Brushes.Black;
        private Brush _textBoxFilaBorderBrush = Brushes.Black;
        /// <summary>
        /// Backing field for NumeroMaloteFila; PesquisarMaloteFila reads this field and the
        /// property interchangeably, and both always hold the same value.
        /// </summary>
        private string numeroMaloteFila;
        /// <summary>
        /// Starts as an empty entity instead of null; PesquisarMaloteFila treats a unit whose key
        /// is 0 the same as a missing unit and asks for one.
        /// </summary>
        private TB_UNIDADE _unidade = new TB_UNIDADE();
        private TB_EMPRESA _empresa = new TB_EMPRESA();
        /// <summary>
        /// Backing field for Agrupador; PesquisarPacote assigns through the property but then reads
        /// this field for the product checks.
        /// </summary>
        private TB_AGRUPADOR agrupador;
        private string _tipoEntrada;
        private int _indiceOriginal;
        private short _indiceAutenticacao;
        /// <summary>
        /// Starts at 1, the selector value that IndiceTipo maps to "F", but nothing is written to
        /// the document until the setter runs.
        /// </summary>
        private int _indiceTipo = 1;
        private ObservableCollection<TB_PRODUTO> listaProdutos;
        private TB_MALOTE_ENVIO maloteEnvio;
        /// <summary>
        /// Product-type ids the user may access, in the order their tabs are added; a type's tab
        /// index is computed as its position here plus one.
        /// </summary>
        private List<byte> _idsTipoProdutoAccess;
        private bool _enableProdutoTipoDocumento = true;
        private ObservableCollection<TA_TIPO_PRODUTO> _listTiposProduto = new ObservableCollection<TA_TIPO_PRODUTO>();
        private ObservableCollection<TB_TIPO_AUTENTICACAO> _listaAutenticacao;

        public ICommand PesquisarPacoteCmd { get; set; }
        public ICommand PesquisarMaloteFilaCmd { get; set; }
        public ICommand CarregarEmpresaViewCmd { get; set; }

        public byte TipoProdutoItensAlmoxarifado
        {
            get
            {
                return 4;
            }
        }

        /// <summary>
        /// The integration handler uses this value directly as a tab index when the related product
        /// is missing or has key 0; it is not looked up in IdsTipoProdutoAccess there.
        /// </summary>
        public byte TipoProdutoSeguros
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Visible for a brand-new document, collapsed by CarregarDados whenever the document is in
        /// edition.
        /// </summary>
        public Visibility CheckVisibility
        {
            get { return _checkVisibility; }
            set
            {
                _checkVisibility = value;
                RaisePropertyChanged(() => CheckVisibility);
            }
        }

        /// <summary>
        /// Read from the application settings on every access. A missing or empty key throws
        /// CLBusinessException, and a non-numeric value makes short.Parse throw.
        /// PesquisarMaloteFila compares the user's unit with this value before any queue-number
        /// search.
        /// </summary>
        public short UnidadeSECAM
        {
            get
            {
                if (String.IsNullOrEmpty(ConfigurationManager.AppSettings["UnidadeSECAM"]))
                {
                    throw new CLBusinessException("Chave UnidadeSECAM não informada.");
                }

                return short.Parse(ConfigurationManager.AppSettings["UnidadeSECAM"]);
            }
        }

        public bool GoCheckList
        {
            get { return _goCheckList; }
            set
            {
                _goCheckList = value;
                RaisePropertyChanged(() => GoCheckList);
            }
        }

        public bool GoTipificador
        {
            get { return _goTipificador; }
            set
            {
                _goTipificador = value;
                RaisePropertyChanged(() => GoTipificador);
            }
        }

        public bool IsEnablePacote
        {
            get { return _isEnablePacote; }
            set
            {
                _isEnablePacote = value;
                RaisePropertyChanged(() => IsEnablePacote);
            }
        }

        public bool FirstLoad
        {
            get { return _firstLoad; }
            set
            {
                _firstLoad = value;
                RaisePropertyChanged(() => FirstLoad);
            }
        }

        /// <summary>
        /// Forwarded to the parent's UnidadeDestinoDocumento whenever a parent exists;
        /// EmpresaDestino below stays local to this view model.
        /// </summary>
        public TB_UNIDADE UnidadeDestino
        {
            get
            {
                return _unidadeDestino;
            }
            set
            {
                _unidadeDestino = value;
                if (ParentViewModel != null)
                {
                    ((DocNewViewModel)ParentViewModel).UnidadeDestinoDocumento = _unidadeDestino;
                }

                RaisePropertyChanged(() => UnidadeDestino);
            }
        }

        public TB_EMPRESA EmpresaDestino
        {
            get
            {
                return _empresaDestino;
            }
            set
            {
                _empresaDestino = value;
                RaisePropertyChanged(() => EmpresaDestino);
            }
        }

        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set
            {
                _isReadOnly = value;
                RaisePropertyChanged(() => IsReadOnly);
            }
        }

        public String NuPacote
        {
            get { return _nuPacote; }
            set
            {
                _nuPacote = value;
                RaisePropertyChanged(() => NuPacote);
            }
        }

        /// <summary>
        /// The border brush doubles as the package validity flag. Setting Red marks the parent's
        /// IsPacoteInvalido; Black, set at the start of every search, and LightGreen, set on
        /// success, both clear it.
        /// </summary>
        public Brush TextBoxPacoteBorderBrush
        {
            get { return _textBoxPacoteBorderBrush; }
            set
            {
                _textBoxPacoteBorderBrush = value;

                if(ParentViewModel != null)
                {
                    ((DocNewViewModel)ParentViewModel).IsPacoteInvalido = _textBoxPacoteBorderBrush.Equals(Brushes.Red);
                }

                RaisePropertyChanged(() => TextBoxPacoteBorderBrush);
            }
        }

        /// <summary>
        /// Same scheme as the package border: only Red sets the parent's IsFilaMaloteInvalido, and
        /// any other brush clears it.
        /// </summary>
        public Brush TextBoxFilaBorderBrush
        {
            get { return _textBoxFilaBorderBrush; }
            set
            {
                _textBoxFilaBorderBrush = value;

                if(ParentViewModel != null)
                {
                    ((DocNewViewModel)ParentViewModel).IsFilaMaloteInvalido = _textBoxFilaBorderBrush.Equals(Brushes.Red);
                }
                
                RaisePropertyChanged(() => TextBoxFilaBorderBrush);
            }
        }

        public string NumeroMaloteFila
        {
            get { return numeroMaloteFila; }
            set
            {
                numeroMaloteFila = value;
                RaisePropertyChanged(() => NumeroMaloteFila);
            }
        }

        /// <summary>
        /// Mirrored into the parent's AgrupadorDocumento; after calling PesquisarPacote, the
        /// integration handler reads that parent value back to learn whether a package was found.
        /// </summary>
        public TB_AGRUPADOR Agrupador
        {
            get { return agrupador; }
            set
            {
                agrupador = value;
                if (ParentViewModel != null)
                {
                    ((DocNewViewModel)ParentViewModel).AgrupadorDocumento = agrupador;
                }
            }
        }

        public TB_UNIDADE Unidade
        {
            get { return _unidade; }

            set
            {
                _unidade = value;
                // Choosing a unit re-runs the queue search when a queue number is already typed.
                // Fewer than seven characters is the queue path of PesquisarMaloteFila, for
                // example "15"; an envelope number of seven or more characters is not searched
                // again here.
                if (_unidade != null && _unidade.CO_SEQ_UNIDADE > 0 && !String.IsNullOrEmpty(NumeroMaloteFila) && NumeroMaloteFila.Length < 7)
                    PesquisarMaloteFila();
                
                // The parent always receives the new unit, including null, after any queue search
                // has run.
                if (ParentViewModel != null)
                {
                    ((DocNewViewModel)ParentViewModel).UnidadeDocumento = _unidade;
                }

                RaisePropertyChanged(() => Unidade);
            }
        }

        public TB_EMPRESA Empresa
        {
            get { return _empresa; }

            set
            {
                _empresa = value;
                RaisePropertyChanged(() => Empresa);
            }
        }

        public String TipoEntrada
        {
            get { return _tipoEntrada; }
            set
            {
                _tipoEntrada = value;
                RaisePropertyChanged(() => TipoEntrada);
            }
        }

        public int IndiceOriginal
        {
            get { return _indiceOriginal; }
            set
            {
                _indiceOriginal = value;
                // Selector value 0 means original: 0 sets ST_ORIGINAL true and 1 sets it false.
                // The value -1 leaves the document untouched, yet the parent still gets false
                // because -1 is not 0.
                if (value > -1)
                {
                    Documento.ST_ORIGINAL = _indiceOriginal == 0;
                }

                if (ParentViewModel != null)
                {
                    ((DocNewViewModel)ParentViewModel).IsDocumentoOriginal = _indiceOriginal == 0;
                }

                RaisePropertyChanged(() => IndiceOriginal);
            }
        }

        public short IndiceAutenticacao
        {
            get { return _indiceAutenticacao; }
            set
            {
                _indiceAutenticacao = value;
                // Value 0 is the blank entry that CarregarListaAutenticacao puts first, so it
                // clears the authentication type to null on both the document and the parent; any
                // other value, e.g. 3, is stored as the type code itself.
                Documento.CO_TIPO_AUTENTICACAO = _indiceAutenticacao != 0 ? (short?)_indiceAutenticacao
                                                                          : null;

                if (ParentViewModel != null)
                {
                    ((DocNewViewModel)ParentViewModel).TipoAutenticacao = _indiceAutenticacao != 0 ? (short?)_indiceAutenticacao
                                                                                                  : null;
                }

                RaisePropertyChanged(() => IndiceAutenticacao);
            }
        }

        public int IndiceTipo
        {
            get { return _indiceTipo; }
            set
            {
                _indiceTipo = value;
                // Selector value 0 writes "D" and every other value writes "F". With -1 the
                // document is left unchanged, while the parent still receives "F".
                if (value > -1)
                {
                    Documento.ST_TIPO_ENTRADA = _indiceTipo == 0 ? "D" : "F";
                }

                if(ParentViewModel != null)
                {
                   ((DocNewViewModel)ParentViewModel).TipoEntradaDocumento = _indiceTipo == 0 ? "D" : "F";
                }
               
                RaisePropertyChanged(() => IndiceTipo);
            }
        }

        public ObservableCollection<TB_PRODUTO> ListaProdutos
        {
            get { return listaProdutos; }
            set
            {
                listaProdutos = value;
                RaisePropertyChanged(() => ListaProdutos);
            }
        }

        public TB_MALOTE_ENVIO MaloteEnvio
        {
            get { return maloteEnvio; }
            set
            {
                maloteEnvio = value;

                if (ParentViewModel != null)
                {
                    ((DocNewViewModel)ParentViewModel).MaloteEnvioDocumento = maloteEnvio;
                }

                RaisePropertyChanged(() => MaloteEnvio);
            }
        }

        public bool EnableProdutoTipoDocumento
        {
            get { return _enableProdutoTipoDocumento; }

            set
            {
                _enableProdutoTipoDocumento = value;
                RaisePropertyChanged(() => EnableProdutoTipoDocumento);
            }
        }

        public List<byte> IdsTipoProdutoAccess
        {
            get { return _idsTipoProdutoAccess; }

            set
            {
                _idsTipoProdutoAccess = value;
                RaisePropertyChanged(() => IdsTipoProdutoAccess);
            }
        }

        public ObservableCollection<TA_TIPO_PRODUTO> ListTiposProduto
        {
            get { return _listTiposProduto; }
            set
            {
                _listTiposProduto = value;
                RaisePropertyChanged(() => ListTiposProduto);
            }
        }

        public ObservableCollection<TB_TIPO_AUTENTICACAO> ListaAutenticacao
        {
            get { return _listaAutenticacao; }
            set
            {
                _listaAutenticacao = value;
                RaisePropertyChanged(() => ListaAutenticacao);
            }
        }

        /// <summary>
        /// Plain cast of the base-class parent: null when no parent is set, and an
        /// InvalidCastException when the parent is some other type.
        /// </summary>
        public DocNewViewModel ParentViewModelDocNew
        {
            get
            {
                return (DocNewViewModel)ParentViewModel;
            }
        }

        #endregion

        #region Construtor

        [ImportingConstructor]
        public InfoBasicViewModel(IRegionManager regionManager, IEventAggregator eventAggregator, IProdutoService produtoService, IEmpresaService empresaService, IAgrupadorService agrupadorService, IMalotesService maloteService, ITramitacaoService tramiteService, IDocumentoService documentoService)
        {
            _regionManager = regionManager;
            _eventAggregator = eventAggregator;
            _produtoService = produtoService;
            _empresaService = empresaService;
            _agrupadorService = agrupadorService;
            _maloteService = maloteService;
            _tramiteService = tramiteService;
            _documentoService = documentoService;

            // Product types must be loaded before AdicionarTabs, which reads their names and
            // details to build the tab titles.
            ListTiposProduto = _produtoService.ListProductTypes();

            CarregarListaAutenticacao();

            // The integration tab is added first so that it stays at index 0; every product tab
            // index in this class is computed as a position in IdsTipoProdutoAccess plus one.
            AddTab<IntegracaoView, IntegracaoViewModel>("Integração", "Integração do documento");
            AdicionarTabs();
            RegistrarCommand();
            // Handlers are attached after the tabs and commands exist; each handler touches Tabs
            // or executes these commands.
            DocumentoChanged += InfoBasicViewModel_DocumentoChanged;
            TipoDocumentoChanged += InfoBasicViewModel_TipoDocumentoChanged;
            DocumentIntegrationWorkCompleted += DocumentIntegration_DocumentIntegrationWorkCompleted;
        }

        #endregion

        #region Métodos

        private void CarregarListaAutenticacao()
        {
            // A blank entry with key 0 is prepended and the list is reordered by key, so the blank
            // sits before every positive key and selecting it clears the document's authentication
            // type through IndiceAutenticacao.
            ObservableCollection<TB_TIPO_AUTENTICACAO> listaTipoAutenticacao = _documentoService.ListTipoAutenticacao(null);
            listaTipoAutenticacao.Insert(0, new TB_TIPO_AUTENTICACAO { CO_SEQ_TIPO_AUTENTICACAO = 0, DS_NOME = "" });

            ListaAutenticacao = new ObservableCollection<TB_TIPO_AUTENTICACAO>(listaTipoAutenticacao.OrderBy(a=> a.CO_SEQ_TIPO_AUTENTICACAO));
        }

        /// <summary>
        /// Fills ListaProdutos once with the products the user can reach, from the cache when it
        /// is ready, the same way PesquisarPacote does.
        /// </summary>
        public void CarregarListaProdutos()
        {
            if (ListaProdutos != null && ListaProdutos.Count > 0)
                return;

            if (TipoDocumentoCache.CacheProduto)
            {
                ListaProdutos = new ObservableCollection<TB_PRODUTO>(TipoDocumentoCache.ListProdutos);
            }
            else
            {
                // The service filters products by the current user's code; this path sorts by
                // product name, while the cache path keeps the cache's own order.
                ObservableCollection<TB_PRODUTO> produtos = _produtoService.FilterWithAccess(
                                                            new WelvoZo.Corporativo.POCO.Pesquisa.Usuario() { Codigo = UsuarioWPF.GetUser().CodUsuario });
                ListaProdutos = new ObservableCollection<TB_PRODUTO>(produtos.OrderBy(p => p.NO_PRODUTO));
            }
        }

        void InfoBasicViewModel_DocumentoChanged(object sender, EventArgs e)
        {

            // A brand-new document (not in edition, key 0) whose product type may still change
            // gets a fresh form. Any other document, including one whose type was locked by an
            // integration, is reloaded through CarregarDados.
            if (!IsEdition && Documento.CO_SEQ_DOCUMENTO == 0 && EnableProdutoTipoDocumento)
            {
                CheckVisibility = Visibility.Visible;
                IsEnablePacote = true;
                NuPacote = null;

                // The current product and product-document type are captured only when a real
                // product (key above 0) is chosen. They are restored after the tabs are rebuilt
                // and a tab is selected, so the earlier choice is reapplied after the reset.
                TB_PRODUTO produto = null;
                RL_PRODUTO_TIPODOCUMENTO produtoTipoDoc = null;
                if (Produto != null && Produto.CO_SEQ_PRODUTO > 0)
                {
                    produto = Produto;
                    produtoTipoDoc = ProdutoTipoDocumento;
                }

                // Removes every tab except index 0, the integration tab, then rebuilds the product
                // tabs from a freshly read access list.
                while (Tabs.Count > 1)
                    Tabs.RemoveAt(1);

                AdicionarTabs();

                if (produto == null)
                {
                    TabSelectedIndex = 1;
                }
                else
                {
                    // Example: with IdsTipoProdutoAccess [1, 4], both having tabs, a product of
                    // type 4 gives IndexOf 1 and selects tab 2. A type missing from the list gives
                    // -1 and selects the integration tab at 0.
                    TabSelectedIndex = IdsTipoProdutoAccess.IndexOf(produto.CO_TIPO_PRODUTO) + 1;

                    Produto = produto;
                    if (produtoTipoDoc != null)
                        ProdutoTipoDocumento = produtoTipoDoc;
                }

                FirstLoad = false;

                // The tab-header event is published only when the parent is not modal; the cast
                // assumes the parent is a DocNewViewModel.
                if (!((DocNewViewModel)ParentViewModel).IsModal)
                    _eventAggregator.GetEvent<ModificarTabEvent>().Publish(new TabEventArgs() { Header = "Documentos -> Cadastrar" });
            }
            else
            {
                CarregarDados();
            }
        }

        void InfoBasicViewModel_TipoDocumentoChanged(object sender, EventArgs e)
        {
            // Acts only when the selected product-document type differs from the one stored on the
            // document. Parent documents are reloaded unless the new type names a parent type that
            // the document's current parent document already has. Selecting the same type again
            // only re-raises the notification below.
            if (ProdutoTipoDocumento != null && ProdutoTipoDocumento.CO_SEQ_PRODUTO_TIPODOC != Documento.CO_PROTIPODOC)
            {
                // Se for diferente do tipo documento PAI e não for pai do documento 
                if (!(ProdutoTipoDocumento.CO_PRODUTO_TIPODOC_PAI.HasValue &&
                    Documento.TB_DOCUMENTOS_PAI != null &&
                    Documento.TB_DOCUMENTOS_PAI.CO_PROTIPODOC == ProdutoTipoDocumento.CO_PRODUTO_TIPODOC_PAI))
                {
                    ((DocNewViewModel)ParentViewModel).CarregarDocumentosPaiCmd.Execute(null);
                }

                // The new type is written to the document before CarregarDados, which looks up the
                // product and tabs through Documento.CO_PROTIPODOC.
                Documento.CO_PROTIPODOC = ProdutoTipoDocumento.CO_SEQ_PRODUTO_TIPODOC;

                CarregarDados();
                // CarregarEmpresaViewCmd is executed without a null check and gets no value in
                // this class, so it must be assigned before a type change arrives.
                CarregarEmpresaViewCmd.Execute(null);
            }

            RaisePropertyChanged(() => ProdutoTipoDocumento);
        }

        void DocumentIntegration_DocumentIntegrationWorkCompleted(object sender, EventArgs e)
        {
            // Nothing happens unless the integration produced a document. CanChangeTipoDoc decides
            // whether the product-type selector stays enabled.
            if (DocumentIntegration != null && DocumentIntegration.DocumentoIntegracao != null)
            {
                EnableProdutoTipoDocumento = DocumentIntegration.CanChangeTipoDoc;

                // The integrated document carries a product but no product-document type, so the
                // product is fetched by its code and its tab selected.
                if (DocumentIntegration.DocumentoIntegracao.CO_PROTIPODOC == 0 && DocumentIntegration.DocumentoIntegracao.VW_PRODUTO_TIPO_DOCUMENTO != null)
                {
                    TB_PRODUTO produtoIntegracao = _produtoService.CapturarProduto(DocumentIntegration.DocumentoIntegracao.VW_PRODUTO_TIPO_DOCUMENTO.CO_PRODUTO);

                    // In edition, a user who is neither administrator nor supervisor may not
                    // switch to a product of another product type. The alert is published and the
                    // handler returns before Documento is replaced.
                    if (IsEdition && Produto != null &&
                        Produto.CO_TIPO_PRODUTO != produtoIntegracao.CO_TIPO_PRODUTO &&
                        !UsuarioWPF.IsAdministrador() && !UsuarioWPF.IsSupervisor())
                    {
                        MessageEventArgs message = new MessageEventArgs("Tipo de produto diferente do cadastrado.",
                            TipoBotao.OK, TipoInformacao.ALERTA);
                        _eventAggregator.GetEvent<MessageEvent>().Publish(message); return;
                    }
                    else
                    {
                        // Such users stay on tab 1, where CarregarDados puts the document's own
                        // product tab after removing the others; administrators and supervisors
                        // jump to the product's tab.
                        if (IsEdition && !UsuarioWPF.IsAdministrador() && !UsuarioWPF.IsSupervisor())
                        {
                            TabSelectedIndex = 1;
                        }
                        else
                        {
                            TabSelectedIndex = IdsTipoProdutoAccess.IndexOf(produtoIntegracao.CO_TIPO_PRODUTO) + 1;
                        }
                    }

                    Produto = produtoIntegracao;
                }

                // With a product-document type, the relation is read from TipoDocumentoCache. When
                // the type may change, the same product-type check and tab choice apply, except
                // that one integration class, matched by its type name, leaves the tab selection
                // alone.
                if (DocumentIntegration.DocumentoIntegracao.CO_PROTIPODOC != 0)
                {
                    RL_PRODUTO_TIPODOCUMENTO docProdTipoDoc = TipoDocumentoCache.GetRlProdTipoDoc(DocumentIntegration.DocumentoIntegracao.CO_PROTIPODOC);

                    if (DocumentIntegration.CanChangeTipoDoc)
                    {
                        if (IsEdition && Produto != null &&
                            Produto.CO_TIPO_PRODUTO != docProdTipoDoc.TB_PRODUTO.CO_TIPO_PRODUTO &&
                            !UsuarioWPF.IsAdministrador() && !UsuarioWPF.IsSupervisor())
                        {
                            MessageEventArgs message = new MessageEventArgs("Tipo de produto diferente do cadastrado.",
                            TipoBotao.OK, TipoInformacao.ALERTA);
                            _eventAggregator.GetEvent<MessageEvent>().Publish(message); return;
                        }
                        else
                        {
                            if (!GetTabContent<IntegracaoView>().ViewModel.DocumentIntegration.GetType().Name.Equals("KiprevIntegration"))
                            {
                                if (IsEdition && !UsuarioWPF.IsAdministrador() && !UsuarioWPF.IsSupervisor())
                                {
                                    TabSelectedIndex = 1;
                                }
                                else
                                {
                                    // If the relation has no product or its product has key 0,
                                    // TipoProdutoSeguros is used directly as the tab index.
                                    TabSelectedIndex = docProdTipoDoc.TB_PRODUTO != null && docProdTipoDoc.TB_PRODUTO.CO_SEQ_PRODUTO > 0 ? IdsTipoProdutoAccess.IndexOf(docProdTipoDoc.TB_PRODUTO.CO_TIPO_PRODUTO) + 1
                                                                                                                                         : TipoProdutoSeguros;
                                }
                            }

                            FirstLoad = false;
                        }
                    }

                    // Product and product-document type are set even when CanChangeTipoDoc is
                    // false, so an integration that locks the type still fixes it on the form.
                    Produto = docProdTipoDoc.TB_PRODUTO;
                    ProdutoTipoDocumento = TipoDocumentoCache.GetRlProdTipoDoc(DocumentIntegration.DocumentoIntegracao.CO_PROTIPODOC);

                }

                // Read before Documento is replaced below, since that replacement resets IsEdition.
                var codDocumentoAtual = IsEdition && Documento != null ? Documento.CO_SEQ_DOCUMENTO : 0;

                // Every integration except the one matched by name replaces Documento here, so the
                // already-registered branch below works on the integrated document.
                if (! DocumentIntegration.GetType().Name.Equals("KiprevIntegration"))
                {
                    Documento = DocumentIntegration.DocumentoIntegracao;
                }

                // A DefaultIntegration result that already has a key is a document registered
                // before. The form is cleared, the parent switches to editing it, the tab header
                // becomes its formatted number, and the checklist question is asked before any
                // package is requested.
                if (DocumentIntegration.GetType().Name.Equals("DefaultIntegration") && DocumentIntegration.DocumentoIntegracao.CO_SEQ_DOCUMENTO > 0)
                {
                    ProdutoTipoDocumento = null;
                    
                    NuPacote = null;
                    NumeroMaloteFila = null;
                    var jaExisteDocumentoIntegrado = false;

                    DocumentIntegration.FilterObject.ToString();

                    ((DocNewViewModel)ParentViewModel).ImagensViewModel.ProtocoloViewModel.Limpar();
                    ((DocNewViewModel)ParentViewModel).EditarDocumentoCmd.Execute(Documento);
                    _eventAggregator.GetEvent<ModificarTabEvent>().Publish(new TabEventArgs() { Header = Documento.NUMERO_FORMATADO });
                    // UsuarioSistema must be an integer application setting, or int.Parse throws;
                    // it only changes the message text when that user registered the document.
                    int codUsuarioSistema = int.Parse(ConfigurationManager.AppSettings["UsuarioSistema"]);
                    var resposta = Microsoft.Windows.Controls.MessageBox.Show(Application.Current.MainWindow, string.Format("Documento já cadastrado{0}! Deseja ser redirecionado para o checklist?", Documento.CO_USUARIO_CADASTRO == codUsuarioSistema ? " pelo sistema" : ""), "Documento", MessageBoxButton.YesNo, MessageBoxImage.Question);

                    // Only a document with no active package link (no removal date and a group of
                    // type PACOTE) enters the prompt loop; the checklist answer is kept and
                    // applied after the loop.
                    if (!Documento.RL_DOC_GRUPO.Any(a => !a.DT_REMOCAO.HasValue && a.TB_AGRUPADOR != null && a.TB_AGRUPADOR.CO_TIPO_GRUPO == (int)TipoGrupo.PACOTE))
                    {

                        var repit = true;
                        InputDialog inputDialog = null;
                        String questionPacote = "O Documento não está vinculado a um pacote, favor informar o número:";

                        // Each pass shows a new InputDialog and clears repit. Only a package that
                        // is not found, or a validation fault from the service, sets repit again,
                        // so a successful link, a cancel or a refused package ends the loop.
                        while (repit)
                        {
                            if (repit)
                            {
                                inputDialog = null;
                                inputDialog = new InputDialog(questionPacote, "Definição de pacote");
                                inputDialog.ShowDialog();
                                repit = false;
                            }

                            NuPacote = inputDialog.Resposta;

                            // Cancelou a operação
                            if (inputDialog.IsCancel)
                            {
                                // Cancel ends the loop, clears the package and sets
                                // jaExisteDocumentoIntegrado, which suppresses the checklist
                                // redirect below.
                                repit = false;
                                jaExisteDocumentoIntegrado = true;
                                NuPacote = null;
                                this.PesquisarPacote();
                            }
                            else
                            {
                                // PesquisarPacote validates the typed number and, through the
                                // Agrupador setter, leaves the found package or null in the
                                // parent's AgrupadorDocumento, which is read back on the next
                                // line.
                                PesquisarPacote();
                                TB_AGRUPADOR agrupadorValido = ((DocNewViewModel)ParentViewModel).AgrupadorDocumento;
                                decimal codUsuario = UsuarioWPF.GetUser().CodUsuario;
                                if (agrupadorValido != null && agrupadorValido.CO_SEQ_GRUPO > 0)
                                {
                                    bool podeAdicionar = true;

                                    if (Documento.RL_DOC_GRUPO != null)
                                    {
                                        // The document's active package link, if any; linking it
                                        // again to that same package is refused with a message.
                                        RL_DOC_GRUPO docGrupo = Documento.RL_DOC_GRUPO.Where(p => !p.DT_REMOCAO.HasValue && p.TB_AGRUPADOR.CO_TIPO_GRUPO == (int)TipoGrupo.PACOTE).SingleOrDefault();
                                        if (docGrupo != null)
                                        {
                                            if (docGrupo.CO_GRUPO == agrupadorValido.CO_SEQ_GRUPO)
                                            {
                                                podeAdicionar = false;
                                            }
                                        }
                                    }

                                    if (podeAdicionar == false)
                                    {
                                        Microsoft.Windows.Controls.MessageBox.Show(Application.Current.MainWindow, "Não foi possível adicionar este pacote", "Documento", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                        NuPacote = null;
                                        PesquisarPacote();
                                    }
                                    else
                                    {
                                        try
                                        {
                                            // Links the document to the package for the current
                                            // user, with the local time as entry date; the user id
                                            // is passed both on the link and as the acting user.
                                            _agrupadorService.AdicionarDocGrupoUnidadesValidas(new RL_DOC_GRUPO()
                                            {
                                                CO_DOCUMENTO = Documento.CO_SEQ_DOCUMENTO,
                                                CO_GRUPO = agrupadorValido.CO_SEQ_GRUPO,
                                                DT_ENTRADA = DateTime.Now,
                                                CO_USUARIO_ENTRADA = codUsuario
                                            }, new TB_USUARIO() { CO_SEQ_USUARIO = codUsuario });
                                        }
                                        catch (System.ServiceModel.FaultException<CLValidationDetail> fe)
                                        {
                                            // A validation fault from the service is shown, the
                                            // package is cleared and the dialog is shown again.
                                            Microsoft.Windows.Controls.MessageBox.Show(Application.Current.MainWindow, fe.Message, "Documento", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                            NuPacote = null;
                                            PesquisarPacote();
                                            repit = true;
                                        }
                                        catch (Exception ex)
                                        {
                                            NuPacote = null;
                                            PesquisarPacote();
                                            Microsoft.Windows.Controls.MessageBox.Show(Application.Current.MainWindow, ex.Message, "Documento", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                            // Any other failure ends the handler at once, skipping
                                            // the checklist redirect and the tab enabling at the
                                            // end.
                                            return;
                                        }
                                    }
                                }
                                else if (!inputDialog.IsCancel)
                                {
                                    // When no package is found, the next dialog asks with a
                                    // different question.
                                    questionPacote = "Nenhum pacote encontrado com o número informado. Informe o número do pacote:";
                                    repit = true;
                                    NuPacote = null;
                                    PesquisarPacote();
                                }
                            }
                        }
                    }

                    // Redirects only on Yes and when the package prompt was not cancelled. The
                    // return skips the type and number handling below, including
                    // EnableTabDocumentoPrincipalCmd.
                    if (resposta == MessageBoxResult.Yes && !jaExisteDocumentoIntegrado)
                    {
                        ((DocNewViewModel)ParentViewModel).RedirecionaCheckListCmd.Execute(null);
                    }

                    return;
                }
                else
                {
                    // Otherwise the integrated document takes over but keeps the key of the
                    // document being edited: editing document 120 with an integrated result of key
                    // 0 leaves key 120. For the integration matched by name, this is the only
                    // place Documento is replaced.
                    if (codDocumentoAtual > 0)
                    {
                        DocumentIntegration.DocumentoIntegracao.CO_SEQ_DOCUMENTO = codDocumentoAtual;
                    }

                    Documento = DocumentIntegration.DocumentoIntegracao;
                }

                // Any image that came from a PDF forces entry type 0, which IndiceTipo maps to
                // "D"; in that case the integration's package and queue numbers are not applied.
                if (DocumentIntegration.Imagens != null && DocumentIntegration.Imagens.Count() > 0 && DocumentIntegration.Imagens.Any(p => p.FromPdf))
                {
                    IndiceTipo = 0;
                }
                else if (DocumentIntegration.CanChangeTipoDoc)
                {
                    // Otherwise, when the type may change, the integration's package number is
                    // searched. Its queue number is stored, but searched only when no package
                    // number is set.
                    if (!string.IsNullOrEmpty(DocumentIntegration.NumeroPacote))
                    {
                        NuPacote = DocumentIntegration.NumeroPacote;
                        PesquisarPacote();
                    }

                    if (!string.IsNullOrEmpty(DocumentIntegration.NumeroFila))
                    {
                        NumeroMaloteFila = DocumentIntegration.NumeroFila;

                        if (string.IsNullOrEmpty(NuPacote))
                        {
                            PesquisarMaloteFila();
                        }
                    }
                }

                // Habilita abas documento igual fluxo normal de cadastro é feito.
                ((DocNewViewModel)ParentViewModel).EnableTabDocumentoPrincipalCmd.Execute(null);
            }
        }

        private void RegistrarCommand()
        {
            // Each command wraps a parameterless search; DelegateCommand without a can-execute
            // delegate is always executable.
            CarregarDadosCmd = new DelegateCommand(CarregarDados);
            PesquisarPacoteCmd = new DelegateCommand(PesquisarPacote);
            PesquisarMaloteFilaCmd = new DelegateCommand(PesquisarMaloteFila);
        }

        private void AdicionarTabs()
        {
            // Re-reads the access list on every call, so IdsTipoProdutoAccess and the tabs are
            // rebuilt together, and every later IndexOf tab calculation uses the new list.
            IdsTipoProdutoAccess = TipoDocumentoCache.GetTipoProdutoByUserAccess();

            foreach (var item in IdsTipoProdutoAccess)
            {
                // Ids with no matching product type get no tab.
                if (ListTiposProduto.Any(p => p.CO_SEQ_TIPO_PRODUTO.Equals(item)))
                {
                    // Titles are padded with five spaces on each side. CarregarDados finds and
                    // removes tabs by rebuilding this exact string, so both formats must stay the
                    // same.
                    AddTab(string.Format("     {0}     ", ListTiposProduto.First(p => p.CO_SEQ_TIPO_PRODUTO == item).DS_TIPO_PRODUTO), ListTiposProduto.First(p => p.CO_SEQ_TIPO_PRODUTO == item).DS_DETALHES);
                }
            }
        }

        private void CarregarDados()
        {
            if (IsEdition)
            {
                // Only edition hides the check area; for a new document CheckVisibility keeps its
                // current value.
                CheckVisibility = Visibility.Collapsed;
            }

            // A document with a product-document type follows the full reload below. A document
            // without one only copies its flags into the selectors, and only when it carries a
            // product view.
            if (this.Documento.CO_PROTIPODOC != 0)
            {
                var docProdTipoDoc = TipoDocumentoCache.GetRlProdTipoDoc(this.Documento.CO_PROTIPODOC);

                if (docProdTipoDoc != null)
                {
                    // The relation's product replaces Produto unless the document is in edition,
                    // an integration exists, a type is selected, and the integration chose that
                    // same type.
                    if (!IsEdition || DocumentIntegration == null || ProdutoTipoDocumento == null ||
                        DocumentIntegration.DocumentoIntegracao.CO_PROTIPODOC != ProdutoTipoDocumento.CO_SEQ_PRODUTO_TIPODOC)
                    {
                        Produto = docProdTipoDoc.TB_PRODUTO;
                    }
                }

                if (IsEdition)
                {
                    // produtoEditado holds the product across the tab command and the tab removal,
                    // and is written back afterwards, so those steps cannot leave a different
                    // product selected.
                    var produtoEditado = Produto;
                    CarregarDadosAbaCmd.Execute(Produto.CO_TIPO_PRODUTO);
                    // In edition, a user who is neither administrator nor supervisor keeps only
                    // the tab of the document's product type, which becomes index 1.
                    // Administrators and supervisors keep all tabs and jump to the product's tab.
                    if (!UsuarioWPF.IsAdministrador() && !UsuarioWPF.IsSupervisor())
                    {
                        // remove todas as abas desnecessárias, deixando apenas a aba que o documento atual está inserido
                        foreach (var item in ListTiposProduto.Where(p => !(p.CO_SEQ_TIPO_PRODUTO == produtoEditado.CO_TIPO_PRODUTO)))
                        {
                            if (Tabs.FirstOrDefault(t => t.Title.Equals(string.Format("     {0}     ", item.DS_TIPO_PRODUTO))) != null)
                            {
                                RemoveTab(string.Format("     {0}     ", item.DS_TIPO_PRODUTO));
                            }
                        }

                        if (Tabs.Count > 1)
                        {
                            TabSelectedIndex = 1;
                        }
                    }
                    else
                    {
                        TabSelectedIndex = IdsTipoProdutoAccess.IndexOf(Produto.CO_TIPO_PRODUTO) + 1;
                    }

                    Produto = produtoEditado;
                    // When no type is selected yet, the integration's type is preferred over the
                    // document's own type if the integration provided one.
                    if (ProdutoTipoDocumento == null)
                    {
                        if (DocumentIntegration != null && DocumentIntegration.DocumentoIntegracao.CO_PROTIPODOC > 0)
                        {
                            ProdutoTipoDocumento = TipoDocumentoCache.GetRlProdTipoDoc(DocumentIntegration.DocumentoIntegracao.CO_PROTIPODOC);
                        }
                        else
                        {
                            ProdutoTipoDocumento = docProdTipoDoc;
                        }
                    }
                }
                else if (!EnableProdutoTipoDocumento && docProdTipoDoc != null)
                {
                    // A new document whose type was locked by an integration: all tabs, including
                    // the integration tab, are replaced by the single tab of its product type, and
                    // the parent's clear button is hidden.
                    Tabs.Clear();
                    if (ListTiposProduto.Any(p => p.CO_SEQ_TIPO_PRODUTO == Produto.CO_TIPO_PRODUTO))
                    {
                        AddTab(string.Format("     {0}     ", ListTiposProduto.First(p => p.CO_SEQ_TIPO_PRODUTO == Produto.CO_TIPO_PRODUTO).DS_TIPO_PRODUTO), ListTiposProduto.First(p => p.CO_SEQ_TIPO_PRODUTO == Produto.CO_TIPO_PRODUTO).DS_DETALHES);
                    }

                    CarregarDadosAbaCmd.Execute(docProdTipoDoc.TB_PRODUTO.CO_TIPO_PRODUTO);
                    ((DocNewViewModel)ParentViewModel).BtnLimparVisibility = Visibility.Collapsed;
                }

                // Brings the selected type back to the document's type when they differ, except in
                // edition when the selection matches the integration's type.
                if (ProdutoTipoDocumento != null && docProdTipoDoc != null &&
                    ProdutoTipoDocumento.CO_SEQ_PRODUTO_TIPODOC != docProdTipoDoc.CO_SEQ_PRODUTO_TIPODOC)
                {
                    if (!IsEdition || DocumentIntegration == null ||
                        DocumentIntegration.DocumentoIntegracao.CO_PROTIPODOC != ProdutoTipoDocumento.CO_SEQ_PRODUTO_TIPODOC)
                    {
                        ProdutoTipoDocumento = docProdTipoDoc;
                    }
                }

                // The origin unit comes from the integrated document when there is one, otherwise
                // from the document. The unit service is called only for a positive code different
                // from the current unit, and Empresa is set before Unidade, whose setter may start
                // a queue search.
                short? codUnidade = DocumentIntegration != null && DocumentIntegration.DocumentoIntegracao != null ?
                                     DocumentIntegration.DocumentoIntegracao.CO_UNIDADE_ORIGEM : this.Documento.CO_UNIDADE_ORIGEM;

                if (codUnidade.HasValue && (Unidade == null || Unidade.CO_SEQ_UNIDADE != codUnidade) && codUnidade > 0)
                {
                    TB_UNIDADE unidade = _empresaService.CapturarUnidade(codUnidade.Value);

                    Empresa = unidade.TB_EMPRESA;
                    Unidade = unidade;
                }

                // The first active (not removed) package link supplies the package number; with no
                // active link the field is cleared.
                if (this.Documento.RL_DOC_GRUPO != null && this.Documento.RL_DOC_GRUPO.Count > 0 &&
                    this.Documento.RL_DOC_GRUPO.Where(rl => !rl.DT_REMOCAO.HasValue).Count() > 0)
                {
                    NuPacote = this.Documento.RL_DOC_GRUPO.Where(rl => !rl.DT_REMOCAO.HasValue).First().TB_AGRUPADOR.NUMERO_FORMATADO;
                }
                else
                {
                    NuPacote = null;
                }

                if (IsEdition)
                {
                    // Only in edition are the selectors loaded from the document. IndiceOriginal
                    // is 0 for a document without a key or one marked original, otherwise 1;
                    // IndiceTipo is 0 only for "D", ignoring case and outer spaces, so null gives
                    // 1; IndiceAutenticacao is 0 when there is no type.
                    IndiceOriginal = this.Documento.CO_SEQ_DOCUMENTO <= 0 ? 0 : this.Documento.ST_ORIGINAL ? 0 : 1;
                    IndiceTipo = this.Documento.ST_TIPO_ENTRADA == null ? 1 : this.Documento.ST_TIPO_ENTRADA.ToUpper().Trim() == "D" ? 0 : 1;
                    IndiceAutenticacao = this.Documento.CO_TIPO_AUTENTICACAO == null ? (short)0 : (short)this.Documento.CO_TIPO_AUTENTICACAO;
                }

                // Package entry is locked in edition and open for a new document.
                IsEnablePacote = !IsEdition;
            }
            else
            {
                // Without a product-document type, the selectors are filled only when the
                // document's product view has a positive product code. Produto = Produto reassigns
                // the current product, so the base-class setter runs again.
                if (this.Documento.VW_PRODUTO_TIPO_DOCUMENTO != null && this.Documento.VW_PRODUTO_TIPO_DOCUMENTO.CO_PRODUTO > 0)
                {
                    Produto = Produto;
                    IndiceOriginal = this.Documento.ST_ORIGINAL ? 0 : 1;
                    IndiceTipo = this.Documento.ST_TIPO_ENTRADA == null ? 1 : this.Documento.ST_TIPO_ENTRADA.ToUpper().Trim() == "D" ? 0 : 1;
                    IndiceAutenticacao = this.Documento.CO_TIPO_AUTENTICACAO == null ? (short)0 : (short)this.Documento.CO_TIPO_AUTENTICACAO;
                }
            }
        }

        void PesquisarPacote()
        {
            // Every search starts from a black border, which also clears the parent's invalid
            // flag, so an empty number counts as valid and leaves no package.
            TextBoxPacoteBorderBrush = Brushes.Black;

            if (string.IsNullOrEmpty(NuPacote))
            {
                Agrupador = null;
                return;
            }

            // Remove espaços em branco
            NuPacote = NuPacote.Replace(" ", "");

            // The check digit is tested without the PC or CX prefixes and dashes, case ignored:
            // "pc-12 34" is kept as "pc-1234" and tested as "1234".
            if (!DigitoVerificador.VerificarDigito(NuPacote.ToUpper().Replace("PC", "").Replace("CX", "").Replace("-", "")))
            {
                MessageEventArgs message = new MessageEventArgs("Dígito verificador inválido", TipoBotao.OK,
                    TipoInformacao.ALERTA);

                _eventAggregator.GetEvent<MessageEvent>().Publish(message);
                TextBoxPacoteBorderBrush = Brushes.Red;
                return;
            }
            
            // The package is looked up by the typed number with spaces removed and its prefix
            // kept.
            Agrupador = _agrupadorService.CapturarAgrupador(NuPacote);
            if (Agrupador == null)
            {
                MessageEventArgs message = new MessageEventArgs("O agrupador não foi encontrado na base de dados!", TipoBotao.OK,
                   TipoInformacao.ALERTA);
                _eventAggregator.GetEvent<MessageEvent>().Publish(message);
                TextBoxPacoteBorderBrush = Brushes.Red;
                return;
            }

            // A package generated in another unit is rejected unless
            // UsuarioWPF.IsOperadorTipificador or IsAdministrador holds for the user.
            if (Agrupador.CO_UNIDADE_ORIGEM != UsuarioWPF.GetUser().Unidade && !UsuarioWPF.IsOperadorTipificador() && !UsuarioWPF.IsAdministrador())
            {
                Agrupador = null;
                MessageEventArgs message = new MessageEventArgs("O agrupador não foi gerado na sua unidade!", TipoBotao.OK,
                    TipoInformacao.ALERTA);
                _eventAggregator.GetEvent<MessageEvent>().Publish(message);
                TextBoxPacoteBorderBrush = Brushes.Red;
                return;
            }
            // Green is set before the product checks below, which turn the border red again if
            // they fail.
            TextBoxPacoteBorderBrush = Brushes.LightGreen;

            // The number is uppercased only after the package has passed the unit check.
            NuPacote = _nuPacote.ToUpper();


            // A package tied to a product conflicts with a different product already chosen; a
            // chosen product with key 0 counts as none.
            if (Produto != null && agrupador.CO_PRODUTO.HasValue && Produto.CO_SEQ_PRODUTO != agrupador.CO_PRODUTO
                && Produto.CO_SEQ_PRODUTO != 0)
            {
                Agrupador = null;
                TextBoxPacoteBorderBrush = Brushes.Red;
                MessageEventArgs message = new MessageEventArgs("O produto do agrupador não é o mesmo!", TipoBotao.OK,
                    TipoInformacao.ALERTA);
                _eventAggregator.GetEvent<MessageEvent>().Publish(message);
                return;
            }

            // A package with a product pulls that product into Produto, but only if the user's
            // product list contains it. The list is reloaded on every such search, from the cache
            // or from the service.
            if (agrupador.CO_PRODUTO.HasValue)
            {
                if (TipoDocumentoCache.CacheProduto)
                {
                    listaProdutos = new ObservableCollection<TB_PRODUTO>(TipoDocumentoCache.ListProdutos);
                }
                else
                {
                    ObservableCollection<TB_PRODUTO> produtos = _produtoService.FilterWithAccess(
                                                                new WelvoZo.Corporativo.POCO.Pesquisa.Usuario() { Codigo = UsuarioWPF.GetUser().CodUsuario });

                    ListaProdutos = new ObservableCollection<TB_PRODUTO>(produtos.OrderBy(p => p.NO_PRODUTO));
                }

                TB_PRODUTO produtoAgrupador = listaProdutos.FirstOrDefault(p => p.CO_SEQ_PRODUTO == agrupador.CO_PRODUTO);


                if (produtoAgrupador == null)
                {
                    Agrupador = null;
                    MessageEventArgs message = new MessageEventArgs("Você não possui acesso ao produto do agrupador selecionado!", TipoBotao.OK,
                        TipoInformacao.ALERTA);
                    _eventAggregator.GetEvent<MessageEvent>().Publish(message);

                    TextBoxPacoteBorderBrush = Brushes.Red;
                    return;
                }

                Produto = produtoAgrupador;

            }
        }

        void PesquisarMaloteFila()
        {
            TextBoxFilaBorderBrush = Brushes.Black;

            // Null means there is nothing to search. An empty or blank string still passes here,
            // needs a unit, and is then stopped by the blank check.
            if (numeroMaloteFila == null) return;

            // Unidade informada não pode ser nula pois caso contrário não será possível 
            // gerar malote para localizar
            if (Unidade == null || Unidade.CO_SEQ_UNIDADE == 0)
            {
                // Without a unit no malote can be looked up or generated, so the search stops with
                // a red border.
                MessageEventArgs message =
                    new MessageEventArgs("É necessário escolher a unidade do documento.", TipoBotao.OK,
                    TipoInformacao.ALERTA);
                TextBoxFilaBorderBrush = Brushes.Red;
                _eventAggregator.GetEvent<MessageEvent>().Publish(message);
                return;
            }

            if (numeroMaloteFila.Trim().Length > 0)
            {
                // Length decides the path: fewer than seven characters is a queue number, e.g.
                // "15"; seven or more is an envelope number made of a two-digit type prefix and
                // the number.
                bool forceToGenerate = false;
                // Ele está informando o número do lote! -> 7 Caracteres !
                if (NumeroMaloteFila.Length < 7)
                {
                    forceToGenerate = true;
                }
                
                int numFila = 0;

                if (forceToGenerate)
                {

                    // Se o codigo da unidade (implicitamente a unidade atual) não for o mesmo de SUPORTE
                    // então ele está informando a fila, e não é possível gerar o protótipo da fila
                    // O sistema tem uma aba para gerenciar esses malotes

                    if (UsuarioWPF.GetUser().Unidade != this.UnidadeSECAM)
                    {
                        // Queue numbers are accepted only from users whose unit equals
                        // UnidadeSECAM; this rejection leaves the border black.
                        MessageEventArgs message =
                           new MessageEventArgs("Para número de fila é necessário ser da unidade SUADE-SEDOC.", TipoBotao.OK,
                           TipoInformacao.ALERTA);

                        TextBoxFilaBorderBrush = Brushes.Black;
                        _eventAggregator.GetEvent<MessageEvent>().Publish(message);
                        return;
                    }

                    // The queue must parse to a positive integer; the malote is then fetched for
                    // that queue and the chosen unit.
                    if (int.TryParse(numeroMaloteFila, out numFila) && numFila > 0)
                    {
                        MaloteEnvio = _maloteService.RecuperarMaloteFilaUnidade(numFila, Unidade.CO_SEQ_UNIDADE);
                    }
                    else
                    {

                        MessageEventArgs message =
                            new MessageEventArgs("Problema com o número da fila.", TipoBotao.OK,
                            TipoInformacao.ALERTA);
                        TextBoxFilaBorderBrush = Brushes.Red;
                        _eventAggregator.GetEvent<MessageEvent>().Publish(message);
                        return;
                    }
                }
                else
                {
                    // The prefix is read before spaces are removed, so a leading space fails the
                    // prefix test.
                    String tpEnvelope = NumeroMaloteFila.Substring(0, 2);

                    // Prefixes 01, 02 and 99 are accepted; anything else is rejected with a red
                    // border.
                    if (!tpEnvelope.Equals("01") && !tpEnvelope.Equals("02") && !tpEnvelope.Equals("99"))
                    {
                        MessageEventArgs message =
                            new MessageEventArgs("O número do malote deve começar com 01 ou 02.", TipoBotao.OK,
                            TipoInformacao.ALERTA);
                        _eventAggregator.GetEvent<MessageEvent>().Publish(message);
                        TextBoxFilaBorderBrush = Brushes.Red;
                        return;
                    }

                    NumeroMaloteFila = NumeroMaloteFila.Replace(" ", "");
                    // Everything after the two-digit prefix is the malote number, e.g. "0112345"
                    // gives type 1 and number 12345. A number that does not parse is treated as
                    // not found.
                    string nrMalote = NumeroMaloteFila.Substring(2, NumeroMaloteFila.Length - 2);
                    long nrMaloteNum;
                    // The prefix passes through int and then byte, so "02" becomes type 2.
                    var malote = long.TryParse(nrMalote, out nrMaloteNum) ? _maloteService.CapturarMaloteEnvio(nrMaloteNum, byte.Parse(int.Parse(tpEnvelope).ToString())) : null;

                    if (malote != null)
                    {
                        MaloteEnvio = malote.TB_MALOTE_ENVIO;
                    }
                    else
                    {
                        MaloteEnvio = null;
                    }
                }

                // MaloteEnvio is cleared when the envelope lookup returns null, so this check
                // reflects the latest search.
                if (MaloteEnvio == null)
                {
                    // When the queue path finds nothing, a quality operator may generate a malote,
                    // after which the search runs again; declining clears the number. Users
                    // without that role get no message on the queue path.
                    if (UsuarioWPF.IsOperadorQualidade() & forceToGenerate)
                    {
                        if (Microsoft.Windows.Controls.MessageBox.Show(System.Windows.Application.Current.MainWindow,
                            String.Format("Não foi encontrado malote para essa unidade ({0}). Desejar Gerar um malote para essa fila?", Unidade.DS_NOME_REGISTRO),
                            "Protocolo", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                        {
                            GerarNumeroEnvelopeFake();
                        }
                        else
                        {
                            NumeroMaloteFila = string.Empty;
                        }
                    }

                    // Only envelope searches report that nothing was found.
                    if (!forceToGenerate)
                    {
                        MessageEventArgs message =
                            new MessageEventArgs("Malote não encontrado.", TipoBotao.OK,
                            TipoInformacao.ALERTA);

                        _eventAggregator.GetEvent<MessageEvent>().Publish(message);
                    }

                    // Every not-found exit leaves the border black, so the parent does not mark
                    // the field invalid.
                    return;
                }
                else
                {
                    // Green only after a malote was found on either path.
                    TextBoxFilaBorderBrush = Brushes.LightGreen;
                }
            }
        }

        private void GerarNumeroEnvelopeFake()
        {
            // força a geração de um malote para ordernar o documento!

            string nuMalote = string.Format("{0}{1}{2}", "9999", numeroMaloteFila.PadLeft(4, '0'), Unidade.CO_SEQ_UNIDADE.ToString().PadLeft(4, '0'));

            // The number joins 9999, the queue padded to four digits and the unit key padded to
            // four: queue 42 and unit 7 give 999900420007. A CAIXA malote with that number is
            // looked up first.
            var mal = _maloteService.CapturarMalote(long.Parse(nuMalote), (byte)TipoMalote.CAIXA);

                // If none exists, one is created for the chosen unit, marked as sent, and fetched
                // again; that result supplies the CO_SEQ_MALOTE used by the tramite below.
                if (mal == null)
                {
                    TB_MALOTES malote = new TB_MALOTES()
                    {
                        CO_UNIDADE = Unidade.CO_SEQ_UNIDADE,
                        DT_CADASTRO = DateTime.Now,
                        NU_LOTE = 9999,
                        NU_MALOTE = long.Parse(nuMalote),
                        NU_TIPO_MALOTE = (byte)TipoMalote.CAIXA,
                        CO_COR = (byte)Cor.LARANJAESCURO,
                        ST_SITUACAO = SituacaoMalote.ENVIADO.ToStringValue()
                    };

                    _maloteService.Save(malote);
                    mal = _maloteService.CapturarMalote(long.Parse(nuMalote), (byte)TipoMalote.CAIXA);
                }

                // Carries the queue number as the envelope's process queue; the text already
                // passed int.TryParse in PesquisarMaloteFila.
                TB_MALOTES maloteEnvio = new TB_MALOTES()
                {
                    TB_MALOTE_ENVIO = new TB_MALOTE_ENVIO()
                    {
                        CO_FILA_PROCESSO = int.Parse(numeroMaloteFila),
                    }
                };

                // The tramite sends the malote from the user's unit, with the user as sender and
                // action code E.
                TB_TRAMITE trFake = new TB_TRAMITE()
                {
                    CO_MALOTE = mal.CO_SEQ_MALOTE,
                    TB_MALOTES = maloteEnvio,
                    CO_UNIDADE_ORIGEM = UsuarioWPF.GetUser().Unidade,
                    CO_USUARIO_ENVIO = UsuarioWPF.GetUser().CodUsuario,
                    ST_TIPO_ACAO = "E"
                };

                trFake.TB_MALOTES = maloteEnvio;
               
                // Records the tramite through the service, which is what the queue lookup in
                // PesquisarMaloteFila then finds.
                _tramiteService.TramitarNew(trFake);

                // The search repeats so that MaloteEnvio is filled from
                // RecuperarMaloteFilaUnidade; if it still finds nothing, the quality operator is
                // asked again.
                PesquisarMaloteFila();
        }

        #endregion
    }
}
