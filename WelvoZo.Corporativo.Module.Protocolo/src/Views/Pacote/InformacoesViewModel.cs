/*
 * Backs the information panel for editing a package grouping (Agrupador) in a WPF Prism view,
 * exported through MEF as a new instance for each import. The constructor loads products, document
 * types, group types and the read-only meta id lists from the injected services, and wires the
 * commands that bindings invoke. Most properties just store a value and raise PropertyChanged. The
 * ones with side effects are Grupo and Produto. Grupo resets Produto, rebuilds
 * MetadatasRelacionamento, swaps the parent's Envelopes tab through ControlarLacre and moves the
 * main grid fields. Produto can write its id into the current Agrupador. ParentViewModel and
 * Agrupador come from EditarAgrupadorViewModelBase and must be set before Grupo is given a real
 * group.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Configuration;
using System.Linq;
using System.Linq.Expressions;
using System.Printing;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using BarcodeLib;
using C1.WPF.Pdf;
using C1.WPF.Pdf.Printing;
using C1.WPF.Utilities;
using WelvoZo.Corporativo.Controls;
using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Command;
using WelvoZo.Corporativo.Infrastructure.Tabs;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.Infrastructure.VO;
using WelvoZo.Corporativo.Module.Protocolo.Base;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Common;
using WelvoZo.Corporativo.ServiceClient.AgrupadorService;
using WelvoZo.Corporativo.ServiceClient.EmpresaService;
using WelvoZo.Corporativo.ServiceClient.MailService;
using WelvoZo.Corporativo.ServiceClient.ProdutoService;
using WelvoZo.Library.Exceptions;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;

using EnumTipoGrupo = WelvoZo.Corporativo.POCO.Enums.TipoGrupo;
namespace WelvoZo.Corporativo.Module.Protocolo.Views.Pacote
{
    [Export(typeof(InformacoesViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class InformacoesViewModel : EditarAgrupadorViewModelBase
    { 
        #region [ Constantes ]

        /// <summary>
        /// Service dependencies handed in by the importing constructor; they are readonly, so each
        /// instance keeps the ones it was created with.
        /// </summary>
        private readonly IEventAggregator _eventAggregator;
        private readonly IAgrupadorService _agrupadorService;
        private readonly IEmpresaService _empresaService;
        private readonly IProdutoService _produtoService;
        private readonly IMailService _mailService;

        /// <summary>
        /// Backing fields for bound properties; their initializers are what the view shows before
        /// any setter runs, e.g. the pallet text box starts with a gray border and the busy message
        /// starts as "Processando...".
        /// </summary>
        private TB_UNIDADE _unidade;
        private List<string> _nomesProdutos = new List<string>();
        private List<string> _nomesTipoDocumentos = new List<string>();
        /// <summary>
        /// Starts as an empty list, so Agrupadores reads as empty rather than null until something
        /// assigns it.
        /// </summary>
        private List<TB_AGRUPADOR> agrupadores = new List<TB_AGRUPADOR>();
        private string _pdfGerado = string.Empty;
        private ObservableCollection<TB_TIPO_DOCUMENTO> _listaTipoDocumentos = new ObservableCollection<TB_TIPO_DOCUMENTO>();
        private Brush _textBoxPalletBorderBrush = Brushes.Gray;
        /// <summary>
        /// Both microfilm buttons start collapsed and stay so until the matching Visible property
        /// is set.
        /// </summary>
        private Visibility _FinalizarMicrofilmeVisible = Visibility.Collapsed;
        private Visibility _DuplicarMicrofilmeVisible = Visibility.Collapsed;
        /// <summary>
        /// Holds the relationship entries for the current group type; the Grupo setter refills it
        /// through PopularMetadataRelacionamento and swaps in an empty dictionary when no valid
        /// group is chosen.
        /// </summary>
        private Dictionary<string, int> _metadatasRelacionamento = new Dictionary<string, int>();
        /// <summary>
        /// These three lists are filled once in the constructor from the agrupador service, so
        /// changes made on the server after this view model is built are not seen.
        /// </summary>
        private List<short> _idsMetasReadOnlyMicrofilme = new List<short>();
        private List<short> _idsMetasReadOnlyGaveta = new List<short>();
        private List<short> _idsMetasReadOnlyFileira = new List<short>();
        private string _textoBusy = "Processando...";
        private string _qtdeImagensPacote;
        /// <summary>
        /// The package image count starts hidden while the printing controls start visible.
        /// </summary>
        private Visibility _visibilidadeQtdeImagensPacote = Visibility.Collapsed;
        private Visibility _visibilidadeImpressao = Visibility.Visible;
        // No duplication is running until DuplicarMicrofilmeCmd starts one; the view keeps the
        // main window open while this is false.
        private bool _isCompleteDuplicate = true;
        private TA_TIPO_GRUPO grupo;
        private TB_DIMENSAO dimensao;

        #endregion

        #region [ Construtor ]

        /// <summary>
        /// MEF resolves every parameter from the container when it builds the part. Because of the
        /// NonShared policy each import gets its own instance, so the service calls below run once
        /// per view, not once per application.
        /// </summary>
        [ImportingConstructor]
        public InformacoesViewModel(IEventAggregator eventAggregator, IAgrupadorService agrupadorService, IEmpresaService empresaService,
            IProdutoService produtoService, IMailService mailService)
        {
            _eventAggregator = eventAggregator;
            _agrupadorService = agrupadorService;
            _empresaService = empresaService;
            _produtoService = produtoService;
            _mailService = mailService;

            // The async command takes a string parameter, yields a string result and runs
            // GerarAgrupador for it.
            GerarAgrupadorCmd = new AsyncCommand<string, string>(GerarAgrupador);
            CarregarMetadatasCmd = new DelegateCommand<object>(CarregarMetadatas);
            AdicionarMetadatasCmd = new DelegateCommand<object>(AdicionarMetadatas);
            CarregarDimensaoCmd = new DelegateCommand<object>(CarregarDimensao);
            // These lambdas discard the command parameter, so a bound CommandParameter has no
            // effect on the pallet search, batch label printing, term generation or the microfilm
            // finalize and duplicate actions.
            PesquisarPalletCmd = new DelegateCommand<object>(o => PesquisarPallet());
            ImprimirEtiquetasEmLoteCMD = new DelegateCommand<object>(o => ImprimirEtiquetasEmLote());
            GerarTermoAberturaCmd = new DelegateCommand<object>(o => GerarTermoAbertura());
            GerarTermoFechamentoCmd = new DelegateCommand<object>(o => GerarTermoFechamento());
            FinalizarMicrofilmeCmd = new DelegateCommand<object>(o => FinalizarMicrofilme());
            DuplicarMicrofilmeCmd = new DelegateCommand<object>(o => DuplicarMicrofilme());

            // Products are sorted by name before any list is built. Produtos and ListaProduto end
            // up as the same collection instance, so the placeholder inserted below appears in
            // both, while NomesProdutos is copied first and leaves it out. With products "B" and
            // "A", ListaProduto becomes Selecione, A, B and NomesProdutos becomes A, B.
            var produtos = new ObservableCollection<TB_PRODUTO>(_produtoService.ListarProdutos().OrderBy(p => p.NO_PRODUTO));
            Produtos = produtos;
            NomesProdutos = produtos.Select(p => p.NO_PRODUTO).ToList();
            // The first entry is "no product", the one a change of group type falls back to.
            produtos.Insert(0, new TB_PRODUTO { NO_PRODUTO = "Selecione" });
            ListaProduto = produtos;

            // The names list is projected from the collection just loaded and keeps its order, so
            // NomesTipoDocumentos[i] is the description of ListaTipoDocumentos[i] until either
            // property is replaced.
            ListaTipoDocumentos = _produtoService.FiltrarTiposDocumentos(null, null, null, null);
            NomesTipoDocumentos = ListaTipoDocumentos.Select(t => t.DS_TIPO_DOCUMENTO).ToList();
            // Group types come from TipoGrupoCache, the same cache the Grupo setter and
            // ControlarLacre query by id.
            ListaGrupo = new ObservableCollection<TA_TIPO_GRUPO>(TipoGrupoCache.BuscarListaGrupos());
            IdsMetasReadOnlyMicrofilme = _agrupadorService.GetIdsMetasReadOnlyMicrofilme().ToList();
            IdsMetasReadOnlyGaveta = _agrupadorService.GetIdsMetasReadOnlyGaveta().ToList();
            IdsMetasReadOnlyFileira = _agrupadorService.GetIdsMetasReadOnlyFileira().ToList();

            // With this subscription the handler runs for every AgrupadorChanged the base raises
            // while this instance lives.
            AgrupadorChanged += InformacoesViewModel_AgrupadorChanged;
        }

        #endregion

        #region [ Properties ]

        /// <summary>
        /// The properties below share one pattern: assign the backing field, then raise
        /// PropertyChanged through an expression naming the property. There is no equality check,
        /// so assigning the same value still notifies bindings.
        /// </summary>
        private ObservableCollection<TA_TIPO_GRUPO> listaGrupo;
        public ObservableCollection<TA_TIPO_GRUPO> ListaGrupo
        {
            get => listaGrupo;
            set
            {
                listaGrupo = value;
                RaisePropertyChanged(() => ListaGrupo);
            }
        }
        /// <summary>
        /// QtdRow, QtdColumn and the four GrupoPrincipal values hold row and column numbers that
        /// the Grupo setter picks for each group type.
        /// </summary>
        private int _qtdRow;
        public int QtdRow
        {
            get => _qtdRow;
            set
            {
                _qtdRow = value;
                RaisePropertyChanged(() => QtdRow);
            }
        }

        private int _qtdColumn;
        public int QtdColumn
        {
            get => _qtdColumn;
            set
            {
                _qtdColumn = value;
                RaisePropertyChanged(() => QtdColumn);
            }
        }

        private int _rowGrupoPrincipalTxt;
        public int RowGrupoPrincipalTxt
        {
            get => _rowGrupoPrincipalTxt;
            set
            {
                _rowGrupoPrincipalTxt = value;
                RaisePropertyChanged(() => RowGrupoPrincipalTxt);
            }
        }

        private int _columnGrupoPrincipalTxt;
        public int ColumnGrupoPrincipalTxt
        {
            get => _columnGrupoPrincipalTxt;
            set
            {
                _columnGrupoPrincipalTxt = value;
                RaisePropertyChanged(() => ColumnGrupoPrincipalTxt);
            }
        }

        private int _columnGrupoPrincipal;
        public int ColumnGrupoPrincipal
        {
            get => _columnGrupoPrincipal;
            set
            {
                _columnGrupoPrincipal = value;
                RaisePropertyChanged(() => ColumnGrupoPrincipal);
            }
        }

        private int _rowGrupoPrincipal;
        public int RowGrupoPrincipal
        {
            get => _rowGrupoPrincipal;
            set
            {
                _rowGrupoPrincipal = value;
                RaisePropertyChanged(() => RowGrupoPrincipal);
            }
        }

        /// <summary>
        /// Unlike the properties around it, this setter raises no PropertyChanged, so a binding
        /// does not see later assignments unless the event is raised some other way. The same holds
        /// for MicrofilmeFinalizado, IsFinalizingMicrofilme, PdfGerado, TravarGrupoPai,
        /// TravarcbDimensao and IsCompleteDuplicate.
        /// </summary>
        private MicrofilmeVO _microfilmeVO;
        public MicrofilmeVO MicrofilmeVO
        {
            get => _microfilmeVO;
            set => _microfilmeVO = value;
        }

        private bool _isReadOnly;
        public bool IsReadOnly
        {
            get => _isReadOnly;
            set
            {
                _isReadOnly = value;
                RaisePropertyChanged(() => IsReadOnly);
            }
        }

        /// <summary>
        /// Determina se o Microfilme do Pacote atual foi finalizado 
        /// </summary>
        private bool _microfilmeFinalizado;
        public bool MicrofilmeFinalizado
        {
            get => _microfilmeFinalizado;
            set => _microfilmeFinalizado = value;
        }

        /// <summary>
        /// Determina se o processo de Finalização de um Microfilme está em execução. 
        /// </summary>
        private bool _isFinalizingMicrofilme;
        public bool IsFinalizingMicrofilme
        {
            get => _isFinalizingMicrofilme;
            set => _isFinalizingMicrofilme = value;
        }

        internal DelegateCommand<object> AgrupadorSalvoCMD { get; set; }

        private ObservableCollection<TB_PRODUTO> listaProduto;
        public ObservableCollection<TB_PRODUTO> ListaProduto
        {
            get => listaProduto;
            set
            {
                listaProduto = value;
                RaisePropertyChanged(() => ListaProduto);
            }
        }

        private ObservableCollection<TB_DIMENSAO> listaDimensao;
        public ObservableCollection<TB_DIMENSAO> ListaDimensao
        {
            get => listaDimensao;
            set
            {
                listaDimensao = value;
                RaisePropertyChanged(() => ListaDimensao);
            }
        }

        private string usuarioCadastro;
        public string UsuarioCadastro
        {
            get => usuarioCadastro;
            set
            {
                usuarioCadastro = value;
                RaisePropertyChanged(() => UsuarioCadastro);
            }
        }

        private string numeroAgrupadorFormatado;
        public string NumeroAgrupadorFormatado
        {
            get => numeroAgrupadorFormatado;
            set
            {
                numeroAgrupadorFormatado = value;
                RaisePropertyChanged(() => NumeroAgrupadorFormatado);
            }
        }

        private TB_PRODUTO produto;
        public TB_PRODUTO Produto
        {
            get => produto;

            set
            {
                produto = value;

                // With no current Agrupador the selection is stored and announced but written
                // nowhere else.
                if (Agrupador != null)
                {
                    // The product id is copied into the Agrupador just once: when it has no
                    // product yet, the choice has a positive id and no documents are linked
                    // through RL_DOC_GRUPO. Example: CO_PRODUTO null, no documents, product 7
                    // selected gives CO_PRODUTO 7; picking product 9 afterwards leaves 7 because
                    // CO_PRODUTO now has a value. The "Selecione" placeholder is built with only a
                    // name, so its id stays at its default and never passes the check.
                    if (!Agrupador.CO_PRODUTO.HasValue
                        && produto != null && produto.CO_SEQ_PRODUTO > 0
                        && Agrupador.RL_DOC_GRUPO.Count == 0)
                    {
                        Agrupador.CO_PRODUTO = produto.CO_SEQ_PRODUTO;
                    }
                }

                RaisePropertyChanged(() => Produto);
            }
        }

        public TB_UNIDADE Unidade
        {
            get => _unidade;

            set
            {
                _unidade = value;

                RaisePropertyChanged(() => Unidade);
            }
        }

        private string _nomeProduto;
        public string NomeProduto
        {
            get => _nomeProduto;
            set
            {
                _nomeProduto = value;
                RaisePropertyChanged(() => NomeProduto);
            }
        }

        private string _tipoDocumento;
        public string TipoDocumento
        {
            get => _tipoDocumento;
            set
            {
                _tipoDocumento = value;
                RaisePropertyChanged(() => TipoDocumento);
            }
        }

        private string _quantidade;
        public string Quantidade
        {
            get => _quantidade;
            set
            {
                _quantidade = value;
                RaisePropertyChanged(() => Quantidade);
            }
        }

        /// <summary>
        /// NomesProdutos and NomesTipoDocumentos are plain List&lt;string&gt;, so adding to them
        /// raises no notification; bindings refresh when a new list is assigned.
        /// </summary>
        public List<string> NomesProdutos
        {
            get => _nomesProdutos;
            set
            {
                _nomesProdutos = value;
                RaisePropertyChanged(() => NomesProdutos);
            }
        }

        private string grupoPai;

        public string GrupoPai
        {
            get { return grupoPai; }
            set
            {
                grupoPai = value;
                RaisePropertyChanged(() => GrupoPai);
            }
        }

        private string numeroItem;
        public string NumeroItem
        {
            get { return numeroItem; }
            set
            {
                numeroItem = value;
                RaisePropertyChanged(() => NumeroItem);
            }
        }

        private long? numeroAgrupador;
        public long? NumeroAgrupador
        {
            get => numeroAgrupador;
            set
            {
                numeroAgrupador = value;
                RaisePropertyChanged(() => NumeroAgrupador);
            }
        }

        public List<string> NomesTipoDocumentos
        {
            get => _nomesTipoDocumentos;
            set
            {
                _nomesTipoDocumentos = value;
                RaisePropertyChanged(() => NomesTipoDocumentos);
            }
        }

        private ObservableCollection<TB_PRODUTO> _produtos;
        public ObservableCollection<TB_PRODUTO> Produtos
        {
            get => _produtos;
            set
            {
                _produtos = value;
                RaisePropertyChanged(() => Produtos);
            }
        }

        private bool _isBusy;
        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                _isBusy = value;
                RaisePropertyChanged(() => IsBusy);
            }
        }

        private bool _isPrinted;
        public bool IsPrinted
        {
            get => _isPrinted;
            set
            {
                _isPrinted = value;
                RaisePropertyChanged(() => IsPrinted);
            }
        }

        private TB_EMPRESA _empresa;
        public TB_EMPRESA Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChanged(() => Empresa);
            }
        }

        public List<TB_AGRUPADOR> Agrupadores
        {
            get => agrupadores;
            set
            {
                agrupadores = value;
                RaisePropertyChanged(() => Agrupadores);
            }
        }

        /// <summary>
        /// The three PDF documents start null and are not exposed through any property of this
        /// class.
        /// </summary>
        private C1PdfDocument _pdfPacotes;
        private C1PdfDocument _pdfTermoFechamento;
        private C1PdfDocument _pdfTermoAbertura;

        public string PdfGerado
        {
            get => _pdfGerado;
            set
            {
                _pdfGerado = value;
            }
        }

        private string _valorConteudoMetadado;
        public string ValorConteudoMetadado
        {
            get { return _valorConteudoMetadado; }
            set
            {
                _valorConteudoMetadado = value;
                RaisePropertyChanged(() => ValorConteudoMetadado);
            }
        }

        private bool isEnableItem;
        public bool IsEnableItem
        {
            get => isEnableItem;
            set
            {
                isEnableItem = value;
                RaisePropertyChanged(() => IsEnableItem);
            }
        }

        private int selecionada;
        public int Selecionada
        {
            get => selecionada;
            set
            {
                selecionada = value;
                RaisePropertyChanged(() => Selecionada);
            }
        }

        /// <summary>
        /// Replacing MetadatasAgrupador raises PropertyChanged, while adding or removing items
        /// raises the collection's own CollectionChanged instead.
        /// </summary>
        private ObservableCollection<RL_AGRUPADOR_METADATA> _metadatasAgrupador;
        public ObservableCollection<RL_AGRUPADOR_METADATA> MetadatasAgrupador
        {
            get => _metadatasAgrupador;
            set
            {
                _metadatasAgrupador = value;
                RaisePropertyChanged(() => MetadatasAgrupador);
            }
        }

        public ObservableCollection<TB_TIPO_DOCUMENTO> ListaTipoDocumentos
        {
            get => _listaTipoDocumentos;
            set
            {
                _listaTipoDocumentos = value;
                RaisePropertyChanged(() => ListaTipoDocumentos);
            }
        }

        public Brush TextBoxPalletBorderBrush
        {
            get => _textBoxPalletBorderBrush;
            set
            {
                _textBoxPalletBorderBrush = value;
                RaisePropertyChanged(() => TextBoxPalletBorderBrush);
            }
        }

        public Visibility FinalizarMicrofilmeVisible
        {
            get => _FinalizarMicrofilmeVisible;
            set
            {
                _FinalizarMicrofilmeVisible = value;
                RaisePropertyChanged(() => FinalizarMicrofilmeVisible);
            }
        }

        public Visibility DuplicarMicrofilmeVisible
        {
            get => _DuplicarMicrofilmeVisible;
            set
            {
                _DuplicarMicrofilmeVisible = value;
                RaisePropertyChanged(() => DuplicarMicrofilmeVisible);
            }
        }

        /// <summary>
        /// A Dictionary raises no change events, so edits made in place go unseen by bindings;
        /// assigning a new dictionary, as the Grupo setter does, does notify.
        /// </summary>
        public Dictionary<string, int> MetadatasRelacionamento
        {
            get => _metadatasRelacionamento;
            set
            {
                _metadatasRelacionamento = value;
                RaisePropertyChanged(() => MetadatasRelacionamento);
            }
        }

        /// <summary>
        /// Lista de Ids das metas que não podem ser editadas quando o microfilme já estiver finalizado.
        /// </summary>
        public List<short> IdsMetasReadOnlyMicrofilme { get => _idsMetasReadOnlyMicrofilme; set => _idsMetasReadOnlyMicrofilme = value; }

        /// <summary>
        /// Like IdsMetasReadOnlyMicrofilme, these lists come once from GetIdsMetasReadOnlyGaveta
        /// and GetIdsMetasReadOnlyFileira in the constructor.
        /// </summary>
        public List<short> IdsMetasReadOnlyGaveta { get => _idsMetasReadOnlyGaveta; set => _idsMetasReadOnlyGaveta = value; }

        public List<short> IdsMetasReadOnlyFileira { get => _idsMetasReadOnlyFileira; set => _idsMetasReadOnlyFileira = value; }

        #region [Comandos]

        public ICommand PesquisarAgrupadorCmd { get; set; }
        public ICommand CarregarMetadatasCmd { get; set; }
        public ICommand AdicionarMetadatasCmd { get; set; }
        public ICommand PesquisarPalletCmd { get; set; }
        public ICommand CarregarDimensaoCmd { get; set; }
        public ICommand PrintCMD { get; set; }
        public ICommand ImprimirEtiquetasEmLoteCMD { get; set; }
        public ICommand GerarTermoAberturaCmd { get; set; }
        public ICommand GerarTermoFechamentoCmd { get; set; }
        public ICommand FinalizarMicrofilmeCmd { get; set; }
        public ICommand DuplicarMicrofilmeCmd { get; set; }

        public AsyncCommand<string, string> GerarAgrupadorCmd { get; set; }
        private RelayCommand _salvarCmd;
        /// <summary>
        /// Created lazily on first read and cached, so every binding shares one RelayCommand;
        /// CanSaveExecute decides whether it may run and SalvarFake runs when it does.
        /// </summary>
        public RelayCommand SalvarCmd => _salvarCmd ?? (_salvarCmd = new RelayCommand(SalvarFake, CanSaveExecute));

        public string TextoBusy
        {
            get => _textoBusy;
            set
            {
                _textoBusy = value;
                RaisePropertyChanged(() => TextoBusy);
            }
        }

        private Visibility _saveVisible;
        public Visibility SaveVisible
        {
            get => _saveVisible;
            set
            {
                _saveVisible = value;
                RaisePropertyChanged(() => SaveVisible);
            }
        }

        /// <summary>
        /// This is true only when the "EmpresaSolrevia" app setting is present and equals the
        /// logged-in user's unit company. A value in that setting that is not a number makes
        /// short.Parse throw on every read. UsuarioWPF.Unidade must already be set.
        /// </summary>
        public bool IsUserEmpresaSolrevia => !string.IsNullOrEmpty(ConfigurationManager.AppSettings["EmpresaSolrevia"])
            ? UsuarioWPF.Unidade.CO_EMPRESA.Equals(short.Parse(ConfigurationManager.AppSettings["EmpresaSolrevia"]))
            : false;

        #endregion

        #region Produto-Grupo-Dimensao

        private bool _travarGrupoPai;
        public bool TravarGrupoPai
        {
            get => _travarGrupoPai;
            set
            {
                _travarGrupoPai = value;
            }
        }

        private bool _travarcbDimensao;
        public bool TravarcbDimensao
        {
            get => _travarcbDimensao;
            set
            {
                _travarcbDimensao = value;
            }
        }

        #endregion Produto-Grupo-Dimensao

        #region Imagens[Pacote]

        public string QtdeImagensPacote
        {
            get => _qtdeImagensPacote;
            set
            {
                _qtdeImagensPacote = value;
                RaisePropertyChanged(() => QtdeImagensPacote);
            }
        }

        public Visibility VisibilidadeQtdeImagensPacote
        {
            get => _visibilidadeQtdeImagensPacote;
            set
            {
                _visibilidadeQtdeImagensPacote = value;
                RaisePropertyChanged(() => VisibilidadeQtdeImagensPacote);
            }
        }

        #endregion Imagens[Pacote]

        #region [Altura TabControl de Metas]

        private int _maxHeightMetas;
        public int MaxHeightMetas
        {
            get => _maxHeightMetas;
            set
            {
                _maxHeightMetas = value;
                RaisePropertyChanged(() => MaxHeightMetas);
            }
        }

        #endregion [Altura TabControl de Metas]

        #region [Impressão]

        public Visibility VisibilidadeImpressao
        {
            get => _visibilidadeImpressao;
            set
            {
                _visibilidadeImpressao = value;
                RaisePropertyChanged(() => VisibilidadeImpressao);
            }
        }

        #endregion [Impressão]

        #region TGGrupoDados
        /// <summary>
        /// TGGrupoDados starts null rather than empty, so readers must check for null before
        /// enumerating it.
        /// </summary>
        public List<RL_TG_GRUPO_DADOS> TGGrupoDados { get; set; } = null;
        #endregion

        #region [Envelopes/Lacres]

        /// <summary>
        /// Both properties look the tab content up through ParentViewModel on every read, so
        /// reading either with no parent set throws a NullReferenceException.
        /// </summary>
        public MaloteGridView MaloteGridView => ParentViewModel.GetTabContent<MaloteGridView>();

        public MaloteBagGridView MaloteBagGridView => ParentViewModel.GetTabContent<MaloteBagGridView>();

        public bool IsCompleteDuplicate
        {
            get
            {
                return _isCompleteDuplicate;
            }

            set
            {
                _isCompleteDuplicate = value;
            }
        }

        public TA_TIPO_GRUPO Grupo
        {
            get => grupo;
            set
            {
                grupo = value;

                // Any group change first resets Produto to the first entry of ListaProduto, which
                // the constructor made the "Selecione" placeholder, so a previous product choice
                // is dropped. While that placeholder is first it fails the id check in Produto, so
                // this reset writes no product into the Agrupador.
                Produto = ListaProduto.First();

                // A null group, or one whose id is 0 or less, skips all layout and tab work and
                // just clears MetadatasRelacionamento; the Envelopes tab is left as it was.
                if (grupo != null && grupo.CO_SEQ_TIPO_GRUPO > 0)
                {
                    // The letter code is taken from the cached entry for the id, not from the
                    // object that was passed in.
                    PopularMetadataRelacionamento(TipoGrupoCache.BuscarGrupoPeloID(grupo.CO_SEQ_TIPO_GRUPO).DS_LETRA_ETIQ);


                    // The parent's button visibility is touched only when a parent is set, and the
                    // cast needs that parent to be a PesquisarPacoteViewModel.
                    if (ParentViewModel != null)
                    {
                        // The button shows for the "PA" letter code on an Agrupador whose
                        // CO_SEQ_GRUPO is 0; any other letter code, or a non-zero CO_SEQ_GRUPO,
                        // collapses it. Agrupador must not be null here.
                        if (TipoGrupoCache.BuscarGrupoPeloID(grupo.CO_SEQ_TIPO_GRUPO).DS_LETRA_ETIQ.Equals("PA") && Agrupador.CO_SEQ_GRUPO == 0)
                        {
                            ((PesquisarPacoteViewModel)ParentViewModel).VisibilityBtnVinculoMetasPasta = Visibility.Visible;
                        }
                        else
                        {
                            ((PesquisarPacoteViewModel)ParentViewModel).VisibilityBtnVinculoMetasPasta = Visibility.Collapsed;
                        }
                    }
                    
                    // Unlike the block above, this call has no parent check, and ControlarLacre
                    // reads ParentViewModel.Tabs, so choosing a real group needs ParentViewModel
                    // set.
                    ControlarLacre(grupo.CO_SEQ_TIPO_GRUPO);

                    // Each case writes only some layout values and nothing resets them first, so
                    // values from the previous group survive. Example: GAV_MICROFILMADA sets
                    // QtdRow 0 and QtdColumn 2; switching to LACRE then moves the principal fields
                    // to row 1, columns 0 and 2, but keeps QtdRow 0 and QtdColumn 2.
                    switch (grupo.CO_SEQ_TIPO_GRUPO)
                    {
                        case (int)EnumTipoGrupo.GAV_MICROFILMADA:
                            RowGrupoPrincipal = 1;
                            ColumnGrupoPrincipal = 2;

                            RowGrupoPrincipalTxt = 1;
                            ColumnGrupoPrincipalTxt = 3;

                            QtdRow = 0;
                            QtdColumn = 2;

                            break;
                        case (int)EnumTipoGrupo.FILEIRA_MICROFILMADO:
                            RowGrupoPrincipal = 2;
                            ColumnGrupoPrincipal = 2;

                            RowGrupoPrincipalTxt = 2;
                            ColumnGrupoPrincipalTxt = 3;
                            break;
                        case (int)EnumTipoGrupo.LACRE:
                            RowGrupoPrincipal = 1;
                            ColumnGrupoPrincipal = 0;

                            RowGrupoPrincipalTxt = 1;
                            ColumnGrupoPrincipalTxt = 2;
                            break;
                        case (int)EnumTipoGrupo.LOCAL_RUA_IMPORTACAO:
                            RowGrupoPrincipal = 1;
                            ColumnGrupoPrincipal = 2;

                            RowGrupoPrincipalTxt = 1;
                            ColumnGrupoPrincipalTxt = 3;
                            break;
                        // The three history box types share one layout and change just QtdRow and
                        // QtdColumn, to 1 each, leaving the principal field positions as they
                        // were.
                        case (int)EnumTipoGrupo.HISTORICO_CAIXA_TRANSFERENCIA:
                        case (int)EnumTipoGrupo.HISTORICO_CAIXA_VOLANTE:
                        case (int)EnumTipoGrupo.HISTORICO_CAIXA_ARQUIVO:
                            QtdRow = 1;
                            QtdColumn = 1;
                            break;
                        case (int)EnumTipoGrupo.PASTA_IMAGEM_FORMULARIO:
                            RowGrupoPrincipal = 0;
                            ColumnGrupoPrincipal = 1;

                            RowGrupoPrincipalTxt = 0;
                            ColumnGrupoPrincipalTxt = 2;
                            break;
                        // Any other group type changes no layout value.
                        default:
                            break;
                    }
                }
                else
                {
                    MetadatasRelacionamento = new Dictionary<string, int>();
                }

                RaisePropertyChanged(() => Grupo);
            }
        }

        /// <summary>
        /// Generator typed by the agrupador metadata and group data relation types; it is null
        /// until something assigns it.
        /// </summary>
        private RLMetaGenerator<RL_AGRUPADOR_METADATA, RL_TG_GRUPO_DADOS> rlMetaGenerator;

        /// <summary>
        /// Rebuilds the parent's Envelopes tab for the given group type: any existing one is
        /// removed first, then a tab is added for LACRE (malote grid) or LACREBAG (malote bag
        /// grid). Moving from LACRE to another type leaves no Envelopes tab, and choosing LACRE
        /// again creates a new tab and loads its first page.
        /// </summary>
        private void ControlarLacre(int CO_SEQ_TIPO_GRUPO)
        {
            if (ParentViewModel.Tabs.Any(a => a.Title == "Envelopes"))
            {
                ParentViewModel.RemoveTab("Envelopes");
            }
            // The comparison uses the id of the cache entry returned for the argument, with a
            // separate cache lookup for each branch tested.
            if (TipoGrupoCache.BuscarGrupoPeloID(CO_SEQ_TIPO_GRUPO).CO_SEQ_TIPO_GRUPO == (int)EnumTipoGrupo.LACRE)
            {
                // Right after the removal above this check passes; it still guards against a
                // second tab with the same title.
                if (ParentViewModel.Tabs.All(a => a.Title != "Envelopes"))
                {
                    ParentViewModel.AddTab<MaloteGridView, MaloteGridViewModel>("Envelopes", "Envelopes do Lacre");
                    // The new tab's view model is reached through MaloteGridView, which looks the
                    // content up again, and it loads page one; this grid takes its page as the
                    // string "1", while the bag grid below takes the integer 1.
                    MaloteGridView.ViewModel.Paginar("1");
                }
            }
            else if (TipoGrupoCache.BuscarGrupoPeloID(CO_SEQ_TIPO_GRUPO).CO_SEQ_TIPO_GRUPO == (int)EnumTipoGrupo.LACREBAG)
            {
                if (ParentViewModel.Tabs.All(a => a.Title != "Envelopes"))
                {
                    ParentViewModel.AddTab<MaloteBagGridView, MaloteBagGridViewModel>("Envelopes", "Envelopes do Lacre Bag");
                    MaloteBagGridView.ViewModel.Paginar(1);
                }
            }
        }

        #endregion

        /// <summary>
        /// Dimensao only stores and announces the value; unlike Grupo and Produto it changes no
        /// other state.
        /// </summary>
        public TB_DIMENSAO Dimensao
        {
            get => dimensao;
            set
            {
                dimensao = value;


                RaisePropertyChanged(() => Dimensao);
            }
        }

        #endregion
    }
}
