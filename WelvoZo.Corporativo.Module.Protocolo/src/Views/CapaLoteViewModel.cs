/*
 * Backs a WPF tab that searches groupings (TB_AGRUPADOR) through IAgrupadorService, shows them in
 * a paged grid, opens edit or routing tabs for a chosen row, changes a grouping's label unit and
 * prints cover sheets into a PDF. The constructor loads companies, products and group types, and
 * Pesquisar turns the bound filter properties into an Agrupador filter. The results go into
 * ListAgrupadores, whose setter rebuilds the GrupoBind grid rows. Row actions find the grouping by
 * its code in ListAgrupadores and publish tab, message or selection events through the event
 * aggregator. Printing runs GerarPacote, then ReemprimirCapas, then BuildPackage for each page,
 * and these calls share the _currentPdfDoc and _currentPdfWriter fields, so a print must finish
 * before the next one starts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Controls.Event;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using System.Runtime.InteropServices;
using Microsoft.Practices.Prism.Regions;
using WelvoZo.Corporativo.Infrastructure;
using BarcodeLib;
using System.IO;
using ThoughtWorks.QRCode.Codec;
using iTextSharp.text;
using iTextSharp.text.pdf;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Command;
using WelvoZo.Corporativo.Infrastructure.Interfaces;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using System.Windows;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.POCO.Enums;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.ServiceClient.ProdutoService;
using WelvoZo.Corporativo.ServiceClient.TramitacaoService;
using WelvoZo.Corporativo.ServiceClient.EmpresaService;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.ServiceClient.AgrupadorService;
using WelvoZo.Corporativo.Module.Protocolo.Views.Pacote;
using WelvoZo.Corporativo.Module.Protocolo.Views.Tramite;
using WelvoZo.Util.Paginacao;
using Microsoft.Windows.Controls;
using System.ServiceModel;
using TipoGrupoEnum = WelvoZo.Corporativo.POCO.Enums.TipoGrupo;

namespace WelvoZo.Corporativo.Module.Protocolo.Views
{
    /// <summary>
    /// NonShared creation gives each MEF import its own instance, so every tab keeps its own
    /// filters, results and PDF fields.
    /// </summary>
    [Export(typeof(CapaLoteViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class CapaLoteViewModel : CLTabbedViewModelBase, ITabDefinition
    {

        #region Propriedades
        /// <summary>
        /// The single channel for every message, tab and selection event this class publishes.
        /// </summary>
        private readonly IEventAggregator _eventAggregator;
        private readonly IProdutoService _produtoService;
        private readonly ITramitacaoService _tramitacaoService;
        private readonly IEmpresaService _empresaService;
        private readonly IRegionManager regionManager;
        /// <summary>
        /// Page bitmap for the cover being drawn; BuildPackage replaces it on each call and
        /// disposes it in its finally block.
        /// </summary>
        private Bitmap bitMap = null;
        private int _qtdeImagemGeradas = 0;
        private Bitmap[] _imagensParaImprimir = null;
        /// <summary>
        /// A4 at 300 dpi: 210 mm / 25.4 × 300 ≈ 2480 px wide and 297 mm / 25.4 × 300 ≈ 3508 px
        /// high.
        /// </summary>
        private int _a4Width = 2480;
        private int _a4Height = 3508;
        private bool _blnGerouPacotes = false;
        /// <summary>
        /// Paging state passed to the service; it starts at page 1 with 25 rows per page, set in
        /// RegistrarCommands and again in LimparCampos.
        /// </summary>
        private PaginacaoControl _pgControl = new PaginacaoControl();
        private ObservableCollection<TB_EMPRESA> _listaEmpresa = null;
        private IList _grupoBind;
        private bool _cbGrupoPai = false;
        private TB_AGRUPADOR _agrupador = null;
        private bool _isLacre = false;
        /// <summary>
        /// True by default, so a search that finds exactly one grouping opens it for editing on its
        /// own (see the end of Pesquisar).
        /// </summary>
        private bool _carregaEdicao = true;
        private IAgrupadorService _agrupadorService;
        private TB_UNIDADE _unidadeEtiqueta = new TB_UNIDADE();
        private int _qtdeAgrupadoresAbertos;
        private ObservableCollection<TB_AGRUPADOR> _agrupadoresSelecionados = new ObservableCollection<TB_AGRUPADOR>();

        BackgroundWorker threadPdf = new BackgroundWorker();
        /// <summary>
        /// Created by ReemprimirCapas and written by BuildPackage; both fields stay set after the
        /// PDF is closed.
        /// </summary>
        private iTextSharp.text.Document _currentPdfDoc;
        private PdfWriter _currentPdfWriter;
        private string _situacao = String.Empty;
        /// <summary>
        /// Starts as an empty string because the NuAgrupador getter calls ToUpper on it.
        /// </summary>
        private string _nuAgrupador = String.Empty;

        public IEventAggregator EventAggregator { get; set; }
        public ObservableCollection<TB_EMPRESA> ListaEmpresa
        {
            get
            {
                return _listaEmpresa;
            }
            set
            {
                _listaEmpresa = value;
                RaisePropertyChanged(() => ListaEmpresa);
            }
        }
        /// <summary>
        /// Rows for the results grid, each an anonymous object with Agrupador, GrupoPai and
        /// NuMicrofilme; the ListAgrupadores setter builds them.
        /// </summary>
        public IList GrupoBind
        {
            get { return _grupoBind; }
            set
            {
                _grupoBind = value;
                RaisePropertyChanged(() => GrupoBind);
            }
        }
        /// <summary>
        /// When true, Pesquisar also asks the service to load parent groupings, which GrupoPai in
        /// each grid row needs.
        /// </summary>
        public bool CbGrupoPai
        {
            get { return _cbGrupoPai; }
            set
            {
                _cbGrupoPai = value;
                RaisePropertyChanged(() => CbGrupoPai);
            }
        }
        /// <summary>
        /// DefineUnidadeModal runs before the change notice, so UnidadeModal already shows the new
        /// grouping's label unit when the view reacts.
        /// </summary>
        public TB_AGRUPADOR Agrupador
        {
            get { return _agrupador; }
            set
            {
                _agrupador = value;
                DefineUnidadeModal();
                RaisePropertyChanged(() => Agrupador);
            }
        }
        public bool IsLacre
        {
            get { return _isLacre; }
            set
            {
                _isLacre = value;
                RaisePropertyChanged(() => IsLacre);
            }
        }
        /// <summary>
        /// Source list for cover printing (GerarPacote) and label printing (ImprimirAgrupador),
        /// stored in the agrupadores field.
        /// </summary>
        public List<TB_AGRUPADOR> Agrupadores
        {
            get { return agrupadores; }
            set { agrupadores = value; }
        }

        /// <summary>
        /// Copies the grouping's label unit into a new TB_UNIDADE for the unit dialog: the code
        /// comes from CO_UNIDADE_ETIQUETA and the names and company from VW_UNIDADE_ETIQUETA. If
        /// either of them is missing, or Agrupador is null, UnidadeModal keeps its previous value.
        /// </summary>
        private void DefineUnidadeModal()
        {
            if (Agrupador != null)
            {
                if (Agrupador.CO_UNIDADE_ETIQUETA.HasValue && Agrupador.VW_UNIDADE_ETIQUETA != null)
                {
                    UnidadeModal = new TB_UNIDADE()
                    {
                        CO_SEQ_UNIDADE = Agrupador.CO_UNIDADE_ETIQUETA.Value,
                        DS_NOME_UNIDADE = Agrupador.VW_UNIDADE_ETIQUETA.DS_NOME_UNIDADE,
                        DS_NOME_REGISTRO = Agrupador.VW_UNIDADE_ETIQUETA.DS_NOME_REGISTRO,
                        CO_EMPRESA = Agrupador.VW_UNIDADE_ETIQUETA.CO_EMPRESA
                    };
                }
            }
        }

        /// <summary>
        /// The setter raises no change notice, so replacing the instance does not refresh bindings
        /// by itself.
        /// </summary>
        public PaginacaoControl PgControl
        {
            get { return _pgControl; }
            set { _pgControl = value; }
        }

        private string textQuantidadeAtual;
        public string TextQuantidadeAtual
        {
            get { return textQuantidadeAtual; }
            set
            {
                textQuantidadeAtual = value;
                RaisePropertyChanged(() => TextQuantidadeAtual);
            }
        }

        private long quantidadeMaxima;
        public long QuantidadeMaxima
        {
            get { return quantidadeMaxima; }
            set
            {
                quantidadeMaxima = value;
                RaisePropertyChanged(() => QuantidadeMaxima);
            }
        }

        private string _palavraChave;
        public string PalavraChave
        {
            get { return _palavraChave; }
            set
            {
                _palavraChave = value;
                RaisePropertyChanged(() => PalavraChave);
            }
        }

        public bool CarregaEdicao
        {
            get { return _carregaEdicao; }
            set
            {
                _carregaEdicao = value;
                RaisePropertyChanged(() => CarregaEdicao);
            }
        }
        private List<TB_AGRUPADOR> agrupadores;
        public TB_UNIDADE UnidadeEtiqueta
        {
            get
            {
                return _unidadeEtiqueta;
            }
            set
            {
                _unidadeEtiqueta = value;
                RaisePropertyChanged(() => UnidadeEtiqueta);
            }
        }

        public ObservableCollection<TB_AGRUPADOR> AgrupadoresSelecionados
        {
            get
            {
                return _agrupadoresSelecionados;
            }
            set
            {
                _agrupadoresSelecionados = value;
                RaisePropertyChanged(() => AgrupadoresSelecionados);
            }
        }


        private bool _canSelectAgrupador = false;
        public bool CanSelectAgrupador
        {
            get { return _canSelectAgrupador; }
            set
            {
                _canSelectAgrupador = value;
                RaisePropertyChanged(() => CanSelectAgrupador);
            }
        }

        private TB_EMPRESA empresaModal = null;
        private TB_UNIDADE unidadeModal = null;
        private string _quantidade;
        private long? _nuLacre;
        private DateTime? _dtInicial;
        private DateTime? _dtFinal;
        private bool _filtrarPorData;
        private TA_TIPO_GRUPO _tipoGrupo = new TA_TIPO_GRUPO();
        private TB_PRODUTO _produto = new TB_PRODUTO();
        private ObservableCollection<TB_PRODUTO> _listProduto = new ObservableCollection<TB_PRODUTO>();
        private ObservableCollection<TB_AGRUPADOR> _listAgrupador = new ObservableCollection<TB_AGRUPADOR>();
        private ObservableCollection<TA_TIPO_GRUPO> _listTipoGrupo = new ObservableCollection<TA_TIPO_GRUPO>();

        /// <summary>
        /// Read from app settings on every access: a missing or empty value gives 0, and a value
        /// that is not a number in the short range makes short.Parse throw.
        /// </summary>
        public short EmpresaSolrevia
        {
            get
            {
                if (String.IsNullOrEmpty(ConfigurationManager.AppSettings["EmpresaSolrevia"]))
                    return 0;

                return short.Parse(ConfigurationManager.AppSettings["EmpresaSolrevia"]);
            }
        }

        public TB_EMPRESA EmpresaModal
        {
            get
            {
                return empresaModal;
            }
            set
            {
                empresaModal = value;
                RaisePropertyChanged(() => EmpresaModal);
            }
        }
        public TB_UNIDADE UnidadeModal
        {
            get
            {
                return unidadeModal;
            }
            set
            {
                unidadeModal = value;
                RaisePropertyChanged(() => UnidadeModal);
            }
        }

        public string Quantidade
        {
            get
            {
                return _quantidade;
            }
            set
            {
                _quantidade = value;
                RaisePropertyChanged(() => Quantidade);
            }
        }



        /// <summary>
        /// Exposes the int counter as text; setting a value that is not a whole number makes
        /// int.Parse throw.
        /// </summary>
        public string QtdeAgrupadoresAberto
        {
            get { return _qtdeAgrupadoresAbertos.ToString(); }
            set
            {
                _qtdeAgrupadoresAbertos = int.Parse(value);
                RaisePropertyChanged(() => QtdeAgrupadoresAberto);
            }
        }

        public String Situacao
        {
            get
            {
                return _situacao;
            }
            set
            {
                _situacao = value;
                RaisePropertyChanged(() => Situacao);
            }
        }
        /// <summary>
        /// Returns the stored text in upper case, so "lc123" set here reads back as "LC123".
        /// </summary>
        public String NuAgrupador
        {
            get
            {
                return _nuAgrupador.ToUpper();
            }
            set
            {
                _nuAgrupador = value;
                RaisePropertyChanged(() => NuAgrupador);
            }
        }

        /// <summary>
        /// Unlike most properties here, the setter raises no change notice.
        /// </summary>
        public long? NuLacre
        {
            get { return _nuLacre; }
            set
            {
                _nuLacre = value;
            }
        }
        public DateTime? DataInicial {
            get
            {
                return _dtInicial;
            }
            set
            {
                _dtInicial = value;
                RaisePropertyChanged(() => DataInicial);
            }
        }
        public DateTime? DataFinal {
            get 
            {
                return _dtFinal;
            }
            set
            {
                _dtFinal = value;
                RaisePropertyChanged(() => DataFinal);
            }
        }
        public bool FiltrarPorData {
            get 
            {
                return _filtrarPorData;
            }
            set 
            {
                _filtrarPorData = value;
                RaisePropertyChanged(() => FiltrarPorData);
            }
        }

        public TA_TIPO_GRUPO TipoGrupo
        {
            get { return _tipoGrupo; }
            set
            {
                _tipoGrupo = value;
                RaisePropertyChanged(() => TipoGrupo);
            }
        }

        public TB_PRODUTO Produto
        {
            get { return _produto; }
            set { _produto = value; }
        }

        public ObservableCollection<TB_PRODUTO> ListProduto
        {
            get { return _listProduto; }
            set
            {
                _listProduto = value;
                RaisePropertyChanged(() => ListProduto);
            }
        }

        /// <summary>
        /// Setting a list rebuilds GrupoBind first and then announces ListAgrupadores. Setting null
        /// leaves GrupoBind as it was, which is why LimparCampos also clears GrupoBind itself.
        /// </summary>
        public ObservableCollection<TB_AGRUPADOR> ListAgrupadores
        {
            get
            {
                return _listAgrupador;
            }
            set
            {
                _listAgrupador = value;

                // Each row's parent number and microfilm number are worked out once here, so the
                // grid reads plain strings.
                if(_listAgrupador != null)
                    GrupoBind = (from x in value
                                 select new { Agrupador = x, GrupoPai = DefineGrupoPaiFormatado(x), NuMicrofilme = DefineNumeroMicrofilme(x) }).ToList();
                RaisePropertyChanged(() => ListAgrupadores);
            }
        }

        public ObservableCollection<TA_TIPO_GRUPO> ListTipoGrupo
        {
            get { return _listTipoGrupo; }
            set
            {
                _listTipoGrupo = value;
                RaisePropertyChanged(() => ListTipoGrupo);
            }
        }

        /// <summary>
        /// Returns the formatted number of the first parent link that has no removal date and whose
        /// parent's group type has ST_AGRUPADOR set. It returns an empty string when there is no
        /// such link. Pesquisar loads the parent relations only when CbGrupoPai is set.
        /// </summary>
        private string DefineGrupoPaiFormatado(TB_AGRUPADOR agrupador)
        {
            if (agrupador.RL_AGRUPADOR_AGRUPADOR_PAIS.Count > 0)
            {
                var attAgrupadorPai = agrupador.RL_AGRUPADOR_AGRUPADOR_PAIS.Where(a => a.DT_REMOCAO == null && a.TB_AGRUPADOR_PAI.TA_TIPO_GRUPO.ST_AGRUPADOR).FirstOrDefault();

                if (attAgrupadorPai != null)
                    return attAgrupadorPai.TB_AGRUPADOR_PAI.NUMERO_FORMATADO;
            }

            return string.Empty;
        }

        /// <summary>
        /// Only groupings whose type letter is "MF" and which have metadata are checked. The value
        /// is the NU_CONTEUDO of the first metadata whose type description, in upper case, is "NO.
        /// MICROFILME", and the result is empty when that is missing or empty.
        /// </summary>
        private string DefineNumeroMicrofilme(TB_AGRUPADOR agrupador)
        {
            if (agrupador.TA_TIPO_GRUPO.DS_LETRA_ETIQ.Equals("MF") && agrupador.RL_AGRUPADOR_METADATA.Count > 0)
            {
                if (agrupador.RL_AGRUPADOR_METADATA.Any(x => x.ITipoMetadata.DescricaoFinal.ToUpper().Equals("NO. MICROFILME")))
                {
                    var nuMicrofilme = agrupador.RL_AGRUPADOR_METADATA.FirstOrDefault(x => x.ITipoMetadata.DescricaoFinal.ToUpper().Equals("NO. MICROFILME")).NU_CONTEUDO.ToString();

                    if (!String.IsNullOrEmpty(nuMicrofilme))
                        return nuMicrofilme;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Accepts exactly three letters, a dot and three digits, for example "ABC.123"; "AB.123"
        /// and "ABC.1234" fail.
        /// </summary>
        public string QuantidadeValidator { get { return "^[a-zA-Z]{3}\\.[0-9]{3}$"; } }

        public string QuantidadeErroMessage { get { return string.Empty; } }
        #endregion

        /// <summary>
        /// RegistrarCommands runs first so every command exists before the collections below raise
        /// their change notices.
        /// </summary>
        [ImportingConstructor]
        public CapaLoteViewModel(IProdutoService produtoService, IAgrupadorService agrupadorService, ITramitacaoService tramitacaoService, IRegionManager regionManager, IEmpresaService empresaService, IEventAggregator eventAggregator)
        {
            _agrupadorService = agrupadorService;
            _tramitacaoService = tramitacaoService;
            this.regionManager = regionManager;
            _eventAggregator = eventAggregator;
            _empresaService = empresaService;
            _produtoService = produtoService;
            RegistrarCommands();
            // Default range runs from midnight on the 1st of the current month to 23:59:59 today:
            // the next midnight minus one second.
            DataInicial = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            DataFinal = DateTime.Now.Date.AddDays(1).AddSeconds(-1);
            
            
            // These service calls run in the constructor, so a failing service makes the view
            // model's creation fail.
            ListaEmpresa = _empresaService.ListarEmpresa();
            ListProduto = new ObservableCollection<TB_PRODUTO>(Controls.TipoDocumentoCache.ListProdutos);
            // DOCUMENTO and MALOTE types are dropped; comparing after ToUpper makes the match
            // case-insensitive.
            ListTipoGrupo = new ObservableCollection<TA_TIPO_GRUPO>(_agrupadorService.ListarTipoGrupo().Where(p => p.DS_DESCRICAO.ToUpper() != "DOCUMENTO" && p.DS_DESCRICAO.ToUpper() != "MALOTE"));

            //acrescenta opção de selecionar todos os tipos de grupo
            ListTipoGrupo.Insert(0, new TA_TIPO_GRUPO() { CO_SEQ_TIPO_GRUPO = 0, DS_DESCRICAO = "Todos" });

            if (ListTipoGrupo.Count > 0)
                TipoGrupo = ListTipoGrupo.First();
        }

        #region Commands

        public ICommand GerarCmd { get; private set; }

        /// <summary>
        /// The string argument reaches Pesquisar as param; only a null or empty argument lets a
        /// single result open in edit automatically.
        /// </summary>
        public AsyncCommand<string, string> PesquisarCmd { get; set; }

        public ICommand SalvarUnidadeCmd { get; set; }

        public ICommand EditarCmd
        {
            get;
            set;
        }
         
        public ICommand PesquisarTramitesCmd
        {
            get;
            set;
        }

        public ICommand ImprimirAgrupadorCmd
        {
            get;
            set;
        }

        public ICommand LimparCmd
        {
            get;
            set;
        }

        public ICommand AgrupadorSelecionadoCmd
        {
            get;
            set;
        }

        #endregion

        #region XAML

        /// <summary>
        /// Binds each command to its handler and sets the paging defaults used on the first search.
        /// </summary>
        private void RegistrarCommands()
        {
            GerarCmd = new RelayCommand(GerarPacote);
            LimparCmd = new AsyncCommand<string, string>(LimparCampos);
            PesquisarCmd = new AsyncCommand<string, string>(Pesquisar);
            SalvarUnidadeCmd = new DelegateCommand(SalvarUnidade);
            EditarCmd = new DelegateCommand<object>(Editar);
            PesquisarTramitesCmd = new DelegateCommand<string>(PesquisarTramites);
            ImprimirAgrupadorCmd = new DelegateCommand(ImprimirAgrupador);
            AgrupadorSelecionadoCmd = new DelegateCommand<object>(EventAgrupadorSelecionado);
            PgControl.PaginaAtual = 1;
            PgControl.RegistrosPorPagina = 25;
        }

        /// <summary>
        /// Resets status, number, date range, results and paging; type, product, keyword, label
        /// unit, date-filter flag and CbGrupoPai keep their values. The argument is returned
        /// unchanged, as the AsyncCommand signature needs.
        /// </summary>
        private string LimparCampos(string str)
        {
            Situacao = string.Empty;
            NuAgrupador = string.Empty;
            DataInicial = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            DataFinal = DateTime.Now.Date.AddDays(1).AddSeconds(-1);
            ListAgrupadores = null;
            PgControl = new PaginacaoControl();
            PgControl.PaginaAtual = 1;
            PgControl.RegistrosPorPagina = 25;
            GrupoBind = null;

            return str;
        }

        #region Auxiliares

        /// <summary>
        /// Publishes the text as an error message with an OK button for the shell to show.
        /// </summary>
        public void ApresentaMensagemErro(string msg)
        {
            MessageEventArgs eventArgs = new MessageEventArgs(msg, Controls.Enums.TipoBotao.Ok, Controls.Enums.TipoInformacao.Erro);
            _eventAggregator.GetEvent<MessageEvent>().Publish(eventArgs);
        }

        /// <summary>
        /// coGrupo is the grouping code as text; int.Parse throws on other text, and Single throws
        /// unless exactly one loaded row has that code.
        /// </summary>
        private void PesquisarTramites(string coGrupo)
        {

            var item = ListAgrupadores.Single(p => p.CO_SEQ_GRUPO == int.Parse(coGrupo));

            // Users from the EmpresaSolrevia company may open routing history only for Lacre
            // groupings. When the setting is empty, EmpresaSolrevia is 0.
            if (UsuarioWPF.Unidade.CO_EMPRESA.Equals(EmpresaSolrevia) && item.CO_TIPO_GRUPO != (int)TipoGrupoEnum.Lacre)
            {
                _eventAggregator.GetEvent<MessageEvent>().Publish(new MessageEventArgs("Usuário de unidades da CEINP tem permissão de visualização de trâmites apenas de LACRE!", Controls.Enums.TipoBotao.Ok, Controls.Enums.TipoInformacao.Permissao));
                return;
            }

            // Tab header: the formatted number, prefixed with "LACRE: " for Lacre and "LACRE BAG:
            // " for BAG, so a Lacre numbered X shows "LACRE: X".
            var aba = item.NUMERO_FORMATADO;

            if(item.CO_TIPO_GRUPO == (int)TipoGrupoEnum.Lacre)
                aba = string.Format("LACRE: {0}", item.NUMERO_FORMATADO);

            if (item.CO_TIPO_GRUPO == (int)TipoGrupoEnum.BAG)
                aba = string.Format("LACRE BAG: {0}", item.NUMERO_FORMATADO);

            // PesquisarPacoteView receives the grouping code and the sub-view to open first.
            var dicionarioParametros = new Dictionary<string, object>()
                                        {
                                            { "Agrupador", item.CO_SEQ_GRUPO }
                                        };

            // Lacre opens on MaloteGridView, BAG on InformacoesView, and any other type on
            // TramiteView.
            if (item.CO_TIPO_GRUPO == (int)TipoGrupoEnum.Lacre)
                dicionarioParametros.Add("AbaAtiva", typeof(MaloteGridView));
            else if (item.CO_TIPO_GRUPO == (int)TipoGrupoEnum.BAG)
                dicionarioParametros.Add("AbaAtiva", typeof(InformacoesView));
            else
                dicionarioParametros.Add("AbaAtiva", typeof(TramiteView));


            var eventArgs = new TabEventArgs()
            {
                Header = aba,
                TransferObjects = dicionarioParametros,
                ViewType = typeof(PesquisarPacoteView)
            };

            // The tab host subscribed to AdicionarTabEvent builds PesquisarPacoteView with these
            // parameters.
            _eventAggregator.GetEvent<AdicionarTabEvent>().Publish(eventArgs);
        }

        /// <summary>
        /// Same lookup, permission rule and header as PesquisarTramites, but the first sub-view is
        /// chosen for editing; agrupador may be a number or text, since it goes through ToString
        /// before int.Parse.
        /// </summary>
        private void Editar(object agrupador)
        {
            var item = ListAgrupadores.Single(p => p.CO_SEQ_GRUPO == int.Parse(agrupador.ToString()));
            if (UsuarioWPF.Unidade.CO_EMPRESA.Equals(EmpresaSolrevia) && item.CO_TIPO_GRUPO != (int)TipoGrupoEnum.Lacre)
            {
                _eventAggregator.GetEvent<MessageEvent>().Publish(new MessageEventArgs("Usuário de unidades da CEINP tem permissão de edição apenas de LACRE!", Controls.Enums.TipoBotao.Ok, Controls.Enums.TipoInformacao.Permissao));
                return;
            }

            var aba = item.NUMERO_FORMATADO;
            
            if(item.CO_TIPO_GRUPO == (int)TipoGrupoEnum.Lacre)
                aba = string.Format("LACRE: {0}", item.NUMERO_FORMATADO); 
            
            if (item.CO_TIPO_GRUPO == (int)TipoGrupoEnum.BAG)
                aba = string.Format("LACRE BAG: {0}", item.NUMERO_FORMATADO);

            var dicionarioParametros = new Dictionary<string, object>()
                                        {
                                            { "Agrupador", item.CO_SEQ_GRUPO }
                                        };

            // Documento opens on DocumentoGrid, BAG on InformacoesView, and any other type, Lacre
            // included, on GrupoGrid.
            if (item.CO_TIPO_GRUPO == (int)TipoGrupoEnum.Documento)
                dicionarioParametros.Add("AbaAtiva", typeof(DocumentoGrid));
            else if (item.CO_TIPO_GRUPO == (int)TipoGrupoEnum.BAG)
                dicionarioParametros.Add("AbaAtiva", typeof(InformacoesView));
            else
                dicionarioParametros.Add("AbaAtiva", typeof(GrupoGrid));

            var eventArgs = new TabEventArgs()
                                {
                                    Header = aba,
                                    TransferObjects = dicionarioParametros,
                                    ViewType = typeof(PesquisarPacoteView)
                                };

            _eventAggregator.GetEvent<AdicionarTabEvent>().Publish(eventArgs);
        }

        /// <summary>
        /// Prints the cover sheets of the selected packages again: one PDF beside the executable,
        /// opened when it is ready.
        /// </summary>
        private void GerarPacote(object acao)
        {
            // A new GUID names the file, so repeated prints never overwrite each other.
            string caminho = string.Format("{0}/{1}.pdf", Path.GetDirectoryName(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName), System.Guid.NewGuid());
            ReemprimirCapas(Agrupadores, caminho);
            // ReemprimirCapas has closed the file by this point; Process.Start opens it with the
            // program registered for .pdf files.
            System.Diagnostics.Process.Start(caminho);
        }

        /// <summary>
        /// Saves only when the chosen unit has a positive code and differs from the grouping's
        /// current label unit. An inactive unit shows a warning and saves nothing. Agrupador and
        /// EmpresaModal must both be set, as the company name is read after the save.
        /// </summary>
        private void SalvarUnidade()
        {
            if (UnidadeModal != null && UnidadeModal.CO_SEQ_UNIDADE > 0)
            {
                if (!Agrupador.CO_UNIDADE_ETIQUETA.Equals(UnidadeModal.CO_SEQ_UNIDADE))
                {
                    if (UnidadeModal.ST_ATIVA == false)
                    {
                        Microsoft.Windows.Controls.MessageBox.Show("A unidade informada está inativada!", "Documento", MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                    // The code is set before Save so the stored grouping carries it; if Save
                    // throws, the in-memory code stays changed and the view below is not rebuilt.
                    Agrupador.CO_UNIDADE_ETIQUETA = UnidadeModal.CO_SEQ_UNIDADE;

                    _agrupadorService.Save(Agrupador);

                    // Rebuilds the label-unit view locally so the grid shows the new unit without
                    // searching again.
                    Agrupador.VW_UNIDADE_ETIQUETA = new VW_UNIDADE()
                                                        {
                                                            CO_SEQ_UNIDADE = UnidadeModal.CO_SEQ_UNIDADE,
                                                            DS_NOME_UNIDADE = UnidadeModal.DS_NOME_UNIDADE,
                                                            DS_NOME_REGISTRO = UnidadeModal.DS_NOME_REGISTRO,
                                                            CO_EMPRESA = UnidadeModal.CO_EMPRESA,
                                                            DS_NOME_EMPRESA = empresaModal.DS_NOME_EMPRESA
                                                        };

                }

            }
        }

        private string Pesquisar(string param)
        {
            // paginar refers to PgControl itself. The service receives it by ref and may replace
            // it, so the page fields are copied back into PgControl after the call.
            PaginacaoControl paginar = PgControl;

            // Maps the status text to a flag: "Não Processado" gives false, "Processado" alone
            // gives true, anything else gives null and no status filter. The second check excludes
            // "Não Processado" because that text also contains "Processado".
            bool? situacao = null;
            if(!string.IsNullOrEmpty(Situacao))
            {
                if (Situacao.Contains("Não Processado")) situacao = false;
                if (Situacao.Contains("Processado") && !Situacao.Contains("Não Processado")) situacao = true;
            }
            
            // A product with code 0 or no product means every product.
            short? produtoId = null;
            if (Produto != null && Produto.CO_SEQ_PRODUTO > 0)
                produtoId = Produto.CO_SEQ_PRODUTO;
            
            DateTime? dtCriacaoInicio = null;
            DateTime? dtCriacaoFinal = null;
            // The dates apply only with FiltrarPorData set; then both must have values, or .Value
            // throws.
            if (FiltrarPorData) {
                dtCriacaoInicio = DataInicial.Value;
                dtCriacaoFinal = DataFinal.Value;
            }

            //Informa que deverá ser carregada a estrutura de objetos
            ObservableCollection<string> objResult;
            // Include paths for the service to load with each grouping. The metadata type path
            // feeds DefineNumeroMicrofilme, and the parent paths, sent only when CbGrupoPai is
            // set, feed DefineGrupoPaiFormatado.
            if (CbGrupoPai)
            {
                objResult = new ObservableCollection<string>() { 
                                                                    "TA_TIPO_GRUPO", 
                                                                    "VW_PRODUTO.VW_UNIDADE", 
                                                                    "VW_UNIDADE", 
                                                                    "VW_TIPO_DOCUMENTO",
                                                                    "RL_AGRUPADOR_METADATA.VW_TIPO_METADATA",
                                                                    "RL_AGRUPADOR_AGRUPADOR_PAIS.TB_AGRUPADOR_PAI", 
                                                                    "RL_AGRUPADOR_AGRUPADOR_PAIS.TB_AGRUPADOR_PAI.TA_TIPO_GRUPO",
                                                                    "RL_AGRUPADOR_AGRUPADOR_PAIS.TB_AGRUPADOR_PAI.RL_AGRUPADOR_METADATA", 
                                                                    "VW_USUARIO_CADASTRO", 
                                                                    "VW_UNIDADE_ETIQUETA" 
                                                                  };
            }
            else
            {
                objResult = new ObservableCollection<string>() {
                                                                    "TA_TIPO_GRUPO",
                                                                    "VW_PRODUTO.VW_UNIDADE",
                                                                    "VW_UNIDADE",
                                                                    "VW_TIPO_DOCUMENTO",
                                                                    "RL_AGRUPADOR_METADATA.VW_TIPO_METADATA",
                                                                    "VW_USUARIO_CADASTRO",
                                                                    "VW_UNIDADE_ETIQUETA"
                                                               };
            }

            Agrupador filtro = new Agrupador();
            filtro.Metadatas = new List<Metadata>();
            if (TipoGrupo != null && TipoGrupo.CO_SEQ_TIPO_GRUPO > 0)
                filtro.TipoGrupo = (TipoGrupoEnum)TipoGrupo.CO_SEQ_TIPO_GRUPO; 

            if (!string.IsNullOrEmpty(NuAgrupador))
            {
                // A seal (LC) or seal bag (LB) is looked up by its number in metadata 225; any
                // other group by its code.
                if (TipoGrupo != null && (TipoGrupo.CO_SEQ_TIPO_GRUPO == Controls.TipoGrupoCache.BuscarGrupo("LC").CO_SEQ_TIPO_GRUPO
                    || TipoGrupo.CO_SEQ_TIPO_GRUPO == Controls.TipoGrupoCache.BuscarGrupo("LB").CO_SEQ_TIPO_GRUPO))
                {
                    // CapturarNumAgrupador removes type letters and anything after a hyphen, so
                    // "LC00012-3" is searched as 12.
                    filtro.Metadatas.Add(new Metadata() { Codigo = (short)FuncoesEspeciais.LACRE, Valor = CapturarNumAgrupador(NuAgrupador).ToString() });
                }
                else
                    filtro.Codigo = CapturarNumAgrupador(NuAgrupador);
            }

            // Both dates are set together or not at all, since FiltrarPorData fills them as a
            // pair.
            if (dtCriacaoInicio != null && dtCriacaoFinal != null) {
                filtro.DtCriacaoInicio = dtCriacaoInicio;
                filtro.DtCriacaoFinal = dtCriacaoFinal;
            }
            if (produtoId != null)
                filtro.Produto = (new Produto() { Codigo = produtoId });
            if (situacao != null)
                filtro.Processado = situacao;

            // "TCI:" (any case) searches metadata code 1371 after removing the prefix, dots and
            // hyphens, for example "tci:12.345-6" becomes "123456".
            if (!string.IsNullOrEmpty(PalavraChave) && PalavraChave.ToUpper().StartsWith("TCI:"))
            {
                string numero = PalavraChave.ToUpper().Replace("TCI:", "").Replace(".", "").Replace("-", "");
                filtro.Metadatas.Add(new Metadata() { Valor = numero, Codigo = 1371 });
            }
            else if (!string.IsNullOrEmpty(PalavraChave))
            {
                // Any other keyword is sent as a DateTime when it parses under the current
                // culture, otherwise as raw text; no metadata code is set, so the service decides
                // which metadata to compare.
                DateTime date;
                if (DateTime.TryParse(PalavraChave, out date))
                    filtro.Metadatas.Add(new Metadata() { Valor = date });
                else
                    filtro.Metadatas.Add(new Metadata() { Valor = PalavraChave });
            }
            if (UnidadeEtiqueta != null && UnidadeEtiqueta.CO_SEQ_UNIDADE > 0)
                filtro.UnidadeEtiqueta = (int?)UnidadeEtiqueta.CO_SEQ_UNIDADE;

            // For Lacre and BAG the code set above moves into a LACRE metadata entry and Codigo is
            // cleared, so the service matches the number through metadata rather than the grouping
            // code.
            if (filtro.TipoGrupo == TipoGrupoEnum.Lacre || filtro.TipoGrupo == TipoGrupoEnum.BAG)                
            {
                filtro.Metadatas.Add(new Metadata() { Valor = filtro.Codigo, Codigo = (short)FuncoesEspeciais.LACRE });
                filtro.Codigo = null;
            }

            // The service fills the page of results and updates paginar, including the total row
            // count.
            ListAgrupadores = _agrupadorService.Filter(filtro, ref paginar, objResult);

            PgControl.PaginaAtual = paginar.PaginaAtual;
            PgControl.RegistrosPorPagina = paginar.RegistrosPorPagina;
            PgControl.TotalRegistros = paginar.TotalRegistros;

            // An empty first page shows the ERRO_012 message; an empty later page shows nothing.
            if (ListAgrupadores.Count == 0 && PgControl.PaginaAtual == 1)
            {
                MessageEventArgs eventArgs = new MessageEventArgs(Resources.ERRO_012, Controls.Enums.TipoBotao.Ok, Controls.Enums.TipoInformacao.Erro);
                _eventAggregator.GetEvent<MessageEvent>().Publish(eventArgs);
                return string.Empty;
            }

            // A single hit opens its edit tab only when auto-edit is on, the command had no
            // argument and the tab is not in selection mode. BeginInvoke queues this on the UI
            // dispatcher, so it runs on the UI thread after the current work, whichever thread
            // Pesquisar runs on.
            if (ListAgrupadores.Count == 1 && CarregaEdicao && string.IsNullOrEmpty(param) && !CanSelectAgrupador)
            {
                System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    EditarCmd.Execute(ListAgrupadores[0].CO_SEQ_GRUPO);
                }));
            }

            return string.Empty;
        }

        /// <summary>
        /// Turns typed text into a grouping number: it upper-cases, turns each O into 0, removes
        /// every group-type letter code in ListTipoGrupo and cuts from the first hyphen. With a
        /// type letter code "LC", "lc00012-3" gives 12. Text that still is not a number returns 0,
        /// and Pesquisar then searches with that 0. O becomes 0 before the letter codes are
        /// removed, so they are matched against the changed text.
        /// </summary>
        public long CapturarNumAgrupador(String NuAgrupador)
        {
            string numero = NuAgrupador.ToUpper().Replace("O", "0");
            ListTipoGrupo.Where(n => !String.IsNullOrEmpty(n.DS_LETRA_ETIQ)).ToList().ForEach(n => numero = numero.Replace(n.DS_LETRA_ETIQ, String.Empty));

            int indice = numero.IndexOf('-');
            if (numero.Contains("-"))
                numero = numero.Remove(indice, numero.Length - indice);

            long nu = 0;
            if(long.TryParse(numero, out nu))
                return nu;

            return 0;
        }

        /// <summary>
        /// Same cleanup as CapturarNumAgrupador, but it returns the cleaned string without parsing,
        /// so any characters that are not digits stay.
        /// </summary>
        public Object CapturarNumAgrupadorObjeto(String NuAgrupador)
        {
            string numero = NuAgrupador.ToUpper().Replace("O", "0");
            ListTipoGrupo.Where(n => !String.IsNullOrEmpty(n.DS_LETRA_ETIQ)).ToList().ForEach(n => numero = numero.Replace(n.DS_LETRA_ETIQ, String.Empty));

            int indice = numero.IndexOf('-');
            if (numero.Contains("-"))
                numero = numero.Remove(indice, numero.Length - indice);

            return numero;
        }

        /// <summary>
        /// Writes one cover page per package (BuildPackage) into a new PDF at caminhoArquivo.
        /// </summary>
        public void ReemprimirCapas(List<TB_AGRUPADOR> agrupadores, string caminhoArquivo)
        {
            // Zero margins let each page image sit at the page origin and cover the whole A4 page;
            // FileMode.Create overwrites an existing file.
            _currentPdfDoc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 0f, 0f, 0f, 0f);
            _currentPdfWriter = iTextSharp.text.pdf.PdfWriter.GetInstance(_currentPdfDoc, new FileStream(caminhoArquivo, FileMode.Create));
            // One cover page per grouping, in list order.
            foreach (TB_AGRUPADOR agrupador in agrupadores)
                BuildPackage(MontarNumeroPacote(agrupador));
            // The document is closed before the writer so the PDF is finished before the writer
            // and its file stream are released.
            _currentPdfDoc.Close();
            _currentPdfWriter.Close();
            _currentPdfDoc.Dispose();
            _currentPdfWriter.Dispose();
        }

        /// <summary>
        /// Builds "PC" + the sequence padded to 9 digits + "-" + a check digit on the sequence + a
        /// check digit on the sequence with that first digit appended. For example, sequence 123
        /// with digits 4 and 7 gives "PC000000123-47". The number with its digit appended is parsed
        /// as a long, as from a nine-digit sequence on it passes the int range.
        /// </summary>
        private string MontarNumeroPacote(TB_AGRUPADOR agrupador)
        {
            // PadLeft only adds zeros: 123 becomes "000000123", and a code of ten or more digits
            // keeps all of them.
            var coSeqGrupo = agrupador.CO_SEQ_GRUPO.ToString().PadLeft(9, '0');
            var digitoVerificador = DigitoVerificador.CapturarDigito(agrupador.CO_SEQ_GRUPO);
            var digitoGeral = DigitoVerificador.CapturarDigito(long.Parse(agrupador.CO_SEQ_GRUPO.ToString() + digitoVerificador.ToString()));

            return string.Format("PC{0}-{1}{2}", coSeqGrupo, digitoVerificador, digitoGeral);
        }

        /// <summary>
        /// Copies a 2450×1400 px area of the source (350×200 scaled by 7), starting 1330 px down
        /// (190 × 7), into a new bitmap of the same size; the caller owns the result and must
        /// dispose it.
        /// </summary>
        private System.Drawing.Image Get128Image(System.Drawing.Image imgFull)
        {
            float divisor = 7;
            Bitmap bmpFull = new Bitmap((int)(350 * divisor), (int)(200 * divisor));
            Graphics gImgAssin = Graphics.FromImage(bmpFull);

            gImgAssin.DrawImage(imgFull,
                new System.Drawing.Rectangle(0, 0, (int)(350 * divisor), (int)(200 * divisor)),
                    0,
                    (int)(190 * divisor),
                    (int)(350 * divisor),
                    (int)(200 * divisor),
                    GraphicsUnit.Pixel);
            gImgAssin.Dispose();

            return bmpFull;

        }

        /// <summary>
        /// Encodes the ID as a 700×350 px Code 128 barcode, centred, with no printed text under the
        /// bars.
        /// </summary>
        private System.Drawing.Bitmap GetCode128(string packageID)
        {
            int w = 700;
            int h = 350;

            BarcodeLib.AlignmentPositions align = BarcodeLib.AlignmentPositions.CENTER;

            TYPE type = BarcodeLib.TYPE.CODE128;

            BarcodeLib.Barcode barcode = new BarcodeLib.Barcode();
            barcode.IncludeLabel = false;
            barcode.Alignment = align;
            barcode.RotateFlipType = RotateFlipType.RotateNoneFlipNone;
            barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMCENTER;

            return barcode.Encode(type, packageID, w, h) as System.Drawing.Bitmap;
        }

        /// <summary>
        /// Byte mode, error correction M and a fixed version 7 (45×45 modules, drawn 8 px each).
        /// The fixed URL prefix plus the ID must fit in the 122 bytes that version 7 at level M
        /// holds.
        /// </summary>
        private System.Drawing.Bitmap GetQrCode(String loteId)
        {
            var qrCodeEncoder = new QRCodeEncoder();
            qrCodeEncoder.QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.BYTE;
            qrCodeEncoder.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.M;
            qrCodeEncoder.QRCodeScale = 8;
            qrCodeEncoder.QRCodeVersion = 7;


            return qrCodeEncoder.Encode("HTTP://etiquetas.example/malote/" + loteId);
        }

        /// <summary>
        /// Draws one A4 cover page at 300 dpi (2480×3508 px) with a Code 128 barcode, a QR code,
        /// the package text, a box and two side stamp columns. The page is appended to the open
        /// PDF. _currentPdfDoc and _currentPdfWriter must already exist. The document is opened on
        /// first use, and each call starts a new page.
        /// </summary>
        private void BuildPackage(string packageID)
        {
            // bitMap is created before the try block so the finally block can always dispose it.
            bitMap = new Bitmap(_a4Width, _a4Height);
            Graphics g = null;
            Bitmap bmpQrCode = null;
            Bitmap bmpCode128 = null;
            System.Drawing.Font fontCodigo = null;
            Pen pen = null;
            Bitmap bmpCarimbo = null;
            Graphics gCarimbo = null;
            try
            {
            bitMap.SetResolution(300, 300);
            g = Graphics.FromImage(bitMap);

            bmpQrCode = GetQrCode(packageID);
            bmpCode128 = GetCode128(packageID);

            g.FillRectangle(Brushes.White, new System.Drawing.Rectangle(0, 0, bitMap.Width, bitMap.Height));

            // Centre is (1240, 1754), and every placement below is an offset from it.
            int widthMiddle = _a4Width / 2;
            int heightMiddle = _a4Height / 2;

            // The barcode's left edge is at 1240 − 350 = 890 px and its top at 1754 / 3 = 584 px
            // (integer division); the QR code goes at 1754 + 877 = 2631 px down.
            g.DrawImage(bmpCode128, widthMiddle - (bmpCode128.Width / 2), heightMiddle / 3, bmpCode128.Width, bmpCode128.Height);
            g.DrawImage(bmpQrCode, widthMiddle - (bmpQrCode.Width / 2), heightMiddle + heightMiddle / 2, bmpQrCode.Width, bmpQrCode.Height);

            // Verdana 15 pt at 300 dpi is about 62 px high (15 / 72 × 300).
            fontCodigo = new System.Drawing.Font("Verdana", 15, System.Drawing.FontStyle.Regular);

            // Label at (955, 1704) and the ID 100 px below it; the 600×200 box starts 400 px below
            // the centre.
            g.DrawString("PACOTE:", fontCodigo, Brushes.Black, new PointF(widthMiddle - 285, heightMiddle - 50));
            g.DrawString(packageID, fontCodigo, Brushes.Black, new PointF(widthMiddle - 285, heightMiddle - 50 + 100));

            pen = new Pen(Brushes.Black, 10);
            g.DrawRectangle(pen, widthMiddle - 300, heightMiddle + 400, 600, 200);

            // Stamp column: twelve 300 px boxes fill 3600 px of a 6000 px strip, and drawing it on
            // the 3508 px page cuts off the last 92 px.
            bmpCarimbo = new Bitmap(175, 6000);
            gCarimbo = Graphics.FromImage(bmpCarimbo);

            int qtdeLetras = 300;

            for (int h = 0; h < 12; h++)
            {
                using (Pen penCarimbo = new Pen(Brushes.Black, 10))
                gCarimbo.DrawRectangle(penCarimbo, 0, h * qtdeLetras, bmpCarimbo.Width, qtdeLetras);
            }

            // The same column is drawn at both side edges: x = 0 and x = 2480 − 175 = 2305.
            g.DrawImage(bmpCarimbo, 0, 0, bmpCarimbo.Width, bmpCarimbo.Height);
            g.DrawImage(bmpCarimbo, bitMap.Width - bmpCarimbo.Width, 0, bmpCarimbo.Width, bmpCarimbo.Height);

            System.Drawing.Imaging.Encoder LZW = System.Drawing.Imaging.Encoder.Compression;
            EncoderParameters TiffParms = new EncoderParameters(1);
            EncoderParameter LZW2 = new EncoderParameter(LZW, (long)EncoderValue.CompressionCCITT4);

            TiffParms.Param[0] = LZW2;
            ImageCodecInfo codecInfo = GetEncoderInfo("image/tiff");

            Get128Image(bitMap).Dispose();

            // The document is opened on the first page only, after ReemprimirCapas has attached
            // the writer, because content can only be added to an open document.
            if (!_currentPdfDoc.IsOpen())
                _currentPdfDoc.Open();

            var content = _currentPdfWriter.DirectContent;

            var tiff = new MemoryStream();
            // The page goes into the PDF as TIFF bytes; SetDpi passes on the 300 dpi so the
            // scaling below can use it.
            this.bitMap.Save(tiff, ImageFormat.Tiff);
            var _itextImage = iTextSharp.text.Image.GetInstance(tiff.ToArray());
            _itextImage.SetDpi((int)this.bitMap.HorizontalResolution, (int)this.bitMap.VerticalResolution);

            // 72 / 300 × 100 = 24%, so 2480 × 3508 px becomes 595.2 × 841.92 pt, the A4 page size;
            // position (0, 0) is the lower-left corner.
            _itextImage.ScalePercent(72.0f / _itextImage.DpiX * 100);
            _itextImage.SetAbsolutePosition(0, 0);
            content.AddImage(_itextImage);

            // Each call ends by moving to a new page, so the next cover starts on its own page.
            _currentPdfDoc.NewPage();
            _itextImage = null;

            }
            finally
            {
                // Every GDI object is released even when drawing throws, so repeated prints do not
                // build up handles.
                if (gCarimbo != null) gCarimbo.Dispose();
                if (bmpCarimbo != null) bmpCarimbo.Dispose();
                if (pen != null) pen.Dispose();
                if (fontCodigo != null) fontCodigo.Dispose();
                if (g != null) g.Dispose();
                bitMap.Dispose();
                if (bmpQrCode != null) bmpQrCode.Dispose();
                if (bmpCode128 != null) bmpCode128.Dispose();
            }
        }

        /// <summary>
        /// Linear search over the installed GDI+ encoders by exact MIME type; returns null when
        /// none matches.
        /// </summary>
        private static ImageCodecInfo GetEncoderInfo(String mimeType)
        {
            int j;
            ImageCodecInfo[] encoders;
            encoders = ImageCodecInfo.GetImageEncoders();
            for (j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == mimeType)
                {
                    return encoders[j];
                }
            }

            return null;
        }

        /// <summary>
        /// Prints one label for each grouping in Agrupadores; a failure stops the loop, and the
        /// exception reaches whoever ran the command.
        /// </summary>
        private void ImprimirAgrupador()
        {
            try
            {
                foreach (TB_AGRUPADOR t in agrupadores)
                {
                    Infrastructure.Util.Impressao.ImprimirEtiquetaAgrupador(t);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        /// <summary>
        /// First throws if no loaded row has the code. The selected grouping is published together
        /// with this instance's Guid, so subscribers receive both the grouping and the Guid of the
        /// view model that sent it.
        /// </summary>
        private void EventAgrupadorSelecionado(object codigoGrupo)
        {
            AgrupadorSelecionado = ListAgrupadores.First(p => p.CO_SEQ_GRUPO == int.Parse(codigoGrupo.ToString()));

            var eventArgs = new AgrupadorSelecionadoArgs() { Agrupador = AgrupadorSelecionado, GUID = Guid };
            _eventAggregator.GetEvent<AgrupadorSelecionadoEvent>().Publish(eventArgs);
        }

        #endregion
        #endregion

        TB_AGRUPADOR _agrupadorSelecionado;
        public TB_AGRUPADOR AgrupadorSelecionado
        {
            get
            {
                return _agrupadorSelecionado;
            }
            set
            {
                _agrupadorSelecionado = value;

                RaisePropertyChanged(() => AgrupadorSelecionado);
            }
        }


        /// <summary>
        /// Both ITabDefinition members ignore their arguments, so opening this tab never depends on
        /// passed parameters.
        /// </summary>
        public void DefineTab(object parameter)
        {
        }

        public void DefineTab(IDictionary<string, object> parameters)
        {
        }

        private bool isEnablePagina = false;
        public bool IsEnablePagina
        {
            get { return isEnablePagina; }
            set
            {
                isEnablePagina = value;
                RaisePropertyChanged(() => IsEnablePagina);
            }
        }

        private string texto;
        public string Texto
        {
            get { return texto; }
            set { texto = value; RaisePropertyChanged(() => Texto); }
        }

        private ObservableCollection<TB_TRAMITE> listaTramites = null;
        public ObservableCollection<TB_TRAMITE> ListaTramites
        {
            get { return listaTramites; }
            set { listaTramites = value; RaisePropertyChanged(() => ListaTramites); }
        }



        private void EditarPrimeiroAgrupador()
        {
            EditarCmd.Execute(ListAgrupadores[0].CO_SEQ_GRUPO);
        }


        private TipoGrupo _enumTipoGrupo;
        public TipoGrupo EnumTipoGrupo
        {
            get { return _enumTipoGrupo; }
            set { _enumTipoGrupo = value; }
        }
    }
}
