/*
 * Backs a WPF search screen for rejected scanned images, where the view binds to its filter
 * properties and runs its commands. Pesquisar checks and cleans the filters, stores them in
 * ImagemRejeitada, and asks the rejected-image service for one page of rows, which fills
 * ListCodImageRejeitada. ExportarExcel reuses that stored filter to fetch up to 1000 rows. It
 * writes them with a filter summary into a styled workbook, sizes the columns through
 * AutoSizeColumns, then saves and opens the file. The per-row commands view, finish, reserve or
 * release an image; viewing and releasing first look the image up in the current results. All
 * feedback to the user goes out as MessageEvent through the event aggregator.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Xml.Linq;
using C1.WPF.Docking;
using C1.WPF.Excel;
using WelvoZo.Corporativo.Controls;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Command;
using WelvoZo.Corporativo.Infrastructure.Constant;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.ServiceClient.AgrupadorService;
using WelvoZo.Corporativo.ServiceClient.DocumentoService;
using WelvoZo.Corporativo.ServiceClient.LoadService;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.ServiceLocation;
using WelvoZo.ProverImagem.Model;
using System.Windows.Media.Imaging;
using WelvoZo.Corporativo.ServiceClient.ProdutoService;
using WelvoZo.Corporativo.ServiceClient.EmpresaService;
using System.Windows.Media;
using System.Runtime.InteropServices;
using WelvoZo.Corporativo.ServiceClient.ImgRejeitadaService;
using WelvoZo.ProverImagem.Model.Pesquisa;
using WelvoZo.Util.Paginacao;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.ImagensRejeitadas
{
    /// <summary>
    /// Exported through MEF as a non-shared part, so each import gets its own instance with its own
    /// filters, paging state and results.
    /// </summary>
    [Export(typeof(ImagensRejeitadasViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ImagensRejeitadasViewModel : CLViewModelBase
    {

        /// <summary>
        /// Construtor
        /// </summary>
        [ImportingConstructor]
        public ImagensRejeitadasViewModel(IProdutoService produtoService, IDocumentoService documentoService,
            IRegionManager regionManager, IEventAggregator eventAggregator
            , IAgrupadorService agrupadorService
            , IImagemRejeitadaService imgRejeitadaService, IEmpresaService empresaService, ILoadService loadService)
        {
            // The services are kept in readonly fields, so they cannot be swapped after
            // construction.
            _eventAggregator = eventAggregator;
            _regionManager = regionManager;
            _produtoService = produtoService;
            _documentoService = documentoService;
            _agrupadorService = agrupadorService;
            _imgRejeitadaService = imgRejeitadaService;
            _empresaService = empresaService;
            _loadService = loadService;

            // Products are copied from the shared TipoDocumentoCache into a new collection, while
            // rejection types and job names come from the service. All three lists are loaded only
            // here, so the choices stay as they were when this instance was created.
            ListProduto = new ObservableCollection<TB_PRODUTO>(WelvoZo.Corporativo.Controls.TipoDocumentoCache.ListProdutos);
            ListaTipoRejeicao = _imgRejeitadaService.ListTipoRejeicao();
            ListaNomeTrabalho = _imgRejeitadaService.ListNomeTrabalho().ToList();

            // Search paging starts at page 1 with 25 rows per page. Pesquisar passes this same
            // object by ref to the service, while ExportarExcel uses its own 1000-row paging
            // object.
            _pgControl.PaginaAtual = 1;
            _pgControl.RegistrosPorPagina = 25;

            // The command properties raise no change notification, so they are built in the
            // constructor, before any binding reads them.
            RegistrarCommands();
        }



        /// <summary>
        /// String filters start empty rather than null, because Pesquisar runs Regex.Replace over
        /// Fila and reads Pacote.Length.
        /// </summary>
        private string _fila = String.Empty;
        private string _metadata = String.Empty;
        private string _nomeTrabalho = String.Empty;
        private string _pacote = String.Empty;
        /// <summary>
        /// Image code read only by ReservarImagem; it arrives through the CoImagem property, not as
        /// a command parameter.
        /// </summary>
        private Decimal _coImagem;
        private ObservableCollection<TB_PRODUTO> _listProduto;
        private TB_PRODUTO _produto;
        private string _stErro;
        private string _complementoOperador;
        private bool _sucessImageDesreservada;
        private readonly IEventAggregator _eventAggregator;
        private readonly IRegionManager _regionManager;
        private readonly IProdutoService _produtoService;
        private readonly IAgrupadorService _agrupadorService;
        private readonly IDocumentoService _documentoService;
        private readonly IImagemRejeitadaService _imgRejeitadaService;
        private readonly IEmpresaService _empresaService;
        private readonly ILoadService _loadService;

        /// <summary>
        /// Filter built by the last Pesquisar run. ExportarExcel reads it back for both its query
        /// and its summary rows, so an export reflects the last search, not what the fields show
        /// now.
        /// </summary>
        private ImagemRejeitada _imagemRejeitada;

        private ObservableCollection<TIPO_REJEICAO> _listaTipoRejeicao;
        /// <summary>
        /// Null means no rejection type is chosen; Pesquisar then leaves TipoRejeicao null.
        /// </summary>
        private TIPO_REJEICAO _tipoRejeicaoSelecionado = null;

        private List<string> _listaNomeTrabalho = new List<string>();
        private string _nomeTrabalhoSelecionado = String.Empty;

        /// <summary>
        /// Both dates must be set together or both left null, or Pesquisar refuses to search.
        /// </summary>
        private DateTime? _dtDe = null;
        private DateTime? _dtAte = null;
        /// <summary>
        /// Tri-state filters: null leaves the condition unset, while true or false passes through
        /// as Revisada and HasMetadata. The export prints them as "Sim", "Não" or blank.
        /// </summary>
        private bool? _revisar = null;
        private bool? _hasMetas = null;

        /// <summary>
        /// Current page of search results. VisualizarImg and DesreservarImg look rows up here by
        /// CO_SEQ_IMAGEM.
        /// </summary>
        ObservableCollection<TB_IMAGEM_REJEITADA> _listCodImageRejeitada;

        private BitmapSource _imagemDoc;
        private bool imgOpen;
        private bool isEnablePagina;

        private PaginacaoControl _pgControl = new PaginacaoControl();
        /// <summary>
        /// Hidden until a search returns at least one row; the shown code never hides it again.
        /// </summary>
        private Visibility _exportarExcelVisibility = Visibility.Hidden;

        private BackgroundWorker thread;
        private string texto;

        public AsyncCommand<string, string> PesquisarCmd { get; set; }
        public AsyncCommand<string, string> ExportarExcelCmd { get; set; }
        public ICommand VisualizarImgCmd { get; set; }
        public ICommand FinalizarImgCmd { get; set; }
        public ICommand ReservarImgCmd { get; set; }
        public ICommand DesreservarImgCmd { get; set; }


        /// <summary>
        /// Registrar Comandos
        /// </summary>
        private void RegistrarCommands()
        {
            // Search and export go through AsyncCommand with a string argument and result. Both
            // methods return only empty or null, so their outcome shows through messages and bound
            // properties.
            this.PesquisarCmd = new AsyncCommand<string, string>(this.Pesquisar);
            this.ExportarExcelCmd = new AsyncCommand<string, string>(this.ExportarExcel);
            // Viewing has a can-execute check; finishing and releasing receive the image code as
            // parameter; reserving takes none and uses CoImagem.
            VisualizarImgCmd = new DelegateCommand<object>(VisualizarImg, CanVisualizarImg);
            FinalizarImgCmd = new DelegateCommand<object>(FinalizarImagem);
            ReservarImgCmd = new DelegateCommand(ReservarImagem);
            DesreservarImgCmd = new DelegateCommand<object>(DesreservarImg);
        }

        #region Campos
        public String Fila
        {
            get { return _fila; }
            set
            {
                _fila = value;
                RaisePropertyChanged(() => this.Fila);
            }
        }

        public String Metadata
        {
            get { return _metadata; }
            set
            {
                _metadata = value;
                RaisePropertyChanged(() => this.Metadata);
            }
        }

        public String NomeTrabalho
        {
            get { return _nomeTrabalho; }
            set
            {
                _nomeTrabalho = value;
                RaisePropertyChanged(() => this.NomeTrabalho);
            }
        }

        public String Pacote
        {
            get { return _pacote; }
            set
            {
                _pacote = value;
                RaisePropertyChanged(() => this.Pacote);
            }
        }

        public decimal CoImagem
        {
            get { return _coImagem; }
            set
            {
                _coImagem = value;

                RaisePropertyChanged(() => this.CoImagem);
            }
        }

        public ObservableCollection<TB_PRODUTO> ListProduto
        {
            get { return _listProduto; }
            set
            {
                _listProduto = value;
                RaisePropertyChanged(() => this.ListProduto);
            }
        }

        public TB_PRODUTO Produto
        {
            get { return _produto; }
            set
            {
                _produto = value;
                RaisePropertyChanged(() => this.Produto);
            }
        }

        public String StErro
        {
            get { return _stErro; }
            set
            {
                _stErro = value;
                RaisePropertyChanged(() => this.StErro);
            }
        }

        public String ComplementoOperador
        {
            get { return _complementoOperador; }
            set
            {
                _complementoOperador = value;
                RaisePropertyChanged(() => this.ComplementoOperador);
            }
        }

        public bool SucessImageDesreservada
        {
            get { return _sucessImageDesreservada; }
            set
            {
                _sucessImageDesreservada = value;
                RaisePropertyChanged(() => this.SucessImageDesreservada);
            }
        }

        /// <summary>
        /// Unlike the other filter properties, this setter raises no change notification.
        /// </summary>
        public ImagemRejeitada ImagemRejeitada
        {
            get { return _imagemRejeitada; }
            set{ _imagemRejeitada = value; }
        }

        public ObservableCollection<TIPO_REJEICAO> ListaTipoRejeicao
        {
            get { return _listaTipoRejeicao; }
            set
            {
                _listaTipoRejeicao = value;
                RaisePropertyChanged(() => this.ListaTipoRejeicao);
            }
        }

        public TIPO_REJEICAO TipoRejeicaoSelecionado
        {
            get { return _tipoRejeicaoSelecionado; }
            set
            {
                _tipoRejeicaoSelecionado = value;
                RaisePropertyChanged(() => this.TipoRejeicaoSelecionado);
            }
        }

        public List<string> ListaNomeTrabalho
        {
            get { return _listaNomeTrabalho; }
            set
            {
                _listaNomeTrabalho = value;
                RaisePropertyChanged(() => this.ListaNomeTrabalho);
            }
        }

        public string NomeTrabalhoSelecionado
        {
            get { return _nomeTrabalhoSelecionado; }
            set
            {
                _nomeTrabalhoSelecionado = value;
                RaisePropertyChanged(() => this.NomeTrabalhoSelecionado);
            }
        }

        /// <summary>
        /// Exposes the same object Pesquisar passes by ref. Assigning a new one replaces the paging
        /// state used by the next search and by the export size check.
        /// </summary>
        public PaginacaoControl PgControl
        {
            get { return _pgControl; }
            set { _pgControl = value; }
        }

        public DateTime? DtDe
        {
            get { return _dtDe; }
            set
            {
                _dtDe = value;
                RaisePropertyChanged(() => this.DtDe);
            }
        }

        public DateTime? DtAte
        {
            get { return _dtAte; }
            set
            {
                _dtAte = value;
                RaisePropertyChanged(() => this.DtAte);
            }
        }

        public bool? Revisar
        {
            get { return _revisar; }
            set
            {
                _revisar = value;
                RaisePropertyChanged(() => this.Revisar);
            }
        }

        public bool? HasMetas
        {
            get { return _hasMetas; }
            set
            {
                _hasMetas = value;
                RaisePropertyChanged(() => this.HasMetas);
            }
        }

        public ObservableCollection<TB_IMAGEM_REJEITADA> ListCodImageRejeitada
        {
            get { return _listCodImageRejeitada; }
            set
            {
                _listCodImageRejeitada = value;
                RaisePropertyChanged(() => this.ListCodImageRejeitada);
            }
        }

        public BitmapSource ImagemDoc
        {
            get { return _imagemDoc; }
            set
            {
                _imagemDoc = value;
                RaisePropertyChanged(() => this.ImagemDoc);
            }
        }

        public bool ImgOpen
        {
            get
            {
                return imgOpen;
            }
            set
            {
                imgOpen = value;
                RaisePropertyChanged(() => this.ImgOpen);
            }
        }

        public bool IsEnablePagina
        {
            get { return isEnablePagina; }
            set
            {
                isEnablePagina = value;
                RaisePropertyChanged(() => this.IsEnablePagina);
            }
        }

        public BackgroundWorker Thread
        {
            get { return thread; }
            set { thread = value; }
        }

        public string Texto
        {
            get { return texto; }
            set
            {
                texto = value;
                RaisePropertyChanged(() => this.Texto);
            }
        }

        public Visibility ExportarExcelVisibility
        {
            get { return _exportarExcelVisibility; }
            set
            {
                _exportarExcelVisibility = value;
                RaisePropertyChanged(() => this.ExportarExcelVisibility);
            }
        }

       
        #endregion

        #region Métodos

        /// <summary>
        /// Pesquisar Imagens Rejeitadas
        /// </summary>
        /// <returns>Texto para Async do Command</returns>
        public String Pesquisar(String o)
        {
            WelvoZo.Corporativo.Controls.EventsArgs.MessageEventArgs args;
            Int32? intFila = null;

            // True when exactly one date is set. Example: DtDe set and DtAte null makes both
            // halves true, so the warning is shown and no search runs.
            if ((DtDe != null || DtAte != null) && (DtDe == null || DtAte == null))
            {
                args = new WelvoZo.Corporativo.Controls.EventsArgs.MessageEventArgs("Quando pesquisar por datas, deve-se informar data inicial e final.", WelvoZo.Corporativo.Controls.Enums.TipoBotao.OK, WelvoZo.Corporativo.Controls.Enums.TipoInformacao.Warning);
                _eventAggregator.GetEvent<MessageEvent>().Publish(args);
                return String.Empty;

            }
            else if (DtDe != null && DtDe > DtAte)
            {
                args = new WelvoZo.Corporativo.Controls.EventsArgs.MessageEventArgs("Data inicial deve ser menor que data final.", WelvoZo.Corporativo.Controls.Enums.TipoBotao.OK, WelvoZo.Corporativo.Controls.Enums.TipoInformacao.Warning);
                _eventAggregator.GetEvent<MessageEvent>().Publish(args);
                return String.Empty;
            }

            // Removes every character except digits and dots and writes the result back, so the
            // view shows the cleaned value. Example: "Fila 12" becomes "12". A dot survives, so
            // "1.2" fails Int32.TryParse and shows the warning, as does a number beyond the Int32
            // range. Empty text leaves intFila null.
            this.Fila = Regex.Replace(Fila, "[^.0-9]", "");

            if (!String.IsNullOrEmpty(Fila))
            {
                Int32 tryParseInt = 0;
                if (Int32.TryParse(Fila, out tryParseInt))
                {
                    intFila = tryParseInt;
                }
                else
                {
                    args = new WelvoZo.Corporativo.Controls.EventsArgs.MessageEventArgs("Número de fila inválido.", WelvoZo.Corporativo.Controls.Enums.TipoBotao.OK, WelvoZo.Corporativo.Controls.Enums.TipoInformacao.Warning);
                    _eventAggregator.GetEvent<MessageEvent>().Publish(args);
                    return String.Empty;
                }
            }

            // Builds the new filter, which replaces the stored one only once all input is valid.
            // Proxima is always false. The free-text NomeTrabalho
            // goes into DsErro, while the selected job name fills DsNomeTrabalho. A rejection type
            // whose id is 0 or less is sent as null.
            ImagemRejeitada filtro = new ImagemRejeitada
            {
                CoFila = intFila,
                Proxima = false,
                Revisada = Revisar,
                DsErro = NomeTrabalho,
                HasMetadata = HasMetas,
                DtCadastroFinal = DtAte,
                DtCadastroInicial = DtDe,
                ValorMetadata = Metadata,
                DsNomeTrabalho = NomeTrabalhoSelecionado,
                TipoRejeicao = (TipoRejeicaoSelecionado != null && TipoRejeicaoSelecionado.CO_SEQ_TIPO_REJEICAO > 0) ? (short?)TipoRejeicaoSelecionado.CO_SEQ_TIPO_REJEICAO : null
            };

            // Package text is optional. When it has a dash second from last, the dash and final
            // character are cut before parsing. Example: "123456-7" drops "-7", leaving "123456",
            // which parses to NuPacote 123456.
            if (!String.IsNullOrEmpty(this.Pacote))
            {
                if (this.Pacote.Length > 2)
                {
                    if (this.Pacote.Substring(this.Pacote.Length - 2, 1) == "-")
                    {
                        this.Pacote = this.Pacote.Remove(this.Pacote.Length - 2, 2);
                    }
                }

                // After the cut, non-digit, non-dot characters are removed and the text is written
                // back. Text with no digits becomes empty and fails Int64.TryParse, which shows
                // the warning.
                this.Pacote = Regex.Replace(this.Pacote, "[^.0-9]", "");

                Int64 tryParseInt = 0;
                if (Int64.TryParse(this.Pacote, out tryParseInt))
                {
                    filtro.NuPacote = tryParseInt;
                }
                else
                {
                    args = new WelvoZo.Corporativo.Controls.EventsArgs.MessageEventArgs("Número do pacote inválido.", WelvoZo.Corporativo.Controls.Enums.TipoBotao.OK, WelvoZo.Corporativo.Controls.Enums.TipoInformacao.Warning);
                    _eventAggregator.GetEvent<MessageEvent>().Publish(args);
                    return String.Empty;
                }
            }

            // With no product selected, CoProduto is left at its default in the new filter.
            if (this.Produto != null)
            {
                filtro.CoProduto = this.Produto.CO_SEQ_PRODUTO;
            }

            // The service returns one page according to _pgControl. The object is passed by ref,
            // so the service may update or replace the paging state that ExportarExcel later
            // checks.
            this.ImagemRejeitada = filtro;
            this.ListCodImageRejeitada = _imgRejeitadaService.FiltrarImagemRejeitada(this.ImagemRejeitada, ref _pgControl);

            // Any row reveals the export button. An empty result still replaces the list, so the
            // grid clears, and a warning is shown.
            if (this.ListCodImageRejeitada.Count > 0)
            {
                ExportarExcelVisibility = Visibility.Visible;
            }
            else
            {
                args = new WelvoZo.Corporativo.Controls.EventsArgs.MessageEventArgs("Registros não encontrados!", WelvoZo.Corporativo.Controls.Enums.TipoBotao.OK, WelvoZo.Corporativo.Controls.Enums.TipoInformacao.Warning);
                _eventAggregator.GetEvent<MessageEvent>().Publish(args);
            }

            return String.Empty;

        }

        public String ExportarExcel(string arg)
        {
            // A separate paging object asks for up to 1000 rows from page 1 in one call, leaving
            // the grid's page position untouched.
            PaginacaoControl pgControl = new PaginacaoControl();
            pgControl.PaginaAtual = 1;
            pgControl.RegistrosPorPagina = 1000;

            // Checks the total held in _pgControl after the last search. Example: 1500 is over
            // 1000, so a warning is shown and nothing is exported; exactly 1000 passes and fits in
            // the single page.
            if (this._pgControl.TotalRegistros > pgControl.RegistrosPorPagina)
            {
                _eventAggregator.GetEvent<MessageEvent>().Publish(new WelvoZo.Corporativo.Controls.EventsArgs.MessageEventArgs("Quantidade de registros excedida para a exportação do Excel! Utilize os filtros à cima para refinar sua pesquisar.", WelvoZo.Corporativo.Controls.Enums.TipoBotao.OK, WelvoZo.Corporativo.Controls.Enums.TipoInformacao.Warning));
                return null;
            }

            // Uses the filter stored by the last Pesquisar, not the fields currently on screen.
            var dados = _imgRejeitadaService.FiltrarImagemRejeitada(this.ImagemRejeitada, ref pgControl);

            if (dados.Count > 0)
            {
                // rowNo tracks the sheet row being written. It is 0 here, so it also picks the
                // first sheet below.
                int rowNo = 0; // first row index;

                // create a new workbook
                C1.WPF.Excel.C1XLBook book1 = new C1.WPF.Excel.C1XLBook();

                // predefined styles
                var headerStyle = new XLStyle(book1);
                // headerStyle marks the title, column headers and total. infosStyle marks the
                // filter summary and every even-numbered data row.
                headerStyle.BackColor = System.Windows.Media.Color.FromRgb(0, 0, 128);
                headerStyle.ForeColor = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("White");

                var infosStyle = new XLStyle(book1);
                infosStyle.BackColor = System.Windows.Media.Color.FromRgb(173, 216, 230);
                infosStyle.ForeColor = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("Black");


                // Row 0 holds the title; row 1 stays blank.
                C1.WPF.Excel.XLSheet sheet = book1.Sheets[rowNo];
                sheet[rowNo, 0].Value = "Dados Exportados - Imagens Rejeitadas";
                sheet[rowNo, 0].Style = headerStyle;

                // Rows 2 to 4 summarise the stored filters, one label per cell. An unset filter
                // prints its label with a blank value.
                rowNo = 2;
                sheet[rowNo, 0].Style = infosStyle;
                sheet[rowNo, 0].Value = String.Format("Data Cadastro: {0} até {1}", (ImagemRejeitada.DtCadastroInicial.HasValue) ? ImagemRejeitada.DtCadastroInicial.Value.ToString("dd/MM/yyyy") : String.Empty, (ImagemRejeitada.DtCadastroFinal.HasValue) ? ImagemRejeitada.DtCadastroFinal.Value.ToString("dd/MM/yyyy") : String.Empty);
                sheet[rowNo, 1].Style = infosStyle;
                // NuPacote must be above zero to print, so an unset package shows blank.
                sheet[rowNo, 1].Value = String.Format("Pacote: {0}", (ImagemRejeitada.NuPacote > 0) ? ImagemRejeitada.NuPacote.ToString() : String.Empty);
                sheet[rowNo, 2].Style = infosStyle;
                sheet[rowNo, 2].Value = String.Format("Fila: {0}", ImagemRejeitada.CoFila);
                sheet[rowNo, 3].Style = infosStyle;
                sheet[rowNo, 3].Value = String.Format("Nome do Trabalho: {0}", ImagemRejeitada.DsNomeTrabalho);

                rowNo++;
                sheet[rowNo, 0].Style = infosStyle;
                // Nested conditional: null prints blank, true prints "Sim", false prints "Não".
                sheet[rowNo, 0].Value = String.Format("Imagem Processada: {0}", (ImagemRejeitada.Revisada.HasValue) ? (ImagemRejeitada.Revisada.Value) ? "Sim" : "Não" : String.Empty);
                sheet[rowNo, 1].Style = infosStyle;
                // Names are looked up by the stored codes in the product and rejection-type lists
                // loaded at construction.
                sheet[rowNo, 1].Value = String.Format("Produto: {0}", (ImagemRejeitada.CoProduto > 0) ? ListProduto.FirstOrDefault(x => x.CO_SEQ_PRODUTO.Equals(ImagemRejeitada.CoProduto)).NO_PRODUTO : String.Empty);
                sheet[rowNo, 2].Style = infosStyle;
                sheet[rowNo, 2].Value = String.Format("Tipo Rejeição: {0}", (ImagemRejeitada.TipoRejeicao != null) ? ListaTipoRejeicao.FirstOrDefault(x => x.CO_SEQ_TIPO_REJEICAO.Equals(ImagemRejeitada.TipoRejeicao)).DS_REJEICAO : String.Empty);

                rowNo++;
                sheet[rowNo, 0].Style = infosStyle;
                sheet[rowNo, 0].Value = String.Format("Poussi Metadata: {0}", (ImagemRejeitada.HasMetadata.HasValue) ? (ImagemRejeitada.HasMetadata.Value) ? "Sim" : "Não" : String.Empty);
                sheet[rowNo, 1].Style = infosStyle;
                sheet[rowNo, 1].Value = String.Format("Valor Metadata: {0}", ImagemRejeitada.ValorMetadata);

                // Column headers sit at row 6, leaving row 5 blank, so data starts at row 7.
                rowNo = 6;
                sheet[rowNo, 0].Value = "Código"; sheet[rowNo, 0].Style = headerStyle;
                sheet[rowNo, 1].Value = "Pacote"; sheet[rowNo, 1].Style = headerStyle;
                sheet[rowNo, 2].Value = "Fila"; sheet[rowNo, 2].Style = headerStyle;
                sheet[rowNo, 3].Value = "Produto"; sheet[rowNo, 3].Style = headerStyle;
                sheet[rowNo, 4].Value = "Usuário Cadastro"; sheet[rowNo, 4].Style = headerStyle;
                sheet[rowNo, 5].Value = "Responsável"; sheet[rowNo, 5].Style = headerStyle;
                sheet[rowNo, 6].Value = "Data Cadastro"; sheet[rowNo, 6].Style = headerStyle;
                sheet[rowNo, 7].Value = "Data Revisão"; sheet[rowNo, 7].Style = headerStyle;
                sheet[rowNo, 8].Value = "Trabalho"; sheet[rowNo, 8].Style = headerStyle;
                sheet[rowNo, 9].Value = "Tipo Rejeição"; sheet[rowNo, 9].Style = headerStyle;
                sheet[rowNo, 10].Value = "Erro"; sheet[rowNo, 10].Style = headerStyle;

                // One sheet row per record. Missing nullable codes and missing related views
                // become empty strings, and dates use dd/MM/yyyy HH:mm:ss.
                foreach (TB_IMAGEM_REJEITADA img in dados)
                {
                    rowNo++;

                    sheet[rowNo, 0].Value = img.CO_SEQ_IMAGEM.ToString();
                    sheet[rowNo, 1].Value = (img.CO_PACOTE.HasValue) ? img.CO_PACOTE.Value.ToString() : String.Empty;
                    sheet[rowNo, 2].Value = (img.CO_FILA.HasValue) ? img.CO_FILA.Value.ToString() : String.Empty;
                    sheet[rowNo, 3].Value = (img.VW_PRODUTO != null) ? img.VW_PRODUTO.NO_PRODUTO : String.Empty;
                    sheet[rowNo, 4].Value = (img.VW_USUARIO_CADASTRO != null) ? img.VW_USUARIO_CADASTRO.DS_NOME : String.Empty;
                    sheet[rowNo, 5].Value = (img.VW_USUARIO_REVISOR != null) ? img.VW_USUARIO_REVISOR.DS_NOME : String.Empty;
                    sheet[rowNo, 6].Value = img.DT_CADASTRO.ToString("dd/MM/yyyy HH:mm:ss");
                    sheet[rowNo, 7].Value = (img.DT_REVISAO.HasValue) ? img.DT_REVISAO.Value.ToString("dd/MM/yyyy HH:mm:ss") : String.Empty;
                    sheet[rowNo, 8].Value = img.DS_TRABALHO;
                    sheet[rowNo, 9].Value = (img.TIPO_REJEICAO != null) ? img.TIPO_REJEICAO.DS_REJEICAO : String.Empty;
                    sheet[rowNo, 10].Value = img.DS_ERRO;

                    // Shading follows the sheet row index, not the record count. Data starts at
                    // row 7, so rows 8, 10, 12 and so on, meaning the second, fourth and later
                    // even records, get infosStyle.
                    if (rowNo % 2 == 0)
                    {
                        sheet[rowNo, 0].Style = infosStyle;
                        sheet[rowNo, 1].Style = infosStyle;
                        sheet[rowNo, 2].Style = infosStyle;
                        sheet[rowNo, 3].Style = infosStyle;
                        sheet[rowNo, 4].Style = infosStyle;
                        sheet[rowNo, 5].Style = infosStyle;
                        sheet[rowNo, 6].Style = infosStyle;
                        sheet[rowNo, 7].Style = infosStyle;
                        sheet[rowNo, 8].Style = infosStyle;
                        sheet[rowNo, 9].Style = infosStyle;
                        sheet[rowNo, 10].Style = infosStyle;
                    }
                }

                // Leaves one blank row, then writes the total under column 5. Example: 3 records
                // fill rows 7 to 9, so row 11 reads "Total: 3".
                rowNo++;
                rowNo++;

                sheet[rowNo, 5].Value = String.Format("Total: {0}", dados.Count);
                sheet[rowNo, 5].Style = headerStyle;

                // Sizing runs after every cell is written, because it measures the final contents.
                AutoSizeColumns(sheet, book1);

                try
                {
                    // A new GUID per export gives each save a fresh file name in the current
                    // working directory, so earlier exports are not overwritten.
                    String guid = Guid.NewGuid().ToString();

                    // save
                    book1.Save(Directory.GetCurrentDirectory() + "\\relatorioimagensrejeitadas" + guid + ".xlsx");
                    // Process.Start on the path opens the file with whatever the system associates
                    // with .xlsx.
                    Process.Start(Directory.GetCurrentDirectory() + "\\relatorioimagensrejeitadas" + guid + ".xlsx");
                }
                catch (Exception)
                {
                    // Any exception from saving or opening lands here and only shows a warning. If
                    // only opening failed, the file is already saved.
                    _eventAggregator.GetEvent<MessageEvent>().Publish(new WelvoZo.Corporativo.Controls.EventsArgs.MessageEventArgs("Não foi possível exportar o documento. Verifique se o arquivo \"relatorioimagensrejeitadas.xlsx\" já se encontra aberto.", WelvoZo.Corporativo.Controls.Enums.TipoBotao.OK, WelvoZo.Corporativo.Controls.Enums.TipoInformacao.Warning));
                }
            }
            else
            {
                // Reached when the 1000-row fetch returns nothing.
                _eventAggregator.GetEvent<MessageEvent>().Publish(new WelvoZo.Corporativo.Controls.EventsArgs.MessageEventArgs("Registros não encontrados!", WelvoZo.Corporativo.Controls.Enums.TipoBotao.OK, WelvoZo.Corporativo.Controls.Enums.TipoInformacao.Warning));
            }

            // Always null; the outcome is shown through messages alone.
            return null;
        }

        /// <summary>
        /// Size Column Widths to Cell Contents
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="c1XLBook1"></param>
        private void AutoSizeColumns(XLSheet sheet, C1XLBook c1XLBook1)
        {
            // A Graphics for window handle zero measures text against the screen, giving pixel
            // widths that PixelsToTwips converts below.
            using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero))
            {
                for (int i = 0; i < sheet.Columns.Count; i++)
                {
                    // -1 marks a column with no non-null cell, and such columns keep their width.
                    int size = -1;
                    for (int j = 0; j < sheet.Rows.Count; j++)
                    {
                        object value = sheet[j, i].Value;
                        if (value != null)
                        {
                            string strval = value.ToString();
                            XLStyle style = sheet[j, i].Style;
                            // A formattable value whose style has a number format is measured as
                            // formatted text, using the Excel format converted to a .NET format
                            // string in the current culture.
                            if (style != null && style.Format.Length > 0 && value is IFormattable)
                            {
                                // convert Excel number format to .NET format
                                string fmt = XLStyle.FormatXLToDotNet(style.Format);
                                strval = ((IFormattable)value).ToString(fmt, System.Globalization.CultureInfo.CurrentCulture);
                            }
                            // Uses the book's default font unless the cell style sets one.
                            XLFont font = c1XLBook1.DefaultFont;
                            if (style != null && style.Font != null)
                                font = style.Font;
                            // "XX" adds about two characters of margin, and Size.Ceiling rounds
                            // up. Example: a measured width of 118.4 pixels becomes 119.
                            System.Drawing.Size sz;
                            using (Font measureFont = new Font(font.FontName, font.FontSize))
                            {
                                sz = System.Drawing.Size.Ceiling(graphics.MeasureString(strval + "XX", measureFont));
                            }
                            if (sz.Width > size)
                                size = sz.Width;
                        }
                    }
                    if (size > -1)
                    {
                        // The widest cell in the column sets the width, converted from pixels to
                        // twips.
                        sheet.Columns[i].Width = C1XLBook.PixelsToTwips(size);
                    }
                }
            }
        }


        /// <summary>
        /// Método Finalizar Imagem.
        /// </summary>
        /// <param name="obj"></param>
        private void FinalizarImagem(object obj)
        {
            // The parameter is converted to Int32, and the current user's code is cast to int.
            // StErro and ComplementoOperador are sent as they stand. The success message follows
            // only if this call returns without throwing.
            _imgRejeitadaService.ProcessarImagem(Convert.ToInt32(obj), (int)UsuarioWPF.GetUser().CodUsuario, this.StErro, ComplementoOperador);

            WelvoZo.Corporativo.Controls.EventsArgs.MessageEventArgs args = new WelvoZo.Corporativo.Controls.EventsArgs.MessageEventArgs("Imagem finalizada com sucesso!", WelvoZo.Corporativo.Controls.Enums.TipoBotao.OK, WelvoZo.Corporativo.Controls.Enums.TipoInformacao.Success);
            _eventAggregator.GetEvent<MessageEvent>().Publish(args);
        }

        /// <summary>
        /// Método que gerencia a tela de visualização de imagem
        /// </summary>
        /// <param name="codigo">Código da Imagem</param>
        public void VisualizarImg(object codigo)
        {
            // codigo must match a row in the current results page; First throws
            // InvalidOperationException otherwise.
            TB_IMAGEM_REJEITADA img_rejeitada = ListCodImageRejeitada.First(img => img.CO_SEQ_IMAGEM == Convert.ToInt64(codigo));
            // Blocks only an image that is not yet revised and has a reviewer other than the
            // current user. Revised images, and ones with no reviewer or the current user as
            // reviewer, open normally.
            if (!img_rejeitada.DT_REVISAO.HasValue && img_rejeitada.CO_USUARIO_REVISOR != null && img_rejeitada.CO_USUARIO_REVISOR != UsuarioWPF.GetUser().CodUsuario)
            {
                MsgImgRevisada("Esta imagem já está sendo revisada por outra pessoa. Por favor escolha outra.");
                return;

            }

            // Opens a new tab through AdicionarTabEvent. The grid row itself travels as
            // TransferObject, so the image view receives the same object the grid shows.
            TabEventArgs ta = new TabEventArgs
            {
                Header = "Visualizar Imagem Digitalizada",
                TransferObject = img_rejeitada,
                ViewType = typeof(ImageDigitalizadaView)

            };
            _eventAggregator.GetEvent<AdicionarTabEvent>().Publish(ta);
        }

        /// <summary>
        /// Shared helper that publishes msg as an OK-only warning.
        /// </summary>
        public void MsgImgRevisada(string msg)
        {
            WelvoZo.Corporativo.Controls.EventsArgs.MessageEventArgs args = new WelvoZo.Corporativo.Controls.EventsArgs.MessageEventArgs(msg, WelvoZo.Corporativo.Controls.Enums.TipoBotao.OK, WelvoZo.Corporativo.Controls.Enums.TipoInformacao.Warning);
            _eventAggregator.GetEvent<MessageEvent>().Publish(args);
        }

        /// <summary>
        /// Método que habilita o comando de visualização da imagem.
        /// </summary>
        /// <param name="o">objeto.</param>
        /// <returns>Verdadeiro ou false.</returns>
        public bool CanVisualizarImg(object o)
        {
            // Always true, so the view command is never disabled.
            return true;
        }

        /// <summary>
        /// Método Reservar Imagem.
        /// </summary>
        public void ReservarImagem()
        {
            // Reserves the image in CoImagem for the current user; the cast to long drops any
            // fractional part. No message is published either way.
            _imgRejeitadaService.ReserveRejectImage((long)this.CoImagem, (int)UsuarioWPF.GetUser().CodUsuario);
        }

        /// <summary>
        /// Método Desreservar Imagem
        /// </summary>
        /// <param name="codigo"></param>
        public void DesreservarImg(object codigo)
        {
            // Release runs only for an image in the current results, and counts as success only
            // when the service returns true.
            if (ListCodImageRejeitada.Any(img => img.CO_SEQ_IMAGEM == Convert.ToInt64(codigo)))
            {
                if (_imgRejeitadaService.DesreservarImagem(Convert.ToInt64(codigo)))
                {
                    // Only ever set to true in this class.
                    SucessImageDesreservada = true;

                    WelvoZo.Corporativo.Controls.EventsArgs.MessageEventArgs args = new WelvoZo.Corporativo.Controls.EventsArgs.MessageEventArgs("A reserva da imagem foi cancelada com sucesso.", WelvoZo.Corporativo.Controls.Enums.TipoBotao.OK, WelvoZo.Corporativo.Controls.Enums.TipoInformacao.Success);
                    _eventAggregator.GetEvent<MessageEvent>().Publish(args);
                    return;
                }
            }

            // Shared error message for an image not in the results and for a false return from the
            // service.
            WelvoZo.Corporativo.Controls.EventsArgs.MessageEventArgs args2 = new WelvoZo.Corporativo.Controls.EventsArgs.MessageEventArgs("Problema para cancelar a reserva da imagem.", WelvoZo.Corporativo.Controls.Enums.TipoBotao.OK, WelvoZo.Corporativo.Controls.Enums.TipoInformacao.Error);
            _eventAggregator.GetEvent<MessageEvent>().Publish(args2);
        }

        #endregion
    }
}
