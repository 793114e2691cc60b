/*
 * Shows the documents linked to the current Agrupador (RL_DOC_GRUPO rows) in a paged grid, and
 * lets the user filter them, open them in tabs, forward them and remove them. When the base class
 * raises AgrupadorChanged with a non-null Agrupador, CarregarDocs runs PesquisarCMD and builds the
 * row commands. Paginar builds the grid query from the filter properties and the shared _pgControl
 * paging state, then replaces ListaDocs with the result. Each removal reloads from page 1 through
 * Paginar. Results reach the user as a MessageEvent, or as an AdicionarTabEvent when a document is
 * opened, published on the event aggregator.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Collections.ObjectModel;
using WelvoZo.Corporativo.Module.Protocolo.Base;
using WelvoZo.Corporativo.POCO;
using System.Linq.Expressions;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using WelvoZo.Corporativo.Infrastructure.Events;
using System.Linq;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Infrastructure.Command;
using WelvoZo.Corporativo.ServiceClient.DocumentoService;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.Module.Protocolo.Views.Documento;
using WelvoZo.Corporativo.Module.Protocolo.Views.Tramite;
using System.Windows.Input;
using WelvoZo.Util;
using WelvoZo.Corporativo.ServiceClient.LogTipificadorService;
using WelvoZo.Util.Paginacao;
using WelvoZo.Corporativo.ServiceClient.AgrupadorService;
using WelvoZo.Corporativo.ServiceClient.PropostaService;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Pacote
{
    /// <summary>
    /// NonShared means MEF creates a new instance for each import, so each grid keeps its own page,
    /// filters and list.
    /// </summary>
    [Export(typeof(DocumentoGridViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class DocumentoGridViewModel : EditarAgrupadorViewModelBase
    {
        private readonly IEventAggregator _eventAggregator;
        private readonly IRegionManager _regionManager;
        private readonly IDocumentoService _documentoService;
        private readonly ILogTipificadorService _logTipificadorService;

        /// <summary>
        /// Paginar replaces the whole collection rather than editing it, so the setter's change
        /// notification is what makes the grid rebind.
        /// </summary>
        private ObservableCollection<RL_DOC_GRUPO> _listaDocs = new ObservableCollection<RL_DOC_GRUPO>();
        public ObservableCollection<RL_DOC_GRUPO> ListaDocs
        {
            get { return _listaDocs; }
            set
            {
                _listaDocs = value;
                RaisePropertyChanged(() => ListaDocs);
            }
        }

        private TB_DOCUMENTOS _documentoSelecionado;
        public TB_DOCUMENTOS DocumentoSelecionado
        {
            get
            {
                return _documentoSelecionado;
            }
            set
            {
                _documentoSelecionado = value;
                RaisePropertyChanged(() => DocumentoSelecionado);
            }
        }

        private string numeroDocumento;
        public string NumeroDocumento
        {
            get
            {
                return numeroDocumento;
            }
            set
            {
                this.numeroDocumento = value;
                RaisePropertyChanged(() => this.NumeroDocumento);
            }
        }

        private string metadata;
        public string Metadata
        {
            get
            {
                return this.metadata;
            }
            set
            {
                this.metadata = value;
                RaisePropertyChanged(() => this.Metadata);
            }
        }

        /// <summary>
        /// Paginar reads SivpfSim together with SivpfNao: only when exactly one of them is true
        /// does the query filter on ExisteProposta.
        /// </summary>
        private bool sivpfSim;
        public bool SivpfSim
        {
            get
            {
                return this.sivpfSim;
            }
            set
            {
                this.sivpfSim = value;
                RaisePropertyChanged(() => this.SivpfSim);

            }
        }

        private bool sivpfNao;
        public bool SivpfNao
        {
            get
            {
                return this.sivpfNao;
            }
            set
            {
                this.sivpfNao = value;
                RaisePropertyChanged(() => this.SivpfNao);
            }
        }

        private bool _canSelectionAll;
        public bool CanSelectionAll
        {
            get
            {
                return this._canSelectionAll;
            }
            set
            {
                this._canSelectionAll = value;
                RaisePropertyChanged(() => this.CanSelectionAll);
            }
        }

        private bool _canEdit;
        public bool CanEdit
        {
            get
            {
                return this._canEdit;
            }
            set
            {
                this._canEdit = value;
                RaisePropertyChanged(() => this.CanEdit);
            }
        }

        /// <summary>
        /// CarregarDocs executes this before it builds the row commands, so it has to be assigned
        /// before a non-null Agrupador is set.
        /// </summary>
        public ICommand PesquisarCMD;
        /// <summary>
        /// Wraps Paginar; the parameter is the requested page number as text.
        /// </summary>
        public AsyncCommand<string, string> PaginarCMD;

        private IAgrupadorService _agrupadorService;
        private IPropostaService _propostaService;

        /// <summary>
        /// Holds the current page, the page size and the totals reported by the service. It is
        /// passed by ref to the service calls in Paginar and RemoverTodosDocumentosSelecionados, so
        /// those calls can update or replace it.
        /// </summary>
        private PaginacaoControl _pgControl = new PaginacaoControl();
        public PaginacaoControl PgControl
        {
            get
            {
                return _pgControl;
            }
            set
            {
                this._pgControl = value;
                RaisePropertyChanged(() => this.PgControl);
            }
        }

        public ICommand TramitarDocumentoCmd { get; set; }
        public ICommand EditarDocumentoCmd { get; set; }
        public ICommand VisualizarImagemCmd { get; set; }
        public ICommand RemoverDocumentoCmd { get; set; }
        public ICommand RemoverDocumentosCmd { get; set; }
        public ICommand FiltrarDocumentosCmd { get; set; }

        /// <summary>
        /// Runs the search first, then creates new row commands. These commands are rebuilt every
        /// time a non-null Agrupador arrives.
        /// </summary>
        private void CarregarDocs()
        {
            PesquisarCMD.Execute(null);

            EditarDocumentoCmd = new Microsoft.Practices.Prism.Commands.DelegateCommand<object>(EditarDocumento);
            TramitarDocumentoCmd = new Microsoft.Practices.Prism.Commands.DelegateCommand<object>(TramitarDocumento);
            VisualizarImagemCmd = new Microsoft.Practices.Prism.Commands.DelegateCommand<object>(VisualizarImagem);
            RemoverDocumentoCmd = new Microsoft.Practices.Prism.Commands.DelegateCommand<object>(RemoverDocumento);
            RemoverDocumentosCmd = new Microsoft.Practices.Prism.Commands.DelegateCommand<List<RL_DOC_GRUPO>>(RemoverDocumentos);

            FiltrarDocumentosCmd = new Microsoft.Practices.Prism.Commands.DelegateCommand<object>(FiltrarDocumentos);
        }

        /// <summary>
        /// A null Agrupador is skipped because Paginar and the removal methods read
        /// Agrupador.CO_SEQ_GRUPO.
        /// </summary>
        private void DocumentoGridViewModel_AgrupadorChanged(object sender, EventArgs e)
        {
            if (Agrupador != null)
            {
                CarregarDocs();
            }
        }

        [ImportingConstructor]
        public DocumentoGridViewModel(IAgrupadorService agrupadorService,
            ILogTipificadorService logTipificadorService,
            IRegionManager regionManager, IEventAggregator eventAggregator,
            IDocumentoService documentoService)
        {
            this._eventAggregator = eventAggregator;
            this._regionManager = regionManager;
            this._logTipificadorService = logTipificadorService;
            this._agrupadorService = agrupadorService;
            this._documentoService = documentoService;

            // The grid starts on page 1 with 50 rows per page; Paginar changes only the page
            // number, never this size.
            this._pgControl.PaginaAtual = 1;
            this._pgControl.RegistrosPorPagina = 50;

            AgrupadorChanged += new EventHandler(DocumentoGridViewModel_AgrupadorChanged);

            PaginarCMD = new AsyncCommand<string, string>(Paginar);
        }
        /// <summary>
        /// obj is the document code as text. The document is fetched through FilterAdvanced for the
        /// logged-in user, and a tab opens only if the document has an image and PermissaoAcesso is
        /// set.
        /// </summary>
        public void VisualizarImagem(object obj)
        {
            // Uses a local paging object, so looking up a single document leaves the grid's
            // _pgControl untouched.
            PaginacaoControl pg = new PaginacaoControl() { PaginaAtual = 1, RegistrosPorPagina = 25 };
            long _numero = long.Parse(obj.ToString());
            DocumentoSelecionado = _documentoService.FilterAdvanced(
                new Usuario { Codigo = UsuarioWPF.GetUser().CodUsuario },
                new POCO.Pesquisa.Documento { Codigo = _numero }, ref pg).FirstOrDefault();

            // The image check comes before the permission check, so a document without an image
            // gets ALERTA_010 even when access would be denied.
            if (!DocumentoSelecionado.ST_POSSUI_IMAGEM)
            {
                MessageEventArgs message = new MessageEventArgs(Resources.ALERTA_010, TipoBotao.Ok, TipoInformacao.Alerta);
                _eventAggregator.GetEvent<Controls.Event.MessageEvent>().Publish(message);
                return;
            }

            if (DocumentoSelecionado.PermissaoAcesso)
            {
                var transferObjects = new Dictionary<string, object>();
                transferObjects.Add("Documento", DocumentoSelecionado);
                // Here the target view and the active tab are given as full type names in strings.
                // TramitarDocumento passes Type objects instead.
                transferObjects.Add("AbaAtiva", "WelvoZo.Corporativo.Module.Protocolo.Views.Documento.DocNew.ImagensView");
                TabEventArgs eventArgs = new TabEventArgs()
                {
                    TransferObjects = transferObjects,
                    ViewName = "WelvoZo.Corporativo.Module.Protocolo.Views.Documento.DocNewView",
                    Header = DocumentoSelecionado.NUMERO_FORMATADO
                };
                this._eventAggregator.GetEvent<Infrastructure.Events.AdicionarTabEvent>().Publish(eventArgs);
            }
            else
            {
                MessageEventArgs _message = new MessageEventArgs("Você não possui permissão de acesso a este documento!", TipoBotao.Ok, TipoInformacao.Alerta);
                this._eventAggregator.GetEvent<Controls.Event.MessageEvent>().Publish(_message);
            }

        }


        /// <summary>
        /// Loads the document by the code in obj and opens it in DocNewView with TramiteView as the
        /// active tab. The header is prefixed with "Documento ".
        /// </summary>
        public void TramitarDocumento(object obj)
        {
            TB_DOCUMENTOS _doc = _documentoService.LoadById(long.Parse(obj.ToString()));
            var transferObjects = new Dictionary<string, object>();
            transferObjects.Add("Documento", _doc);
            transferObjects.Add("AbaAtiva", typeof(TramiteView));

            TabEventArgs eventArgs = new TabEventArgs()
            {
                TransferObjects = transferObjects,
                ViewType = typeof(DocNewView),
                Header = String.Format("Documento {0}", _doc.NUMERO_FORMATADO),
            };
            this._eventAggregator.GetEvent<Infrastructure.Events.AdicionarTabEvent>().Publish(eventArgs);

        }

        /// <summary>
        /// Opens the document in DocNewView with a single TransferObject and no active-tab entry.
        /// The header is just NUMERO_FORMATADO.
        /// </summary>
        public void EditarDocumento(object obj)
        {
            TB_DOCUMENTOS _doc = _documentoService.LoadById(long.Parse(obj.ToString()));

            TabEventArgs eventArgs = new TabEventArgs()
            {
                TransferObject = _doc,
                ViewType = typeof(DocNewView),
                Header = _doc.NUMERO_FORMATADO
            };
            this._eventAggregator.GetEvent<Infrastructure.Events.AdicionarTabEvent>().Publish(eventArgs);
        }

        /// <summary>
        /// A positive page number in pgAtual becomes PgControl's current page before the
        /// request, and the return value is always empty.
        /// </summary>
        public string Paginar(string pgAtual)
        {
            // "3" selects page 3. "0", "-1", null or non-numeric text leave the current page as it
            // is, so a command without a usable page reloads the same page.
            if (int.TryParse(pgAtual, out int pagina) && pagina > 0)
            {
                _pgControl.PaginaAtual = pagina;
            }

            // A non-empty Metadata becomes a single Metadata filter value. Otherwise the list is
            // set to null, so the query sends no metadata filter.
            List<Metadata> metadados = new List<Metadata>();

            if (Metadata != null && Metadata != "")
            {
                metadados.Add(new Metadata { Valor = Metadata });
            }
            else
            {
                metadados = null;
            }

            // An empty number means no code filter. Otherwise the text is normalised by
            // verificarNumeroDocumento, and a result of 0 (unparseable text) is turned into null
            // below, which also drops the code filter.
            var numeroConvertido = string.IsNullOrEmpty(numeroDocumento) ? (long?)null : verificarNumeroDocumento(NumeroDocumento);

            // The query is always scoped to the current Agrupador's CO_SEQ_GRUPO, so Agrupador
            // must be non-null here.
            var _agrupadorDoc = new AgrupadorDocumento()
            {
                Agrupador =
                    new Agrupador()
                    {
                        Codigo = (long)Agrupador.CO_SEQ_GRUPO
                    },
                Documento =
                    new POCO.Pesquisa.Documento()
                    {
                        Codigo = (numeroConvertido == 0 ? (long?)null : numeroConvertido),
                        Metadatas = metadados
                    }
            };

            // Both boxes checked, or neither, leaves ExisteProposta unset, so the query returns
            // documents with and without a proposal.
            if (SivpfSim && !SivpfNao)
            {
                _agrupadorDoc.ExisteProposta = true;
            }
            else if (!SivpfSim && SivpfNao)
            {
                _agrupadorDoc.ExisteProposta = false;
            }


            // Related data loaded with each RL_DOC_GRUPO row (metadata, product/document type,
            // image) for display in the grid.
            var includes = new ObservableCollection<string>()
                {
                "TB_DOCUMENTOS.RL_DOCUMENTO_METADATA",
                "TB_DOCUMENTOS.VW_PRODUTO_TIPO_DOCUMENTO",
                "TB_DOCUMENTOS.VW_IMAGEM_DOCUMENTO"
                };

            // The service pages the data, updating _pgControl through ref. The OrderBy by
            // DT_ENTRADA then sorts only the rows of the returned page.
            ListaDocs = new ObservableCollection<RL_DOC_GRUPO>(_agrupadorService.FilterDocGrupo(_agrupadorDoc, ref _pgControl, includes).OrderBy(p => p.DT_ENTRADA));

            return string.Empty;
        }

        /// <summary>
        /// obj is the document code. Only a link still active in the currently loaded ListaDocs
        /// (DT_REMOCAO null) can be removed. A code not on the page is ignored without a message.
        /// </summary>
        public void RemoverDocumento(object obj)
        {
            RL_DOC_GRUPO rlDocGrupoSelecionado;
            // obj is parsed once for each row checked, so non-numeric text throws as soon as the
            // list has a row.
            rlDocGrupoSelecionado = ListaDocs.FirstOrDefault(x => x.CO_DOCUMENTO == long.Parse(obj.ToString()) && !x.DT_REMOCAO.HasValue);
            if (rlDocGrupoSelecionado == null)
            {
                return;
            }

            if (rlDocGrupoSelecionado.DT_REMOCAO != null)
            {
                WelvoZo.Corporativo.Controls.EventsArgs.MessageEventArgs messageErro = new WelvoZo.Corporativo.Controls.EventsArgs.MessageEventArgs("Documento já foi removido!", WelvoZo.Corporativo.Controls.Enums.TipoBotao.Ok, WelvoZo.Corporativo.Controls.Enums.TipoInformacao.Alerta);
                this._eventAggregator.GetEvent<Controls.Event.MessageEvent>().Publish(messageErro);
                return;
            }

            // The remover's user code is written onto the row before it is sent to
            // RemoverDocGrupo.
            rlDocGrupoSelecionado.CO_USUARIO_REMOCAO = UsuarioWPF.GetUser().CodUsuario;
            _agrupadorService.RemoverDocGrupo(rlDocGrupoSelecionado);
            // Reloads from page 1, since the page the user was on may now be shorter or empty.
            Paginar("1");
            WelvoZo.Corporativo.Controls.EventsArgs.MessageEventArgs message = new WelvoZo.Corporativo.Controls.EventsArgs.MessageEventArgs("Documento removido com sucesso!", WelvoZo.Corporativo.Controls.Enums.TipoBotao.Ok, WelvoZo.Corporativo.Controls.Enums.TipoInformacao.Sucesso);
            this._eventAggregator.GetEvent<Controls.Event.MessageEvent>().Publish(message);
        }

        /// <summary>
        /// Removes every active link of the current Agrupador, not just the loaded page. It fetches
        /// all rows in two passes: the first finds the total, the second reads them as a single
        /// page.
        /// </summary>
        private void RemoverTodosDocumentosSelecionados()
        {
            ObservableCollection<RL_DOC_GRUPO> allDocumentsSelected = new ObservableCollection<RL_DOC_GRUPO>();
            Agrupador allDocumentsFilter = new Agrupador()
            {
                Codigo = (long)Agrupador.CO_SEQ_GRUPO
            };
            // The first call goes through the shared _pgControl by ref, mainly so that
            // TotalRegistros gets filled in. The page it returns is not used afterwards.
            allDocumentsSelected = _agrupadorService.ListarRlsDocs(allDocumentsFilter, ref _pgControl);

            // Example: with TotalRegistros = 130, the second call asks for page 1 with 130 rows
            // per page, which returns every link.
            PaginacaoControl paginacaoControl = new PaginacaoControl() { PaginaAtual = 1, RegistrosPorPagina = _pgControl.TotalRegistros };

            if (allDocumentsSelected != null)
            {
                // Only links without DT_REMOCAO are removed. If none are left, the user gets a
                // warning and the method returns before any reload.
                allDocumentsSelected = new ObservableCollection<RL_DOC_GRUPO>(_agrupadorService.ListarRlsDocs(allDocumentsFilter, ref paginacaoControl).Where(n => n.DT_REMOCAO == null));
                if (allDocumentsSelected.Count > 0)
                {
                    _agrupadorService.RemoveDocuments(allDocumentsSelected);
                }
                else
                {
                    WelvoZo.Corporativo.Controls.EventsArgs.MessageEventArgs messageErro = new WelvoZo.Corporativo.Controls.EventsArgs.MessageEventArgs("Todos os documentos já foram removidos!", WelvoZo.Corporativo.Controls.Enums.TipoBotao.Ok, WelvoZo.Corporativo.Controls.Enums.TipoInformacao.Alerta);
                    this._eventAggregator.GetEvent<Controls.Event.MessageEvent>().Publish(messageErro);
                    return;
                }
            }
            // Reached after a successful removal, and also when the first listing returned null.
            Paginar("1");
            WelvoZo.Corporativo.Controls.EventsArgs.MessageEventArgs message = new WelvoZo.Corporativo.Controls.EventsArgs.MessageEventArgs("Documento removido com sucesso!", WelvoZo.Corporativo.Controls.Enums.TipoBotao.Ok, WelvoZo.Corporativo.Controls.Enums.TipoInformacao.Sucesso);
            this._eventAggregator.GetEvent<Controls.Event.MessageEvent>().Publish(message);
        }

        /// <summary>
        /// Removes the given rows, skipping those that already have DT_REMOCAO. A null list, or one
        /// whose rows are all removed, returns with no message. Unlike RemoverDocumento,
        /// CO_USUARIO_REMOCAO is not set on the rows here.
        /// </summary>
        public void RemoverDocumentos(List<RL_DOC_GRUPO> lista)
        {
            if (lista == null || (lista != null && lista.Where(n => n.DT_REMOCAO == null).Count() == 0))
            {
                return;
            }

            _agrupadorService.RemoveDocuments(new ObservableCollection<RL_DOC_GRUPO>(lista.Where(n => n.DT_REMOCAO == null)));
            Paginar("1");
            WelvoZo.Corporativo.Controls.EventsArgs.MessageEventArgs message = new WelvoZo.Corporativo.Controls.EventsArgs.MessageEventArgs("Documento(s) removido(s) com sucesso!", WelvoZo.Corporativo.Controls.Enums.TipoBotao.Ok, WelvoZo.Corporativo.Controls.Enums.TipoInformacao.Sucesso);
            this._eventAggregator.GetEvent<Controls.Event.MessageEvent>().Publish(message);

        }

        /// <summary>
        /// Applies the current filters from page 1, so a narrower result isn't read from a page
        /// beyond its end.
        /// </summary>
        public void FiltrarDocumentos(object obj)
        {
            Paginar("1");
        }

        /// <summary>
        /// Turns typed document text into a numeric code, returning 0 when that is impossible.
        /// </summary>
        public long verificarNumeroDocumento(String numero)
        {
            // Null or empty input becomes "" and ends up returning 0.
            numero = !string.IsNullOrEmpty(numero) ? numero.ToUpper() : "";
            // Every D and C is removed wherever it appears, not only at the start: "d123" becomes
            // 123, and "1C2" becomes 12.
            numero = numero.Replace("D", "").Replace("C", "");

            // Everything from the first hyphen on is dropped: "D123-4" becomes "123". "-5" becomes
            // "" and therefore returns 0.
            if (numero.Contains("-"))
            {
                var traco = numero.IndexOf("-");
                numero = numero.Remove(traco);
            }

            long i;
            // Letters other than D and C, or a value outside the long range, make TryParse fail,
            // so the method returns 0; Paginar then applies no code filter.
            if (long.TryParse(numero, out i))
            {
                return long.Parse(numero);
            }

            return 0;
        }
    }
}
