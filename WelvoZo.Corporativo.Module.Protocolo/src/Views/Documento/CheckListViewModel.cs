/*
 * Backs a checklist screen where child documents are registered under a main document that is
 * already stored. DefineTab passes the main document to Editar, which loads it along with its
 * active package, the document types allowed under its product type, the child documents already
 * saved and the category list. Picking a category or typing a filter rebuilds the visible list
 * through Filtrar. CarregarMetasCMD fills ListaMetas with blank fields for one type,
 * CarregarPacoteCMD checks a typed package number, and SalvarAsyncCmd saves the child with its
 * filled fields and may link it to the package. VerificarTramitePacote sets the in-unit flag and
 * the package number that SalvarDoc later reads, so Editar must run before filtering or saving,
 * and CoProTipoDoc must name a loaded type before a save.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.ServiceClient.ProdutoService;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Command;
using WelvoZo.Util.Paginacao;
using WelvoZo.Corporativo.ServiceClient.DocumentoService;
using WelvoZo.Corporativo.POCO.Enums;
using WelvoZo.Corporativo.POCO.Pesquisa;
using Microsoft.Practices.Prism.Commands;
using System.ServiceModel;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.ServiceClient.AgrupadorService;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Controls.Event;
using System.Runtime.Serialization;
using WelvoZo.Corporativo.ServiceClient.EmpresaService;
using WelvoZo.Corporativo.ServiceClient.TramitacaoService;
using Microsoft.Windows.Controls;
using WelvoZo.Corporativo.Controls.Enums;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Prism.Regions;
using WindowState = Microsoft.Windows.Controls.WindowState;
namespace WelvoZo.Corporativo.Module.Protocolo.Views.Documento
{
    /// <summary>
    /// Exported for MEF with the NonShared policy, so each import gets its own instance and its own
    /// loaded state.
    /// </summary>
    [Export(typeof(CheckListViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class CheckListViewModel : CLViewModelBase, WelvoZo.Corporativo.Infrastructure.Interfaces.ITabDefinition
    {
        #region Server
        private IEventAggregator _eventAggregator;
        private IRegionManager _regionManager;

        private IDocumentoService _docService;
        private IProdutoService _produtoService;
        private IAgrupadorService _agrupadorService;
        private ITramitacaoService _tramitacaoService;
        private IEmpresaService _empresaService;

        #endregion
        #region Atributos
        /// <summary>
        /// Created empty at construction so CarregarMetas can clear it and CanSaveExecute can walk
        /// it before any type has been chosen.
        /// </summary>
        private ObservableCollection<RL_DOCUMENTO_METADATA> _listaMetas = new ObservableCollection<RL_DOCUMENTO_METADATA>();
        private string _filtro = string.Empty;
        private string _titulo = string.Empty;
        private string _nuPacote = string.Empty;
        private TB_EMPRESA _empresa = new TB_EMPRESA();
        private TB_UNIDADE _unidade = new TB_UNIDADE();
        private TB_UNIDADE _unidadeDoctoPrincipal = new TB_UNIDADE();
        /// <summary>
        /// Black means unchecked or reset; VerificarTramitePacote switches it to light green once
        /// the package is confirmed to be in the user's unit.
        /// </summary>
        private Brush _textBoxPacoteBorderBrush = Brushes.Black;
        private TB_AGRUPADOR _agrupador;
        /// <summary>
        /// Holds every document type allowed under the main document's product type, as loaded by
        /// Editar. Filtrar builds RlsTipoDocFiltro from this list and SalvarDoc looks up the chosen
        /// type in it, so both depend on Editar having run.
        /// </summary>
        private ObservableCollection<RL_PRODUTO_TIPODOCUMENTO> _rlsTipoDoc;
        private ObservableCollection<RL_PRODUTO_TIPODOCUMENTO> _rlsTipoDocFiltro;
        private ObservableCollection<TB_DOCUMENTOS> _docsSelecionados;
        private ObservableCollection<TA_CATEG_DOC> _categorias;
        private TB_DOCUMENTOS _documento;
        private TA_CATEG_DOC _taCategoria;
        private WindowState _stateModal;

        private ICommand _carregarMetasCMD;
        private ICommand _carregarPacoteCMD;
        #endregion
        #region Properties
        public TB_AGRUPADOR Agrupador
        {
            get { return _agrupador; }
            set
            {
                _agrupador = value;
                RaisePropertyChanged(() => this.Agrupador);
            }
        }
        /// <summary>
        /// The setter raises no change notification; Filtrar writes the field directly and raises
        /// the event itself.
        /// </summary>
        public ObservableCollection<RL_PRODUTO_TIPODOCUMENTO> RlsTipoDocFiltro
        {
            get {return _rlsTipoDocFiltro; }
            set {_rlsTipoDocFiltro = value; }
        }
        /// <summary>
        /// Holds the child documents already saved under the main document; Editar fills it and
        /// SalvarDoc appends each new one.
        /// </summary>
        public ObservableCollection<TB_DOCUMENTOS> DocsSelecionados
        {
            get {return _docsSelecionados;}
        }
        public ObservableCollection<TA_CATEG_DOC> Categorias
        {
            get {return _categorias;}
            set 
            {
                _categorias = value; 
                RaisePropertyChanged(() => this.Categorias);
            }
        }
        public ObservableCollection<RL_DOCUMENTO_METADATA> ListaMetas
        {
            get {return _listaMetas;}
            set 
            {
                _listaMetas = value;
                RaisePropertyChanged(() => this.ListaMetas);
            }
        }
        public TB_DOCUMENTOS Documento
        {
            get { return _documento; }
            set 
            {
                _documento = value;
                RaisePropertyChanged(() => this.Documento);
            }
        }
        /// <summary>
        /// Returns empty while no document is loaded; otherwise reads the product/document-type
        /// view that Editar asks the service to include.
        /// </summary>
        public String Produto
        {
            get 
            {
                if (_documento == null)
                    return string.Empty;

                return _documento.VW_PRODUTO_TIPO_DOCUMENTO.NO_PRODUTO;
            }
        }
        public String TipoDoc
        {
            get 
            {
                if (_documento == null)
                    return string.Empty;

                return _documento.VW_PRODUTO_TIPO_DOCUMENTO.DS_TIPO_DOCUMENTO;
            }
        }
        /// <summary>
        /// Refreshed at the end of Editar, once _documento holds the loaded main document.
        /// </summary>
        public String NomeMetaPrincipal
        {
            get 
            {
                return _documento.ValorMetadataPrincipal;
            }
        }


        /// <summary>
        /// Every assignment rebuilds the filtered list at once; no change notification is raised
        /// for Filtro itself.
        /// </summary>
        public String Filtro
        {
            get { return _filtro; }
            set
            {
                _filtro = value;
                Filtrar();
            }
        }
        public TA_CATEG_DOC TA_CATEGORIA
        {
            get { return _taCategoria; }
            set
            {
                _taCategoria = value;
                RaisePropertyChanged(() => this.TA_CATEGORIA);
                Filtrar();
            }
        }
        public String Titulo
        {
            get { return _titulo; }
            set
            {
                _titulo = value;
                RaisePropertyChanged(() => this.Titulo);
            }
        }
        public WindowState StateModal
        {
            get { return _stateModal; }
            set
            {
                _stateModal = value;
                RaisePropertyChanged(() => this.StateModal);
            }
        }
        public ICommand CarregarMetasCMD
        {
            get { return _carregarMetasCMD; }
            set
            {
                _carregarMetasCMD = value;
            }
        }
        public ICommand CarregarPacoteCMD
        {
            get { return _carregarPacoteCMD; }
            set
            {
                _carregarPacoteCMD = value;
            }
        }

        private RelayCommand _salvarCmd;
        /// <summary>
        /// Created lazily on first read. Its can-execute check is CanSaveExecute; the save itself
        /// goes through SalvarAsyncCmd.
        /// </summary>
        public RelayCommand SalvarCmd
        {
            get
            {
                if (this._salvarCmd != null)
                    return this._salvarCmd;

                return this._salvarCmd = new RelayCommand(
                    param => SalvarFake(param),
                    param => CanSaveExecute(param)
                );
            }
        }
        public AsyncCommand<string, string> SalvarAsyncCmd { get; set; }


        /// <summary>
        /// Holds the code the service returned for the last saved child document; CarregarMetas
        /// resets it to 0 whenever a new entry form opens.
        /// </summary>
        private long _documentoSalvo;
        public long DocumentoSalvo
        {
            get { return _documentoSalvo; }
        }

       
        /// <summary>
        /// Code of the product/document-type relation that SalvarDoc saves. It must match exactly
        /// one entry in _rlsTipoDoc; otherwise Single throws and the error ends up in a message
        /// box.
        /// </summary>
        private int _coProTipoDoc = 0;
        public int CoProTipoDoc
        {
            get { return _coProTipoDoc; }
            set { _coProTipoDoc = value; }
        }
        /// <summary>
        /// Only VerificarTramitePacote writes the backing field. SalvarDoc links the new document
        /// to the package only when this is true and NuPacote is not empty.
        /// </summary>
        private bool _isPacoteInSameUnidade = false; 
        public bool IsPacoteInSameUnidade
        {
            get { return _isPacoteInSameUnidade; }
            set { _isPacoteInSameUnidade = value; }
        }
        public string NuPacote
        {
            get { return _nuPacote; }
            set 
            { 
                _nuPacote = value;
                RaisePropertyChanged(() => this.NuPacote);
            }
        }

        public TB_EMPRESA Empresa
        {
            get { return _empresa; }
            set 
            { 
                _empresa = value;
                RaisePropertyChanged(() => this.Empresa);
            }
        }
        public TB_UNIDADE Unidade
        {
            get { return _unidade; }
            set 
            { 
                _unidade = value;
                RaisePropertyChanged(() => this.Unidade);
            }
        }
        public TB_UNIDADE UnidadeDoctoPrincipal
        {
            get { return _unidadeDoctoPrincipal; }
            set 
            { 
                _unidadeDoctoPrincipal = value;
                RaisePropertyChanged(() => this.UnidadeDoctoPrincipal);
            }
        }
        public Brush TextBoxPacoteBorderBrush
        {
            get { return _textBoxPacoteBorderBrush; }
            set
            {
                _textBoxPacoteBorderBrush = value;
                RaisePropertyChanged(() => this.TextBoxPacoteBorderBrush);
            }
        }

        /// <summary>
        /// In direct registration the modal is not opened and no original flag is required. The
        /// origin unit, original flag and entry type are copied from the main document instead of
        /// the form.
        /// </summary>
        private bool _isCadastroDireto = false;
        public bool IsCadastroDireto
        {
            get { return _isCadastroDireto; }
            set 
            { 
                _isCadastroDireto = value;
                RaisePropertyChanged(() => this.IsCadastroDireto);
            }
        }
        #endregion
        /// <summary>
        /// Stores the injected services and builds the commands, so the commands exist before the
        /// view binds to them.
        /// </summary>
        [ImportingConstructor]
        public CheckListViewModel(IDocumentoService docService, 
            IProdutoService produtoService, 
            IAgrupadorService agrupadorService, 
            ITramitacaoService tramitacaoService, 
            IEventAggregator eventAggregator, 
            IRegionManager regionManager,
            IEmpresaService empresaService)
        {
            _eventAggregator = eventAggregator;
            _regionManager = regionManager;
            _agrupadorService = agrupadorService;
            _docService = docService;
            _produtoService = produtoService;
            _tramitacaoService = tramitacaoService;
            _empresaService = empresaService;

            RegistrarCommand();
        }
        private void RegistrarCommand()
        {
            this._carregarMetasCMD = new DelegateCommand<Object>(CarregarMetas);
            this._carregarPacoteCMD = new DelegateCommand(CarregarPacote);
            SalvarAsyncCmd = new AsyncCommand<string, string>(SalvarDoc);
        }
        /// <summary>
        /// Checks the number typed in NuPacote and clears it whenever the package cannot be used,
        /// so a rejected number never reaches the linking step in SalvarDoc.
        /// </summary>
        private void CarregarPacote()
        {
            TextBoxPacoteBorderBrush = Brushes.Black;

            // Numbers shorter than 4 characters are rejected and cleared without calling the
            // service.
            if (_nuPacote.Length < 4)
            {
                _eventAggregator.GetEvent<MessageEvent>().Publish(new MessageEventArgs("Problema com o número do pacote.", TipoBotao.Ok, TipoInformacao.Erro));
                NuPacote = string.Empty;
                return;
            }

            // When the typed number equals the formatted number of the package already loaded by
            // Editar, that package is checked again without a second lookup.
            if (Agrupador != null)
            {
                if (Agrupador.CO_SEQ_GRUPO > 0 && NuPacote.Equals(Agrupador.NUMERO_FORMATADO))
                {
                    VerificarTramitePacote(Agrupador);
                    return;
                }
            }

            TB_AGRUPADOR nagrupador = _agrupadorService.CapturarAgrupador(_nuPacote);

            if (nagrupador != null)
            {
                VerificarTramitePacote(nagrupador);

                // When the package is in the unit, VerificarTramitePacote has already rewritten
                // NuPacote in formatted form; otherwise the number is cleared here.
                if (!_isPacoteInSameUnidade)
                {
                    NuPacote = string.Empty;
                    MessageEventArgs args = new MessageEventArgs("O pacote não se encontra na sua unidade. Talvez seja necessário realizar o trâmite de entrada.", TipoBotao.Ok, TipoInformacao.Erro);
                    _eventAggregator.GetEvent<MessageEvent>().Publish(args);
                }
            }
            else
            {
                NuPacote = string.Empty;
                MessageEventArgs args = new MessageEventArgs("Pacote não encontrado.", TipoBotao.Ok, TipoInformacao.Erro);
                _eventAggregator.GetEvent<MessageEvent>().Publish(args);
            }
        }

        /// <summary>
        /// Null means no choice has been made yet. In non-direct mode CanSaveExecute blocks saving
        /// until a value is set, which SalvarDoc relies on when it reads IsOriginal.Value.
        /// </summary>
        private bool? _isOriginal = null;
        public bool? IsOriginal
        {
            get { return _isOriginal; }
            set { _isOriginal = value; }
        }

        /// <summary>
        /// Selects the entry type SalvarDoc writes: 0 saves ST_TIPO_ENTRADA as "D" and any other
        /// value as "F", so the default 1 gives "F".
        /// </summary>
        private int _indiceTipo = 1;
        public int IndiceTipo
        {
            get { return _indiceTipo; }
            set {
                _indiceTipo = value;
                RaisePropertyChanged(() => this.IndiceTipo);
            }
        }
        private bool isBusy;
        public bool IsBusy
        {
            get { return isBusy; }
            set
            {
                isBusy = value;
                RaisePropertyChanged(() => this.IsBusy);
            }
        }

    
        /// <summary>
        /// Collects problem texts into one string and allows saving only while that string stays
        /// empty.
        /// </summary>
        public bool CanSaveExecute(object parameter)
        {
            bool result = true;

            string metasValidas =  string.Empty;

            // Outside direct registration, the user must answer whether the document is an
            // original.
            if (!this.IsCadastroDireto && !this.IsOriginal.HasValue)
            {
                metasValidas += "\nÉ necessário especificar se o documento é original";
            }

            if (_listaMetas != null)
            {
                foreach (RL_DOCUMENTO_METADATA meta in _listaMetas)
                {
                    // A field counts as a problem when its content is set and the metadata
                    // object's indexer returns non-empty text for "TX_CONTEUDO". Its final
                    // description is appended, so one such field among five disables saving.
                    if (meta.TX_CONTEUDO != null && meta["TX_CONTEUDO"].Length > 0)
                    {
                        metasValidas += "\n" + meta.TA_TIPO_METADATA.DS_DESCRICAO_FINAL;
                    }
                }
            }

            if (metasValidas.Length > 0)
            {
                result = false;
            }

            return result;
        }

        private void CarregarMetas(Object coProTipoDoc)
        {
            // Clears the code of the previous save so a new form does not report the old one.
            _documentoSalvo = 0;

            if (!this.IsCadastroDireto)
                StateModal = WindowState.Open;

            this.ListaMetas.Clear();

            // The cache is tried first and the product service only on a miss. The argument is
            // parsed from ToString, so a number or a numeric string both work; a non-numeric value
            // throws FormatException.
            RL_PRODUTO_TIPODOCUMENTO rlProduto = WelvoZo.Corporativo.Controls.TipoDocumentoCache.GetRlProdTipoDoc(int.Parse(coProTipoDoc.ToString()));


            if (rlProduto == null)
            {
                rlProduto = _produtoService.CapturarRlPRodutoTipoDoc(long.Parse(coProTipoDoc.ToString()));
            }

            Titulo = String.Format("Documento: {0}", rlProduto.TB_TIPO_DOCUMENTO.DS_TIPO_DOCUMENTO);

            // Sorting by description fixes the order in which the fields appear in the form.
            rlProduto.RL_PRODUTO_TIPODOC_METADATA = rlProduto.RL_PRODUTO_TIPODOC_METADATA.OrderBy(p => p.TA_TIPO_METADATA.DS_DESCRICAO).ToList();
            
            foreach (var meta in rlProduto.RL_PRODUTO_TIPODOC_METADATA)
            {
                // Only contracted metadata is offered, and a CO_METADATA already in the list is
                // skipped so no field appears twice.
                if (meta.ST_CONTRATADO && this.ListaMetas.SingleOrDefault(p => p.CO_METADATA == meta.CO_METADATA) == null)
                {
                    RL_DOCUMENTO_METADATA metaDocumento = new RL_DOCUMENTO_METADATA()
                    {
                        CO_METADATA = meta.CO_METADATA,
                        TA_TIPO_METADATA = meta.TA_TIPO_METADATA
                    };

                    if (string.IsNullOrEmpty(metaDocumento.TA_TIPO_METADATA.DS_MASCARA))
                    {
                        int tamanho = 40;
                        // TryParse writes 0 when it fails, which replaces the starting 40. A
                        // missing NU_TAMANHO therefore comes out as 0 and the next check turns it
                        // into 40; for example null gives 40, 0 gives 40 and 15 stays 15.
                        int.TryParse(metaDocumento.TA_TIPO_METADATA.NU_TAMANHO.HasValue ? metaDocumento.TA_TIPO_METADATA.NU_TAMANHO.Value.ToString() : string.Empty, out tamanho);

                        if (tamanho == 0)
                            tamanho = 40;

                        metaDocumento.IsMasked = false;

                        // Writes the chosen length back onto the metadata type object, so the form
                        // reads it from there.
                        metaDocumento.TA_TIPO_METADATA.NU_TAMANHO = Convert.ToInt16(tamanho);
                    }
                    else
                    {
                        metaDocumento.IsMasked = true;
                    }

                    metaDocumento.RlTipoDocMetadata = meta;
                    // Each field starts blank so SalvarDoc can read TX_CONTEUDO.Length on fields
                    // the user never typed into.
                    metaDocumento.TX_CONTEUDO = String.Empty;

                    this.ListaMetas.Add(metaDocumento);
                }
            }

            RaisePropertyChanged(() => this.ListaMetas);
        }

        private void SalvarFake(object obj)
        {
        }

        /// <summary>
        /// Does the work of SalvarAsyncCmd. It creates the child document, saves it, may link it to
        /// the package and then updates the screen. Any failure is shown in a message box, and an
        /// empty string is always returned.
        /// </summary>
        private string SalvarDoc(string obj)
        {
            try
            {
                this.IsBusy = true;
                // Single throws when CoProTipoDoc matches no loaded type or matches more than one;
                // the catch below then reports the error.
                RL_PRODUTO_TIPODOCUMENTO rlPro = _rlsTipoDoc.Single(p => p.CO_SEQ_PRODUTO_TIPODOC == _coProTipoDoc);

                // Marks the type as done so its row shows as selected after the refresh below.
                rlPro.IsSelecionado = true;
                // The origin unit comes from the main document in direct mode. Otherwise it is the
                // chosen Unidade when that has a positive code, else the main document's unit.
                // CO_DOCUMENTO_PAI ties the new record to the main document.
                TB_DOCUMENTOS documento = new TB_DOCUMENTOS()
                {
                    CO_PROTIPODOC = rlPro.CO_SEQ_PRODUTO_TIPODOC,
                    CO_UNIDADE_CADASTRO = UsuarioWPF.GetUser().Unidade,
                    CO_UNIDADE_ORIGEM =  IsCadastroDireto? _documento.CO_UNIDADE_ORIGEM : (Unidade != null && Unidade.CO_SEQ_UNIDADE > 0 ? (short?)Unidade.CO_SEQ_UNIDADE : _documento.CO_UNIDADE_ORIGEM),
                    DT_AUTENTICACAO = _documento.DT_AUTENTICACAO,
                    DT_CRIACAO = DateTime.Now,
                    ST_ORIGEM_ENTRADA = _documento.ST_ORIGEM_ENTRADA,
                    ST_ORIGINAL = IsCadastroDireto ?  _documento.ST_ORIGINAL : IsOriginal.Value,
                    ST_TIPO_ENTRADA = IsCadastroDireto?_documento.ST_TIPO_ENTRADA : (IndiceTipo == 0 ? "D" : "F"),
                    CO_USUARIO_CADASTRO = UsuarioWPF.GetUser().CodUsuario,
                    CO_DOCUMENTO_PAI = _documento.CO_SEQ_DOCUMENTO
                };

                WelvoZo.Core.Security.POCO.TB_USUARIO usuario = new WelvoZo.Core.Security.POCO.TB_USUARIO()
                {
                    CO_SEQ_USUARIO = UsuarioWPF.GetUser().CodUsuario
                };
                // Only fields with text are sent; blank fields are left out of the saved document.
                foreach (var meta in ListaMetas)
                {
                    if (meta.TX_CONTEUDO.Length > 0)
                    {
                        RL_DOCUMENTO_METADATA nMeta = new RL_DOCUMENTO_METADATA()
                                                          {
                                                              CO_METADATA = meta.CO_METADATA,
                                                              TX_CONTEUDO = meta.TX_CONTEUDO
                                                          };
                        documento.RL_DOCUMENTO_METADATA.Add(nMeta);
                    }
                }
                // The returned code is also copied into the local object, because that same object
                // is added to DocsSelecionados.
                _documentoSalvo = _docService.Salvar(documento, usuario);
                documento.CO_SEQ_DOCUMENTO = _documentoSalvo;

                //adicionar o documento ao pacote
               if (IsCadastroDireto && Agrupador != null)
               {
                   // In direct mode, when the loaded package's number differs from NuPacote, the
                   // loaded package is checked again. This resets the in-unit flag and, if the
                   // package is in the unit, puts its formatted number back into NuPacote.
                   if (Agrupador.CO_SEQ_GRUPO > 0 && NuPacote != Agrupador.NUMERO_FORMATADO)
                   {
                       VerificarTramitePacote(Agrupador);
                   }
               }

               if (NuPacote.Length > 0 && this.IsPacoteInSameUnidade)
                {
                    RL_DOC_GRUPO rlGrupo = new RL_DOC_GRUPO()
                    {
                        CO_GRUPO = CapturarNumAgrupador(NuPacote),
                        CO_DOCUMENTO = _documentoSalvo,
                        DT_ENTRADA = DateTime.Now,
                        CO_USUARIO_ENTRADA = UsuarioWPF.GetUser().CodUsuario
                    };

                    _agrupadorService.AdicionarDocGrupoUnidadesValidas(rlGrupo, usuario);
                }

                // Closing the modal and changing the bound collections are queued on the
                // application's dispatcher so they run on its UI thread.
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    StateModal = WindowState.Closed;

                    // Removing and reinserting the type at the same index makes a bound list
                    // redraw the row whose IsSelecionado changed.
                    int indice = RlsTipoDocFiltro.IndexOf(rlPro);
                    RlsTipoDocFiltro.RemoveAt(indice);
                    RlsTipoDocFiltro.Insert(indice, rlPro);
                    RaisePropertyChanged(() => this.RlsTipoDocFiltro);
                    DocsSelecionados.Add(documento);

                    if (ImprimirCmd != null)
                        ImprimirCmd.Execute(null);
                }));
                // Busy is cleared as soon as the dispatcher work is queued, which can be before
                // that work runs.
                this.IsBusy = false;
            }
            catch (Exception ex)
            {
                // Any failure, from the type lookup or from a service call, clears the busy flag
                // and shows the exception text; the screen lists are left untouched.
                this.IsBusy = false;
                System.Windows.MessageBox.Show(ex.Message);
            }

            return string.Empty;
        }
        /// <summary>
        /// Deep-copies a list by serializing it to memory and reading it back.
        /// preserveObjectReferences is true, so shared references and cycles survive, and maxItems
        /// is int.MaxValue. Null returns null; any object that is not a
        /// List&lt;RL_PRODUTO_TIPODOCUMENTO&gt; fails at the final cast.
        /// </summary>
        public List<RL_PRODUTO_TIPODOCUMENTO> CloneList(object obj)
        {
            if (obj == null)
                return null;

            MemoryStream ms = new MemoryStream();
            DataContractSerializer serializer = new DataContractSerializer(obj.GetType(), null, int.MaxValue, false, true, null);
            serializer.WriteObject(ms, obj);
            ms.Position = 0;
            object obj2 = serializer.ReadObject(ms);
            ms.Close();

            return (List<RL_PRODUTO_TIPODOCUMENTO>)obj2;
        }
        /// <summary>
        /// Set from outside; SalvarDoc runs it after each save only when it is not null.
        /// </summary>
        public ICommand ImprimirCmd;

        /// <summary>
        /// Decides whether the package is currently in the user's unit. It stores the answer in
        /// _isPacoteInSameUnidade and, on success, normalizes NuPacote and turns the border green.
        /// </summary>
        private void VerificarTramitePacote(TB_AGRUPADOR agrupador)
        {
            // Resets first, so any path that fails the checks below leaves the flag false.
            _isPacoteInSameUnidade = false;

            // The last movement returned for the package is taken as its current location, so the
            // result depends on the order the service returns them in.
            TB_TRAMITE tramite = _tramitacaoService.FilterByGroupType(agrupador.CO_SEQ_GRUPO, TipoGrupo.Pacote).LastOrDefault();

            // The package counts as here when its last movement is an "E" action whose destination
            // is the user's unit.
            if (tramite != null && tramite.CO_UNIDADE_DESTINO == UsuarioWPF.GetUser().Unidade && tramite.ST_TIPO_ACAO.Equals("E"))
            {
                this._isPacoteInSameUnidade = true;
            }
           
           // A package with no movements counts as here only when it was created in the user's
           // unit.
           if (tramite == null && agrupador.CO_UNIDADE_ORIGEM == UsuarioWPF.GetUser().Unidade)
           {
               this._isPacoteInSameUnidade = true;
           }
           

            // On failure NuPacote is left as it was, and the caller decides whether to clear it.
            if (_isPacoteInSameUnidade)
            {
                this.NuPacote = agrupador.NUMERO_FORMATADO;

                this.TextBoxPacoteBorderBrush = System.Windows.Media.Brushes.LightGreen;
            }
        }

        /// <summary>
        /// Loads everything the screen needs for one main document. The order matters: the document
        /// first, then its package and unit, the allowed types, the existing children and finally
        /// the categories. The last step triggers Filtrar.
        /// </summary>
        public void Editar(long coDoc)
        {

            //pesquisa a desgraça do documento
            WelvoZo.Corporativo.POCO.Pesquisa.Documento pesDoc = new WelvoZo.Corporativo.POCO.Pesquisa.Documento()
            {
                Codigo = coDoc
            };

            // The includes bring along the product/type view used by Produto and TipoDoc and the
            // package links read just below.
            this.Documento = _docService.Load(pesDoc, new ObservableCollection<string>(new string[]{"VW_PRODUTO_TIPO_DOCUMENTO", "RL_DOCUMENTO_METADATA", "RL_DOC_GRUPO", "RL_DOC_GRUPO.TB_AGRUPADOR"}));
            // The active package link is one with no removal date whose group type is a package.
            // SingleOrDefault throws if more than one is active.
            RL_DOC_GRUPO rlDocGrupo = _documento.RL_DOC_GRUPO.SingleOrDefault(p => p.DT_REMOCAO == null && p.TB_AGRUPADOR.CO_TIPO_GRUPO == (int)TipoGrupo.PACOTE);

            if (rlDocGrupo != null)
            {
                // A temporary object with only the code and the type, used solely to get the
                // formatted number the service lookup takes.
                TB_AGRUPADOR agrupador = new TB_AGRUPADOR()
                {
                    CO_SEQ_GRUPO = rlDocGrupo.CO_GRUPO, 
                    CO_TIPO_GRUPO = (byte)TipoGrupo.Pacote
                };

                this.Agrupador = _agrupadorService.CapturarSoAgruador(agrupador.NUMERO_FORMATADO);

                VerificarTramitePacote(this.Agrupador);
            }

            //captura unidade documento Principal
            if (_documento.CO_UNIDADE_ORIGEM.HasValue)
            {
                this.UnidadeDoctoPrincipal = _empresaService.CapturarUnidade(_documento.CO_UNIDADE_ORIGEM.Value);
            }

            string[] includes = new string[] {"TB_TIPO_DOCUMENTO","TB_TIPO_DOCUMENTO.TA_CATEG_DOC"};
            
            // Searches for the document types whose parent is the main document's
            // product/document-type relation.
            ProdutoTipoDocumento pesProTipo = new ProdutoTipoDocumento()
            {
                ProdutoTipoDocumentoPai = new ProdutoTipoDocumento()
                {
                    Codigo = _documento.CO_PROTIPODOC
                }
            };

            _rlsTipoDoc = _produtoService.FilterProductDocumentType(pesProTipo,new ObservableCollection<string>(includes));

            WelvoZo.Corporativo.POCO.Pesquisa.Documento pesFiltro = new WelvoZo.Corporativo.POCO.Pesquisa.Documento()
            {
                DocumentoPai = new WelvoZo.Corporativo.POCO.Pesquisa.Documento()
                {
                    Codigo = _documento.CO_SEQ_DOCUMENTO
                }
            };

            // Only the first page of up to 500 child documents is read.
            PaginacaoControl pagina = new PaginacaoControl()
            {
                PaginaAtual = 1,
                RegistrosPorPagina = 500
            };

            _docsSelecionados = _docService.Filter(pesFiltro, ref pagina, null);

            List<TA_CATEG_DOC> listaCateg = new List<TA_CATEG_DOC>();

            // Code 0 is the "all categories" marker that Filtrar checks for; it is placed first in
            // the list.
            TA_CATEG_DOC categoriaTodos = new TA_CATEG_DOC()
            {
                CO_SEC_DOCCATEG = 0,
                DS_DESCRICAO = "TODOS"
            };

            listaCateg.Add(categoriaTodos);


            foreach (var item in _rlsTipoDoc)
            {
                // A type that already has a saved child document is shown as selected.
                if (_docsSelecionados.FirstOrDefault(p => p.CO_PROTIPODOC == item.CO_SEQ_PRODUTO_TIPODOC) != null)
                {
                    item.IsSelecionado = true;
                }

                if (item.TB_TIPO_DOCUMENTO.TA_CATEG_DOC != null)
                {
                    // Categories are added once each, with duplicates detected by Contains and so
                    // by the category type's equality.
                    if (!listaCateg.Contains(item.TB_TIPO_DOCUMENTO.TA_CATEG_DOC))
                    {
                        listaCateg.Add(item.TB_TIPO_DOCUMENTO.TA_CATEG_DOC);
                    }
                }
            }

            this.Categorias = new ObservableCollection<TA_CATEG_DOC>(listaCateg);
            // The setter refilters, so this is the step that first fills RlsTipoDocFiltro.
            this.TA_CATEGORIA = categoriaTodos;

            RaisePropertyChanged(() => this.NomeMetaPrincipal);
            RaisePropertyChanged(() => this.Produto);
            RaisePropertyChanged(() => this.TipoDoc);
        }
        #region Metodos

        public void Filtrar()
        {
            this.RlsTipoDocFiltro = _rlsTipoDoc;
            IEnumerable<RL_PRODUTO_TIPODOCUMENTO> lista = _rlsTipoDoc.ToList().Where(rlPro => ((rlPro.TB_TIPO_DOCUMENTO.DS_TIPO_DOCUMENTO.ToUpper().Contains(Filtro.ToUpper()) || Filtro == string.Empty) && (this.TA_CATEGORIA.CO_SEC_DOCCATEG == 0 || (rlPro.TB_TIPO_DOCUMENTO.TA_CATEG_DOC != null && rlPro.TB_TIPO_DOCUMENTO.TA_CATEG_DOC.CO_SEC_DOCCATEG == this.TA_CATEGORIA.CO_SEC_DOCCATEG))));
            _rlsTipoDocFiltro = new ObservableCollection<RL_PRODUTO_TIPODOCUMENTO>(lista.ToList());
            RaisePropertyChanged(() => this.RlsTipoDocFiltro);
        }

        /// <summary>
        /// Turns a formatted package number into its numeric code. Letter O becomes zero, a known
        /// two-letter prefix is removed, any remaining C is dropped, and the trailing part is cut
        /// off before parsing. For example "pc0123-4" becomes "0123-4", then "0123", giving 123,
        /// and "CX1234" becomes "1234", then "123". A result that is not numeric gives 0.
        /// </summary>
        private int CapturarNumAgrupador(string nuAgrupador)
        {
            string nuAgrupadorTemp = nuAgrupador.ToUpper().Replace("O", "0");

            if ((nuAgrupadorTemp.Substring(0, 2) == "PC") || (nuAgrupadorTemp.Substring(0, 2) == "DC") || (nuAgrupadorTemp.Substring(0, 2) == "MF") || (nuAgrupadorTemp.Substring(0, 2) == "CX") || (nuAgrupadorTemp.Substring(0, 2) == "CD"))
                nuAgrupadorTemp = nuAgrupadorTemp.Remove(0, 2);

            nuAgrupadorTemp = nuAgrupadorTemp.Replace("C", "");

            // With a dash the last two characters (dash and digit) are dropped; without one only
            // the last character is.
            if (nuAgrupadorTemp.Contains("-"))
            {
                nuAgrupadorTemp = nuAgrupadorTemp.Substring(0, nuAgrupadorTemp.Length - 2);
            }
            else
            {
                nuAgrupadorTemp = nuAgrupadorTemp.Substring(0, nuAgrupadorTemp.Length - 1);
            }

            int numero = 0;
            if (int.TryParse(nuAgrupadorTemp, out numero))
            {
                return numero;
            }
            return 0;
        }
        #endregion
        #region Interfaces

        /// <summary>
        /// Only a TB_DOCUMENTOS argument is acted on. Editar then reloads the document by its code,
        /// replacing the object that was passed in; any other argument is ignored.
        /// </summary>
        public void DefineTab(object parameter)
        {
            if (parameter != null)
            {
                if (parameter is TB_DOCUMENTOS)
                {
                    this.Documento = (TB_DOCUMENTOS)parameter;
                    Editar(this.Documento.CO_SEQ_DOCUMENTO);
                }
            }
        }

        public void DefineTab(IDictionary<string, object> parameters)
        {
        }

        #endregion
    }
}
