/*
 * Drives the screen that prepares an envelope for dispatch. The user types an envelope number, and
 * Localizar loads that envelope with its origin, destination, color and items. Entries are then
 * added either as free-text items or as documents and groups found by code, and Salvar sends the
 * result through the envelope service. Document lookups go through the event aggregator: buscarDoc
 * publishes a selection event tagged with this screen's Guid, and OnDocument, subscribed in
 * RegisterEvents, validates the document and appends it. The envelope held in the malote field is
 * shared state, so adding items and saving both need Localizar to have found an envelope first.
 */
namespace WelvoZo.Corporativo.Module.Malotes.Views.PrepararMaloteView
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;
    using C1.WPF.DataGrid;
    using WelvoZo.Corporativo.Controls.Enums;
    using WelvoZo.Corporativo.Controls.Event;
    using WelvoZo.Corporativo.Controls.EventsArgs;
    using WelvoZo.Corporativo.Infrastructure.Base;
    using WelvoZo.Corporativo.Infrastructure.Command;
    using WelvoZo.Corporativo.Infrastructure.Events;
    using WelvoZo.Corporativo.Infrastructure.Interfaces;
    using WelvoZo.Corporativo.Infrastructure.Usuario;
    using WelvoZo.Corporativo.Module.Malotes.Base;
    using WelvoZo.Corporativo.Module.Protocolo.Views.Documento;
    using WelvoZo.Corporativo.POCO;
    using WelvoZo.Corporativo.POCO.Pesquisa;
    using WelvoZo.Corporativo.ServiceClient.AgrupadorService;
    using WelvoZo.Corporativo.ServiceClient.DocumentoService;
    using WelvoZo.Corporativo.ServiceClient.EmpresaService;
    using WelvoZo.Corporativo.ServiceClient.MaloteService;
    using WelvoZo.Corporativo.ServiceClient.ProdutoService;
    using WelvoZo.Core.Security;
    using WelvoZo.Core.Security.UsuarioService;
    using WelvoZo.Core.Security.Unity;
    using Microsoft.Practices.Prism.Commands;
    using Microsoft.Practices.Prism.Events;
    using Microsoft.Practices.Prism.Regions;

    /// <summary>
    /// NonShared makes every import create a new view model, so each open preparation tab keeps its
    /// own envelope, items and units.
    /// </summary>
    [Export(typeof(PrepararMaloteViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class PrepararMaloteViewModel : PrepararMaloteViewModelBase, ITabDefinition, IRegisterEvents
    {
        #region Fields

        private readonly IEventAggregator _eventAggregator;
        private readonly IRegionManager _regionManager;
        private readonly IEmpresaService _empresaService;
        private readonly IProdutoService _produtoService;
        private readonly IMalotesService _malotesService;
        private readonly IDocumentoService _documentoService;
        private readonly IAgrupadorService _agrupadorService;
        private bool _exibeJanelaCadastroDocumento;

        #endregion

        #region Properties

        public IEventAggregator EventAggregator
        {
            get
            {
                return _eventAggregator;
            }
        }

        /// <summary>
        /// Hides the base class member of the same name, so bindings that go through this type read
        /// and notify this field, not the inherited one.
        /// </summary>
        public new bool ExibeJanelaCadastroDocumento
        {
            get
            {
                return _exibeJanelaCadastroDocumento;
            }

            set
            {
                _exibeJanelaCadastroDocumento = value;
                RaisePropertyChanged(() => ExibeJanelaCadastroDocumento);
            }
        }

        private CLIdentity usuario;
        public CLIdentity Usuario
        {
            get
            {
                // Reads the identity from the current thread's principal, not from the usuario
                // field the setter writes. A principal whose identity is not a CLIdentity, or a
                // missing principal, ends in the catch and yields null.
                try
                {
                    return (CLIdentity)System.Threading.Thread.CurrentPrincipal.Identity;
                }
                catch
                {
                    return null;
                }
            }

            set
            {
                // A null value is ignored entirely, with no notification. Otherwise the user's
                // unit is reloaded: a positive Unidade is fetched from the company service, and
                // zero or less gets a placeholder unit with code -1 and the ERRO_018 text as its
                // name.
                if (value != null)
                {
                    usuario = value;

                    var _usuarioService = SecurityUnityController.Instance.Resolve<IUsuarioService>();
                    if (usuario.Unidade > 0)
                    {
                        UnidadeUsuario = _empresaService.CapturarUnidade(usuario.Unidade);
                    }
                    else
                    {
                        UnidadeUsuario = new TB_UNIDADE { DS_NOME_UNIDADE = Resources.ERRO_018, CO_SEQ_UNIDADE = -1 };
                    }

                    RaisePropertyChanged(() => Usuario);
                }
            }
        }

        private TB_UNIDADE unidadeUsuario;
        public TB_UNIDADE UnidadeUsuario
        {
            get
            {
                return unidadeUsuario;
            }

            set
            {
                unidadeUsuario = value;
                RaisePropertyChanged(() => UnidadeUsuario);
            }
        }

        private TB_UNIDADE unidadeOrigem;

        public TB_UNIDADE UnidadeOrigem
        {
            get
            {
                return unidadeOrigem;
            }

            set
            {
                // Setting EnderecoUnidadeOrigem to null does not store null: that setter ignores
                // its value and recomputes the address from the unit just assigned, so the address
                // always follows the origin unit.
                unidadeOrigem = value;
                RaisePropertyChanged(() => UnidadeOrigem);
                EnderecoUnidadeOrigem = null;
                RaisePropertyChanged(() => EnderecoUnidadeOrigem);
            }
        }

        private string enderecoUnidadeOrigem;

        public string EnderecoUnidadeOrigem
        {
            get
            {
                return enderecoUnidadeOrigem;
            }

            set
            {
                // The incoming value is discarded. The address is always taken from
                // UnidadeOrigem.EnderecoFormatado, or left null when no origin unit is set.
                enderecoUnidadeOrigem = null;
                if (UnidadeOrigem != null)
                {
                    enderecoUnidadeOrigem = UnidadeOrigem.EnderecoFormatado;
                }

                RaisePropertyChanged(() => EnderecoUnidadeOrigem);
            }
        }

        private TB_EMPRESA empresaOrigem;

        public TB_EMPRESA EmpresaOrigem
        {
            get
            {
                return empresaOrigem;
            }

            set
            {
                empresaOrigem = value;
                RaisePropertyChanged(() => EmpresaOrigem);
            }
        }

        private TB_UNIDADE unidadeDestino;

        public TB_UNIDADE UnidadeDestino
        {
            get
            {
                return unidadeDestino;
            }

            set
            {
                unidadeDestino = value;
                RaisePropertyChanged(() => UnidadeDestino);
            }
        }

        private TB_EMPRESA empresaDestino;

        public TB_EMPRESA EmpresaDestino
        {
            get
            {
                return empresaDestino;
            }

            set
            {
                empresaDestino = value;
                RaisePropertyChanged(() => EmpresaDestino);
            }
        }

        private string descricao;

        public string Descricao
        {
            get
            {
                return descricao;
            }

            set
            {
                descricao = value;
                RaisePropertyChanged(() => Descricao);
            }
        }

        private string nrDocPac;

        public string NrDocPac
        {
            get
            {
                return nrDocPac;
            }

            set
            {
                nrDocPac = value;
                RaisePropertyChanged(() => NrDocPac);
            }
        }

        private bool exibirAlerta;

        public bool ExibirAlerta
        {
            get
            {
                return exibirAlerta;
            }

            set
            {
                exibirAlerta = value;
                RaisePropertyChanged(() => ExibirAlerta);
            }
        }

        private TB_MALOTES malote;

        public TB_MALOTES Malote
        {
            get
            {
                return malote;
            }

            set
            {
                malote = value;
                RaisePropertyChanged(() => Malote);
            }
        }

        private string corMalote;

        public string CorMalote
        {
            get
            {
                return corMalote;
            }

            set
            {
                corMalote = value;
                RaisePropertyChanged(() => CorMalote);
            }
        }

        private string nrMalote;

        public string NrMalote
        {
            get
            {
                return nrMalote;
            }

            set
            {
                nrMalote = value;
                RaisePropertyChanged(() => NrMalote);
            }
        }

        private TB_MALOTE_ITENS documentoItem;

        public TB_MALOTE_ITENS DocumentoItem
        {
            get
            {
                return documentoItem;
            }

            set
            {
                documentoItem = value;
                RaisePropertyChanged(() => DocumentoItem);
            }
        }

        /// <summary>
        /// Each grid property uses the view type registered with AddTab in the constructor, so the
        /// generic argument here must match that registration.
        /// </summary>
        public DocumentoGrid DocGrid
        {
            get
            {
                return GetTabContent<DocumentoGrid>();
            }
        }

        public ItensGrid ItensGrid
        {
            get
            {
                return GetTabContent<ItensGrid>();
            }
        }

        public GruposGrid GrupoGrid
        {
            get
            {
                return GetTabContent<GruposGrid>();
            }
        }

        private int cont;

        /// <summary>
        /// Cont only stores a number and raises change notification; this class never changes it.
        /// </summary>
        public int Cont
        {
            get
            {
                return this.cont;
            }

            set
            {
                this.cont = value;
                RaisePropertyChanged(() => Cont);
            }
        }

        private bool _isFromConsulta;

        /// <summary>
        /// DefineTab sets this flag when the screen is opened with an envelope number passed as a
        /// parameter.
        /// </summary>
        public bool IsFromConsulta
        {
            get
            {
                return _isFromConsulta;
            }

            set
            {
                _isFromConsulta = value;
                this.RaisePropertyChanged(() => this.IsFromConsulta);
            }
        }
        #endregion

        #region Constructor

        [ImportingConstructor]
        public PrepararMaloteViewModel(
            IMalotesService malotesService,
            IProdutoService produtoService,
            IEmpresaService empresaService,
            IDocumentoService documentoService,
            IAgrupadorService agrupadorService,
            IRegionManager regionManager,
            IEventAggregator eventAggregator)
        {
            this._regionManager = regionManager;
            this._eventAggregator = eventAggregator;
            this._empresaService = empresaService;
            this._produtoService = produtoService;
            this._malotesService = malotesService;
            this._documentoService = documentoService;
            this._agrupadorService = agrupadorService;
            // The free-text item form binds to DocumentoItem, so it starts out as an empty item
            // rather than null.
            DocumentoItem = new TB_MALOTE_ITENS();

            // Usuario is read from the thread principal here. This line dereferences it, so
            // construction expects a CLIdentity principal to be set. A positive unit fills the
            // user unit and also preselects it as the origin company and unit.
            if (Usuario.Unidade > 0)
            {
                UnidadeUsuario = this._empresaService.CapturarUnidade(Usuario.Unidade);
                EmpresaOrigem = UnidadeUsuario.TB_EMPRESA;
                UnidadeOrigem = UnidadeUsuario;
            }
            else
            {
                UnidadeUsuario = new TB_UNIDADE { DS_NOME_UNIDADE = Resources.ERRO_018, CO_SEQ_UNIDADE = -1 };
            }

            // Same color string that Localizar restores when the envelope number is cleared.
            CorMalote = "#FFD4D7DB";

            this.AddTab<DocumentoGrid, DocumentoGridViewModel>("Documentos", "Documentos do Agrupador");
            this.AddTab<ItensGrid, ItensGridViewModel>("Itens", "Itens do Agrupador");
            this.AddTab<GruposGrid, GruposGridViewModel>("Grupos", "Grupos do Agrupador");

            // Commands are created last, after the services and tabs they use are in place.
            RegistrarCommands();
        }

        #endregion

        #region IRegisterEvents

        public void RegisterEvents()
        {
            // The filter takes only events with this screen's Guid, so other open tabs do not
            // receive each other's documents. The false argument keeps a weak reference to the
            // subscriber, so a closed screen is not kept alive.
            _eventAggregator.GetEvent<DocumentSelecionadoEvent>()
                .Subscribe(OnDocument, ThreadOption.PublisherThread, false, (p) => p.GUID == this.Guid);
        }
        #endregion

        #region Command

        #region Props Command

        public AsyncCommand<string, string> SalvarCmd { get; private set; }

        public ICommand AdicionarItemCmd { get; private set; }

        public ICommand LocalizarCmd { get; private set; }

        public ICommand RemoverCmd { get; private set; }

        public ICommand LimparCmd { get; set; }

        public ICommand NewDocCMD { get; set; }
        #endregion

        #region Method Command

        private void RegistrarCommands()
        {
            // Salvar takes and returns a string; every path returns an empty string, and results
            // reach the user only through MessageEvent.
            this.SalvarCmd = new AsyncCommand<string, string>(Salvar);
            this.AdicionarItemCmd = new RelayCommand(AdicionarItem, CanAdicionarItem);
            this.LocalizarCmd = new RelayCommand(Localizar, CanLocalizar);
            this.NewDocCMD = new DelegateCommand(this.AdicionarDocumento);
        }

        private void AdicionarDocumento()
        {
            // The shell is expected to open the document registration view as a new tab from this
            // event; this method itself opens nothing.
            var evtArgs = new TabEventArgs
            {
                ViewType = typeof(DocNewView),
                Header = "Documentos -> Cadastrar",
            };

            _eventAggregator.GetEvent<AdicionarTabEvent>().Publish(evtArgs);
        }

        private void AdicionarItem(object o)
        {
            // Marks the typed entry as a free-text item, not yet accepted, tied to the loaded
            // envelope and to the current user. TB_DOCUMENTOS is cleared because this kind of item
            // has no document.
            this.DocumentoItem.CO_TIPOITEM_MALOTE = (byte)POCO.Enums.TipoItemMalote.ITEM;
            this.DocumentoItem.ST_ACEITE = false;
            this.DocumentoItem.TB_DOCUMENTOS = null;
            // Malote is not null here when the call comes through AdicionarItemCmd, because
            // CanAdicionarItem requires a loaded envelope.
            this.DocumentoItem.CO_MALOTE = Malote.CO_SEQ_MALOTE;
            this.DocumentoItem.CO_USUARIO_CADASTRO = UsuarioWPF.GetUser().CodUsuario;
            AdicionarMaloteItem(this.DocumentoItem);
            // A new instance replaces the one just added, so the form starts empty and later edits
            // do not change the item already in the list.
            this.DocumentoItem = new TB_MALOTE_ITENS();
        }

        private bool CanAdicionarItem(object o)
        {
            // Enabled only with a loaded envelope and a non-empty description on the item being
            // typed.
            if (documentoItem != null && malote != null)
            {
                if (!string.IsNullOrEmpty(documentoItem.TX_DESCRICAO))
                {
                    return true;
                }

                return false;
            }

            return false;
        }

        private void Localizar(object o)
        {
            // Items are cleared before any check, so a rejected or unknown number leaves an empty
            // item list. Units, description and color keep their earlier values.
            this.MaloteItens.Clear();
            if (string.IsNullOrEmpty(NrMalote))
            {
                CorMalote = "#FFD4D7DB";
                return;
            }

            // A number needs a two-digit prefix plus at least one more character.
            if (this.NrMalote.Length < 3)
            {
                var args = new MessageEventArgs("Número de envelope inválido", TipoBotao.BotaoEsquerdo, TipoInformacao.Erro);
                _eventAggregator.GetEvent<MessageEvent>().Publish(args);
                return;
            }

            byte codPrefix;
            try
            {
                // The first two characters are parsed as an int and then as a byte. For example
                // "05123-4" gives prefix 5. A negative prefix such as "-1" fails the byte parse
                // and ends in the catch, which reports a warning, not an error.
                codPrefix = byte.Parse(int.Parse(this.NrMalote.Substring(0, 2)).ToString());
            }
            catch (Exception)
            {
                var args = new MessageEventArgs("Número de envelope inválido", TipoBotao.BotaoEsquerdo, TipoInformacao.Alerta);
                _eventAggregator.GetEvent<MessageEvent>().Publish(args);
                return;
            }

            long codigo;

            // The rest of the number with hyphens removed is the envelope code. For "05123-4",
            // "123-4" becomes "1234" and then 1234. A remainder that is not a number throws
            // instead of showing a message.
            if (!long.TryParse(this.nrMalote.Remove(0, 2).Replace("-", ""), out codigo))
            {
                throw new Exception(Resources.ERRO_016);
            }

            // Assigns the field directly, so no change notification is raised for Malote itself.
            this.malote = this._malotesService.CapturarMaloteEnvio(codigo, codPrefix);

            if (malote != null)
            {
                var unidade = new TB_UNIDADE();
                // When a dispatch record exists, destination and origin come from it, and a
                // missing origin falls back to the user's unit. Without one, origin comes from the
                // envelope's own unit or else the user's unit, and the destination is left as it
                // was.
                if (malote.TB_MALOTE_ENVIO != null)
                {
                    if (malote.TB_MALOTE_ENVIO.CO_UNID_DESTINO > 0)
                    {
                        unidade = this._empresaService.CapturarUnidade(malote.TB_MALOTE_ENVIO.CO_UNID_DESTINO);
                        EmpresaDestino = unidade.TB_EMPRESA;
                        UnidadeDestino = unidade;
                    }

                    if (malote.TB_MALOTE_ENVIO.CO_UNID_ORIGEM > 0)
                    {
                        unidade = this._empresaService.CapturarUnidade(malote.TB_MALOTE_ENVIO.CO_UNID_ORIGEM);
                        EmpresaOrigem = unidade.TB_EMPRESA;
                        UnidadeOrigem = unidade;
                    }
                    else
                    {
                        unidade = this._empresaService.CapturarUnidade(UsuarioWPF.UnidadeUsuario);
                        EmpresaOrigem = unidade.TB_EMPRESA;
                        UnidadeOrigem = unidade;
                    }
                }
                else if (malote.CO_UNIDADE != null)
                {
                    unidade = this._empresaService.CapturarUnidade(malote.CO_UNIDADE.Value);
                    EmpresaOrigem = unidade.TB_EMPRESA;
                    UnidadeOrigem = unidade;
                }
                else
                {
                    unidade = this._empresaService.CapturarUnidade(UsuarioWPF.UnidadeUsuario);
                    EmpresaOrigem = unidade.TB_EMPRESA;
                    UnidadeOrigem = unidade;
                }

                if (malote.TB_MALOTE_ENVIO != null)
                {
                    Descricao = malote.TB_MALOTE_ENVIO.TX_DESCRICAO;
                    // TA_CORES holds the color as hex digits without "#", so the prefix is added
                    // to make a color string the view can use.
                    CorMalote = "#" + malote.TA_CORES.CO_HEXAD_COR;

                    if (malote.TB_MALOTE_ENVIO.TB_MALOTE_ITENS != null)
                    {
                        // The loaded items are copied into a new collection that replaces
                        // MaloteItens. Later additions change only this collection until Salvar
                        // attaches it to the dispatch record.
                        MaloteItens = new System.Collections.ObjectModel.ObservableCollection<TB_MALOTE_ITENS>(malote.TB_MALOTE_ENVIO.TB_MALOTE_ITENS);
                    }
                }
            }
        }

        private bool CanLocalizar(object o)
        {
            // An empty string also enables the command; Localizar handles that case by resetting
            // the color and stopping.
            if (NrMalote != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Resets destination, envelope, items and description but keeps the origin company and
        /// unit.
        /// </summary>
        private void Limpar()
        {
            EmpresaDestino = null;
            UnidadeDestino = null;
            Malote = null;
            MaloteItens.Clear();
            Descricao = string.Empty;
        }

        private bool CanSalvar(object o)
        {
            // True only when at least one item has been added.
            if (MaloteItens.Count > 0)
            {
                return true;
            }
            return false;
        }

        private string Salvar(string o)
        {
            if (malote == null)
            {
                // Salvar may run outside the UI thread, so each message is posted through the
                // application dispatcher before it is published.
                Application.Current.Dispatcher.BeginInvoke((Action)delegate
                {
                    var args = new MessageEventArgs("O envelope não foi localizado na base de dados!", TipoBotao.BotaoEsquerdo, TipoInformacao.Erro);
                    _eventAggregator.GetEvent<MessageEvent>().Publish(args);
                });

                return string.Empty;
            }

            if (UnidadeDestino == null)
            {
                Application.Current.Dispatcher.BeginInvoke((Action)delegate
                {
                    var args = new MessageEventArgs("A unidade de destino não foi informada!", TipoBotao.BotaoEsquerdo, TipoInformacao.Erro);
                    _eventAggregator.GetEvent<MessageEvent>().Publish(args);
                });

                return string.Empty;
            }

            // Sending stops if either unit is inactive. The origin check uses the user's unit, not
            // the origin shown on screen, and is skipped when that unit is null.
            if (!UnidadeDestino.ST_ATIVA)
            {
                Application.Current.Dispatcher.BeginInvoke((Action)delegate
                {
                    var args = new MessageEventArgs("A unidade de destino informada está inativada!", TipoBotao.BotaoEsquerdo, TipoInformacao.Erro);
                    _eventAggregator.GetEvent<MessageEvent>().Publish(args);
                });

                return string.Empty;
            }

            if (UnidadeUsuario != null && !UnidadeUsuario.ST_ATIVA)
            {
                Application.Current.Dispatcher.BeginInvoke((Action)delegate
                {
                    var args = new MessageEventArgs("A unidade de origem informada está inativada!", TipoBotao.BotaoEsquerdo, TipoInformacao.Erro);
                    _eventAggregator.GetEvent<MessageEvent>().Publish(args);
                });

                return string.Empty;
            }

            // A new dispatch record always replaces any record that Localizar loaded, so only the
            // fields set below are sent.
            malote.TB_MALOTE_ENVIO = new TB_MALOTE_ENVIO();
            malote.TB_MALOTE_ENVIO.CO_MALOTE = this.Malote.CO_SEQ_MALOTE;
            malote.TB_MALOTE_ENVIO.DT_CRIACAO = DateTime.Now;
            // UnidadeDestino is not null here, because a null destination returns above.
            malote.TB_MALOTE_ENVIO.CO_UNID_DESTINO = this.UnidadeDestino.CO_SEQ_UNIDADE;
            malote.TB_MALOTE_ENVIO.ST_ORIGEM_UNIDADE = true;
            // The origin sent is the user's unit, even when Localizar filled UnidadeOrigem from
            // the envelope.
            malote.TB_MALOTE_ENVIO.CO_UNID_ORIGEM = this.UnidadeUsuario.CO_SEQ_UNIDADE;
            // With no items, the new record keeps whatever item list its constructor gives.
            if (MaloteItens.Count > 0)
            {
                malote.TB_MALOTE_ENVIO.TB_MALOTE_ITENS = MaloteItens;
            }

            malote.TB_MALOTE_ENVIO.TX_DESCRICAO = Descricao;
            this._malotesService.EnviarMalote(malote.TB_MALOTE_ENVIO, null, false);

            Application.Current.Dispatcher.BeginInvoke((Action)delegate
           {
               var args = new MessageEventArgs("Envelope preparado com sucesso!", TipoBotao.BotaoEsquerdo, TipoInformacao.Sucesso);
               _eventAggregator.GetEvent<MessageEvent>().Publish(args);
           });

            // The display units are attached only after EnviarMalote returns, so they are not part
            // of what was sent.
            malote.TB_MALOTE_ENVIO.UnidadeOrigem = UnidadeOrigem;
            malote.TB_MALOTE_ENVIO.UnidadeDestino = UnidadeDestino;

            return string.Empty;
        }

        #endregion

        #endregion

        #region Method

        public void OnDocument(DocumentSelecionadoArgs e)
        {
            // The check reads the unit held by UsuarioWPF, a different source from this view
            // model's UnidadeUsuario.
            if (!WelvoZo.Corporativo.Infrastructure.Usuario.UsuarioWPF.Unidade.ST_ATIVA)
            {
                var args = new MessageEventArgs("A unidade vinculada ao usuário está inativada!", TipoBotao.BotaoEsquerdo, TipoInformacao.Erro);
                _eventAggregator.GetEvent<MessageEvent>().Publish(args);
                return;
            }
            var maloteItem = new TB_MALOTE_ITENS
            {
                CO_DOCUMENTO = ((TB_DOCUMENTOS)e.Document).CO_SEQ_DOCUMENTO,
                CO_TIPOITEM_MALOTE = (byte)POCO.Enums.TipoItemMalote.DOCUMENTO,
                ST_ACEITE = false
            };

            // busca no webservice se já não foi incluído pro malote
            var msg = _documentoService.VerificarDoc(maloteItem.CO_DOCUMENTO.Value, UsuarioWPF.GetUser().Unidade);
            // A positive IdErro from VerificarDoc means the server refused the document for this
            // unit, and the server's own message is shown.
            if (msg.IdErro > 0)
            {
                var args = new MessageEventArgs(msg.Messagem, TipoBotao.BotaoEsquerdo, TipoInformacao.Erro);
                _eventAggregator.GetEvent<MessageEvent>().Publish(args);
                return;
            }

            // verifica se ja não foi incluído na grid
            if (MaloteItens.SingleOrDefault(p => p.CO_DOCUMENTO == maloteItem.CO_DOCUMENTO) != null)
            {
                var args = new MessageEventArgs(Resources.ALERTA_011, TipoBotao.BotaoEsquerdo, TipoInformacao.Erro);
                _eventAggregator.GetEvent<MessageEvent>().Publish(args);
                return;
            }

            if (this.Malote == null)
            {
                var args = new MessageEventArgs("O envelope não foi localizado na base de dados!", TipoBotao.BotaoEsquerdo, TipoInformacao.Erro);
                _eventAggregator.GetEvent<MessageEvent>().Publish(args);
                return;
            }

            // The item is built and added on the UI thread because MaloteItens is bound to the
            // grid. The document code is read again from the event rather than from maloteItem.
            Application.Current.Dispatcher.BeginInvoke((Action)delegate
            {
                var itensMalote = new TB_MALOTE_ITENS();
                itensMalote.CO_DOCUMENTO = ((TB_DOCUMENTOS)e.Document).CO_SEQ_DOCUMENTO;
                // Malote must already be loaded by Localizar. OnDocument checks this before
                // queueing the callback.
                itensMalote.CO_MALOTE = this.Malote.CO_SEQ_MALOTE;
                itensMalote.CO_TIPOITEM_MALOTE = (byte)POCO.Enums.TipoItemMalote.DOCUMENTO;
                itensMalote.ST_ACEITE = false;
                itensMalote.TB_DOCUMENTOS = null;
                itensMalote.CO_USUARIO_CADASTRO = UsuarioWPF.GetUser().CodUsuario;

                AdicionarMaloteItem(itensMalote);
            });

            // The success message is published at once, before the queued add runs, and only when
            // ExibirAlerta is on.
            if (exibirAlerta)
            {
                var args = new MessageEventArgs("O item foi inserido com sucesso!", TipoBotao.BotaoEsquerdo, TipoInformacao.Sucesso);
                EventAggregator.GetEvent<MessageEvent>().Publish(args);
            }
        }

        /// <summary>
        /// Publishes the selection with this screen's Guid, so the filter in RegisterEvents sends
        /// it back to this instance's OnDocument on the same thread. A true result means the
        /// document was found, not that OnDocument accepted it.
        /// </summary>
        public bool buscarDoc(long? nuDoc)
        {
            var doc = new Documento { Codigo = nuDoc };
            var d = _documentoService.Load(doc, null);
            if (d != null)
            {
                var e = new DocumentSelecionadoArgs
                {
                    Document = d,
                    GUID = this.Guid,
                    ConsultaDoc = true
                };

                _eventAggregator.GetEvent<DocumentSelecionadoEvent>().Publish(e);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The group is only checked for existence here. Adding it is left to the group grid's view
        /// model, which receives the code as text together with the alert flag.
        /// </summary>
        public bool buscarGrupo(long nuGrupo)
        {
            var grupo = new Agrupador() { Codigo = nuGrupo };
            var grupoTemp = _agrupadorService.Load(grupo, null);
            if (grupoTemp != null)
            {
                this.GrupoGrid.ViewModel.InsereGrupo(nuGrupo.ToString(), this.ExibirAlerta);
                return true;
            }
            return false;
        }

        public void btnBuscarDocPac(bool? exibirAlerta)
        {
            // NrDocPac must not be null. The text is upper-cased so lowercase "dc" and "pc"
            // prefixes are accepted.
            var aux = NrDocPac.ToUpper();

            var numero = limparTextoDigitado(aux);


            // Needs more than five characters, a DC or PC prefix and a nonzero number. For
            // "DC123-4", the length is 7 and the number is 123, so it passes. A number too large
            // for int parses as 0 and is reported as not found.
            if (aux.Count() > 5 && (aux.StartsWith("DC") || aux.StartsWith("PC")) && numero != 0)//acrescentado essa verificações para a busca dos agrupadores
            {
                if (!verificaItemGrid(aux))
                {
                    var encontrado = false;
                    // DC codes are looked up as documents; PC codes go to buscarGrupo as groups.
                    if (aux.StartsWith("DC"))
                    {
                        encontrado = this.buscarDoc(numero);
                        if (!encontrado)
                        {
                            var _args = new MessageEventArgs("Documento não encontrado!", TipoBotao.BotaoEsquerdo, TipoInformacao.Erro);
                            EventAggregator.GetEvent<MessageEvent>().Publish(_args);
                        }
                    }
                    else
                    {
                        encontrado = this.buscarGrupo(numero);
                        if (!encontrado)
                        {
                            var _args = new MessageEventArgs("Documento não encontrado!", TipoBotao.BotaoEsquerdo, TipoInformacao.Erro);
                            EventAggregator.GetEvent<MessageEvent>().Publish(_args);
                        }
                    }
                }
                else
                {
                    var args = new MessageEventArgs("O item já foi adicionado ao envelope!", TipoBotao.BotaoEsquerdo, TipoInformacao.Erro);
                    EventAggregator.GetEvent<MessageEvent>().Publish(args);
                }
            }
            else
            {
                var args = new MessageEventArgs("Documento não encontrado!", TipoBotao.BotaoEsquerdo, TipoInformacao.Erro);
                EventAggregator.GetEvent<MessageEvent>().Publish(args);
            }
        }

        public bool verificaItemGrid(string textoDigitado)
        {
            var numeroDigitado = this.limparTextoDigitado(textoDigitado);

            // DC text is matched against item document codes, and any other text against group
            // codes. For "PC45" this looks for an item with CO_GRUPO 45.
            return textoDigitado.StartsWith("DC") ? (this.MaloteItens.Where(p => p.CO_DOCUMENTO == numeroDigitado).Count() > 0) : (this.MaloteItens.Where(p => p.CO_GRUPO == numeroDigitado).Count() > 0);
        }

        public long limparTextoDigitado(string textoDigitado)
        {
            // Both markers are removed wherever they appear, not only at the start, and everything
            // from the first hyphen onward is dropped. For example "DC123-4" becomes "123", which
            // returns 123.
            textoDigitado = textoDigitado.Replace("DC", "").Replace("PC", "");

            var posicaoHifen = textoDigitado.IndexOf("-");

            if (posicaoHifen != -1)
            {
                textoDigitado = textoDigitado.Remove(posicaoHifen);
            }

            var saida = 0;

            // Parses as int even though the result is long; any text that does not parse returns
            // 0, which callers treat as no number.
            if (int.TryParse(textoDigitado, out saida))
            {
                return saida;
            }

            return 0;
        }
        #endregion

        public void DefineTab(object parameter)
        {
            // A non-empty parameter is taken as the envelope number and marks the screen as opened
            // from a query. It does not call Localizar itself.
            if (parameter != null && !string.IsNullOrEmpty(parameter.ToString()))
            {
                this.NrMalote = parameter.ToString();
                this.IsFromConsulta = true;
            }
        }

        /// <summary>
        /// Nenhuma tela abre o preparo com um dicionário: o número do envelope chega por
        /// DefineTab(object).
        /// </summary>
        public void DefineTab(IDictionary<string, object> parameters)
        {
        }
    }
}
