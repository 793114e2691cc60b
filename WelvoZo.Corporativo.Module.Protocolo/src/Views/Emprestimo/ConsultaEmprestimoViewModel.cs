/*
 * Builds a loan filter from the screen's fields and uses it both for a paged search shown in the
 * grid and for an unpaged Excel export. Search and export run through AsyncCommand, and the search
 * hands its results to the UI thread through the application dispatcher before they reach the
 * bound properties. Status and priority lists come from the service once, and LimparCampos, also
 * run at construction, sets the default thirty-day period, an empty grid and paging at page 1 with
 * 25 rows. Details of a loan open in a new tab through the event aggregator.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Command;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Enums;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.ServiceClient.EmprestimoService;
using WelvoZo.Util.Paginacao;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Emprestimo
{
    /// <summary>
    /// Loan search: loan number, pigeonhole, request period, special flag, status, priority,
    /// requesting unit and one item (type and code); paged grid, Excel export and the loan's
    /// details in a new tab.
    /// </summary>
    [Export(typeof(ConsultaEmprestimoViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ConsultaEmprestimoViewModel : CLViewModelBase
    {
        /// <summary>
        /// Full type name of the details view, passed as ViewName to AdicionarTabEvent.
        /// </summary>
        private const string DETALHES_EMPRESTIMO_VIEW = "WelvoZo.Corporativo.Module.Protocolo.Views.Emprestimo.DetalhesEmprestimoView";

        private readonly IEventAggregator _eventAggregator;
        private readonly IEmprestimoService _emprestimoService;
        private ObservableCollection<TB_EMPRESTIMO> _emprestimos = new ObservableCollection<TB_EMPRESTIMO>();
        /// <summary>
        /// Same paging as LimparCampos sets: page 1, 25 rows per page.
        /// </summary>
        private PaginacaoControl _pgControl = new PaginacaoControl { PaginaAtual = 1, RegistrosPorPagina = 25 };

        [ImportingConstructor]
        public ConsultaEmprestimoViewModel(IEventAggregator eventAggregator, IEmprestimoService emprestimoService)
        {
            _eventAggregator = eventAggregator;
            _emprestimoService = emprestimoService;

            PesquisarEmprestimosCmd = new AsyncCommand<string, string>(PesquisarEmprestimos);
            ExportarExcelCmd = new AsyncCommand<string, string>(ExportarExcel);
            LimparCamposCmd = new DelegateCommand<object>(LimparCampos);
            ExibirDetalhesEmprestimoCmd = new DelegateCommand<object>(ExibirDetalhesEmprestimo);

            ListaStatus = _emprestimoService.ListarStatusEmprestimo();
            ListaPrioridade = _emprestimoService.ListarPrioridadeEmprestimo();
            LimparCampos(null);
        }

        public AsyncCommand<string, string> PesquisarEmprestimosCmd { get; private set; }
        public AsyncCommand<string, string> ExportarExcelCmd { get; private set; }
        public ICommand LimparCamposCmd { get; private set; }
        public ICommand ExibirDetalhesEmprestimoCmd { get; private set; }

        /// <summary>
        /// Set by the view when it is built; kept for the screens that run work beside the commands.
        /// </summary>
        public BackgroundWorker Thread { get; set; }

        public ObservableCollection<TB_EMPRESTIMO> Emprestimos
        {
            get { return _emprestimos; }
            set { _emprestimos = value; RaisePropertyChanged(() => Emprestimos); }
        }

        public PaginacaoControl PgControl
        {
            get { return _pgControl; }
            set { _pgControl = value; RaisePropertyChanged(() => PgControl); }
        }

        /// <summary>
        /// Loaded once at construction; a null selection means no status or priority filter.
        /// </summary>
        public ObservableCollection<TA_STATUS_EMPRESTIMO> ListaStatus { get; private set; }
        public ObservableCollection<TB_PRIORIDADE> ListaPrioridade { get; private set; }

        private string _numeroEmprestimo;
        public string NumeroEmprestimo { get { return _numeroEmprestimo; } set { _numeroEmprestimo = value; RaisePropertyChanged(() => NumeroEmprestimo); } }

        private string _numeroEscaninho;
        public string NumeroEscaninho { get { return _numeroEscaninho; } set { _numeroEscaninho = value; RaisePropertyChanged(() => NumeroEscaninho); } }

        private DateTime? _dataInicial;
        public DateTime? DataInicial { get { return _dataInicial; } set { _dataInicial = value; RaisePropertyChanged(() => DataInicial); } }

        private DateTime? _dataFinal;
        public DateTime? DataFinal { get { return _dataFinal; } set { _dataFinal = value; RaisePropertyChanged(() => DataFinal); } }

        private TA_STATUS_EMPRESTIMO _statusSelecionado;
        public TA_STATUS_EMPRESTIMO StatusSelecionado { get { return _statusSelecionado; } set { _statusSelecionado = value; RaisePropertyChanged(() => StatusSelecionado); } }

        private TB_PRIORIDADE _prioridadeSelecionada;
        public TB_PRIORIDADE PrioridadeSelecionada { get { return _prioridadeSelecionada; } set { _prioridadeSelecionada = value; RaisePropertyChanged(() => PrioridadeSelecionada); } }

        /// <summary>
        /// Requesting unit; the unit selector is not bindable, so the view hands it over.
        /// </summary>
        public TB_UNIDADE UnidadeRequisitante { get; set; }

        /// <summary>
        /// Null for all loans, true for special ones only, false for ordinary ones only.
        /// </summary>
        public bool? EspecialValue { get; set; }

        private string _codigoGrupoSelecionado;
        public string CodigoGrupoSelecionado { get { return _codigoGrupoSelecionado; } set { _codigoGrupoSelecionado = value; RaisePropertyChanged(() => CodigoGrupoSelecionado); } }

        /// <summary>
        /// The item code as a number, set by the view's validation.
        /// </summary>
        public long CodigoGrupoSelecionadoLimpo { get; set; }

        /// <summary>
        /// The item type as the combo box shows it: a TipoItemEmprestimo name with spaces for
        /// underscores, or empty.
        /// </summary>
        public string TipoGrupoSelecionado { get; set; }

        private POCO.Pesquisa.Emprestimo MontarFiltro()
        {
            // Dates are widened to whole days: the start goes to midnight of its day and the end
            // to the last second of its day, so a final date holding 14:20 becomes 23:59:59 of
            // that same day.
            var filtro = new POCO.Pesquisa.Emprestimo
            {
                Especial = EspecialValue,
                DataSolicitacaoInicial = DataInicial.HasValue ? DataInicial.Value.Date : (DateTime?)null,
                DataSolicitacaoFinal = DataFinal.HasValue ? DataFinal.Value.Date.AddDays(1).AddSeconds(-1) : (DateTime?)null
            };

            long numero;
            // Text that does not parse is dropped from the filter rather than rejected: a loan
            // number "abc" adds no code, and a pigeonhole "40000" exceeds short's 32767 and adds
            // no pigeonhole.
            if (long.TryParse(NumeroEmprestimo, out numero))
                filtro.Codigo = numero;
            short escaninho;
            if (short.TryParse(NumeroEscaninho, out escaninho))
                filtro.Escaninho = escaninho;
            if (StatusSelecionado != null)
                filtro.Status = StatusSelecionado.CO_SEQ_STATUS_EMPRESTIMO;
            if (PrioridadeSelecionada != null)
                filtro.Prioridade = PrioridadeSelecionada.CO_SEQ_PRIORIDADE;
            // Null selections add nothing; the unit is sent as its key alone.
            if (UnidadeRequisitante != null)
                filtro.Unidade = new Unidade { Codigo = UnidadeRequisitante.CO_SEQ_UNIDADE };

            // Both the type and the code text are needed. The text only decides whether the item
            // filter applies; the number sent is CodigoGrupoSelecionadoLimpo, so the view's
            // validation must have set it first.
            if (!string.IsNullOrEmpty(TipoGrupoSelecionado) && !string.IsNullOrEmpty(CodigoGrupoSelecionado))
            {
                // Spaces go back to underscores to rebuild the enum name, so the shown text "A B"
                // parses as A_B; text that names no TipoItemEmprestimo makes Enum.Parse throw.
                var tipo = (TipoItemEmprestimo)Enum.Parse(typeof(TipoItemEmprestimo), TipoGrupoSelecionado.Replace(" ", "_"));
                filtro.Item = new EmprestimoItem { Tipo = tipo.ToString() };
                // DOCUMENTO and SISDOC each have their own code field; every other item type is
                // looked up by group code.
                if (tipo == TipoItemEmprestimo.DOCUMENTO)
                    filtro.Item.CodigoDocumento = CodigoGrupoSelecionadoLimpo;
                else if (tipo == TipoItemEmprestimo.SISDOC)
                    filtro.Item.CodigoSisdoc = CodigoGrupoSelecionadoLimpo;
                else
                    filtro.Item.CodigoGrupo = CodigoGrupoSelecionadoLimpo;
            }
            return filtro;
        }

        /// <summary>
        /// Related rows the service is asked to load with each loan; the export reads all five and
        /// falls back when one is null.
        /// </summary>
        private static readonly ObservableCollection<string> Includes = new ObservableCollection<string>
        {
            "TB_PRIORIDADE", "TA_STATUS_EMPRESTIMO", "TB_ESCANINHO", "VW_USUARIO", "VW_UNIDADE"
        };

        private string PesquisarEmprestimos(string parametro)
        {
            // PgControl carries the requested page and page size in; passed by ref, the service
            // may hand back a changed or different object, which then replaces PgControl.
            PaginacaoControl paginar = PgControl;
            var lista = _emprestimoService.Filter(MontarFiltro(), ref paginar, Includes);
            // Invoke waits until the bound properties are set on the UI thread, so they are in
            // place before the empty-result check runs.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                Emprestimos = lista;
                PgControl = paginar;
            }));
            // An empty page raises a warning message; the empty string is the command's result.
            if (lista.Count == 0)
                Mensagem("Não foram encontrados empréstimos!", TipoInformacao.AVISO);
            return string.Empty;
        }

        private string ExportarExcel(string parametro)
        {
            // The same filter as the search, without paging, so every matching loan is exported.
            var lista = _emprestimoService.FilterNotPaged(MontarFiltro(), Includes);

            // The nine headers and the nine values of each row must stay in the same order.
            // ST_ESPECIAL null or false both show "Não", and requester and unit fall back to the
            // names typed on the loan when the related view row is missing. The file name carries
            // the time to the second as yyyyMMddHHmmss.
            return Planilha.Exportar(lista,
                new[] { "Empréstimo", "Solicitação", "Vencimento", "Status", "Prioridade", "Especial", "Escaninho", "Solicitante", "Unidade" },
                item => new object[]
                {
                    item.CO_SEQ_EMPRESTIMO,
                    item.DT_SOLICITACAO.ToString("dd/MM/yyyy HH:mm"),
                    item.DT_VENCIMENTO.ToString("dd/MM/yyyy"),
                    item.TA_STATUS_EMPRESTIMO != null ? item.TA_STATUS_EMPRESTIMO.DS_STATUS : null,
                    item.TB_PRIORIDADE != null ? item.TB_PRIORIDADE.DS_PRIORIDADE : null,
                    item.ST_ESPECIAL == true ? "Sim" : "Não",
                    item.TB_ESCANINHO != null ? item.TB_ESCANINHO.DS_ESCANINHO : null,
                    item.VW_USUARIO != null ? item.VW_USUARIO.DS_NOME : item.DS_USUARIO_REQUISITANTE_INFORMADO,
                    item.VW_UNIDADE != null ? item.VW_UNIDADE.DS_NOME_UNIDADE : item.DS_UNIDADE_REQUISITANTE_INFORMADO
                },
                string.Format("Emprestimos_{0:yyyyMMddHHmmss}.xlsx", DateTime.Now));
        }

        private void LimparCampos(object parametro)
        {
            NumeroEmprestimo = null;
            NumeroEscaninho = null;
            CodigoGrupoSelecionado = null;
            TipoGrupoSelecionado = null;
            StatusSelecionado = null;
            PrioridadeSelecionada = null;
            UnidadeRequisitante = null;
            // The last 30 days, as the other searches of the module start.
            DataInicial = DateTime.Today.AddDays(-30);
            DataFinal = DateTime.Today;
            // The grid is emptied and paging goes back to page 1, so the next search starts from
            // the first page.
            Emprestimos = new ObservableCollection<TB_EMPRESTIMO>();
            PgControl = new PaginacaoControl { PaginaAtual = 1, RegistrosPorPagina = 25 };
        }

        /// <summary>
        /// Opens the loan's details tab; the loan number is handed to it as the transfer object.
        /// </summary>
        private void ExibirDetalhesEmprestimo(object coEmprestimo)
        {
            // The header formats the same object, so loan 123 opens as "Empréstimo 123".
            _eventAggregator.GetEvent<AdicionarTabEvent>().Publish(new TabEventArgs
            {
                ViewName = DETALHES_EMPRESTIMO_VIEW,
                Header = string.Format("Empréstimo {0}", coEmprestimo),
                TransferObject = coEmprestimo
            });
        }

        private void Mensagem(string texto, TipoInformacao tipo)
        {
            // Every message from this screen offers only an OK button; the caller picks the
            // information type.
            _eventAggregator.GetEvent<MessageEvent>().Publish(new MessageEventArgs(texto, TipoBotao.OK, tipo));
        }
    }
}
