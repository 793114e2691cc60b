/*
 * Drives a screen that filters a company's units and shows them a page at a time. On construction
 * it fills the company and unit-type combo lists from IEmpresaService, each with a blank entry
 * first. Pesquisar turns the current selections (parent unit, company, type, name, branch number)
 * into a FiltrarUnidade call, using the page size and page number held in _pgControl. ExportXsl
 * runs the same filter again with its last flag set to true and writes the rows into a C1
 * workbook, which it saves to the working directory and opens. Both queries write the total
 * through the shared _qtdeRegistros field. The export can use a larger page size for its own query,
 * without changing _pgControl.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Collections.ObjectModel;
using System.Windows.Input;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Command;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Module.Empresas.Events;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.ServiceClient.EmpresaService;
using WelvoZo.Util.Paginacao;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using C1.WPF.Excel;
using System.IO;
using System.Windows.Media;
using System.Diagnostics;
using System.Drawing;
using System.Threading.Tasks;
using Color = System.Windows.Media.Color;
using ColorConverter = System.Windows.Media.ColorConverter;
using Size = System.Drawing.Size;

namespace WelvoZo.Corporativo.Module.Empresas.Views.ConsultaUnidadeView
{
    /// <summary>
    /// NonShared creation makes MEF build a new instance for every import, so two open search
    /// screens never share selections, results or paging state.
    /// </summary>
    [Export(typeof(ConsultaUnidadeViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ConsultaUnidadeViewModel : CLViewModelBase
    {
        private readonly IEventAggregator _eventAggregator;
        private readonly IRegionManager _regionManager;
        private readonly IEmpresaService _empresaService;
        /// <summary>
        /// The selected company. When it is null, the company filter is sent as 0.
        /// </summary>
        private TB_EMPRESA _empresa;
        public CancellationTokenSource Cancelar { get; set; }
        public TB_EMPRESA Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChanged(() => this.Empresa);
            }
        }

        /// <summary>
        /// The branch-number text typed by the user. It is passed unchanged as the NuAgencia
        /// argument of FiltrarUnidade.
        /// </summary>
        private string nuAgencia;

        /// <summary>
        /// This starts as an empty object rather than null, so the null check in the filter code
        /// passes. The type filter is then used only when CO_SEQ_TIPOUNIDADE is greater than 0.
        /// </summary>
        private TB_TIPO_UNIDADE _tipoUnidade = new TB_TIPO_UNIDADE();

        public TB_TIPO_UNIDADE TipoUnidade
        {
            get { return _tipoUnidade; }
            set
            {
                _tipoUnidade = value;
                RaisePropertyChanged(() => this.TipoUnidade);
            }
        }
        /// <summary>
        /// A plain auto-property with no change notification, so setting it from code does not
        /// refresh a bound view.
        /// </summary>
        public string TxtNomeUnidade { get; set; }
        public string NuAgencia
        {
            get { return nuAgencia; }
            set
            {
                nuAgencia = value;
                RaisePropertyChanged(() => this.NuAgencia);
            }
        }
        public string TxtResultado
        {
            get { return _txtResultado; }
            set
            {
                _txtResultado = value;
                RaisePropertyChanged(() => this.TxtResultado);
            }
        }
        private string _txtResultado = String.Empty;

        /// <summary>
        /// Each search replaces this collection as a whole with the rows of the current page,
        /// instead of adding to it.
        /// </summary>
        private ObservableCollection<TB_UNIDADE> _listUnidades;
        private ObservableCollection<TB_EMPRESA> _listEmpresas;
        private ObservableCollection<TB_TIPO_UNIDADE> _listTipoUnidade;

        public ObservableCollection<TB_UNIDADE> ListUnidades
        {
            get { return _listUnidades; }
            set
            {
                _listUnidades = value;
                RaisePropertyChanged(() => ListUnidades);
            }
        }

        /// <summary>
        /// CarregarCombos adds items through this getter after filling the backing field directly.
        /// Both refer to the same collection, so the added items are kept.
        /// </summary>
        public ObservableCollection<TB_EMPRESA> ListEmpresa
        {
            get { return _listEmpresas; }
            set
            {
                _listEmpresas = value;
                RaisePropertyChanged(() => ListEmpresa);
            }
        }

        public ObservableCollection<TB_TIPO_UNIDADE> ListTipoUnidade
        {
            get { return _listTipoUnidade; }
            set
            {
                _listTipoUnidade = value;
                RaisePropertyChanged(() => ListTipoUnidade);
            }
        }
        /// <summary>
        /// propriedades de página
        /// </summary>
        public string NumTotalPaginas
        {
            get { return numTotalPaginas; }
            set
            {
                numTotalPaginas = value;
                RaisePropertyChanged(() => NumTotalPaginas);
            }
        }
        /// <summary>
        /// Text for the current page. It is set only by the completion handler, to "1" or to an
        /// empty string.
        /// </summary>
        public string PaginaAtual
        {
            get { return paginaAtual; }
            set
            {
                paginaAtual = value;
                RaisePropertyChanged(() => PaginaAtual);
            }
        }
        private String numTotalPaginas;
        private String paginaAtual;
        /// <summary>
        /// Page size used only for the page-count arithmetic in thread_RunWorkerCompleted. It is
        /// separate from _pgControl.RegistrosPorPagina.
        /// </summary>
        private int registrosPagina = 25;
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

        public string Texto
        {
            get { return texto; }
            set
            {
                texto = value;
                RaisePropertyChanged(() => Texto);
            }
        }
        private string texto;
        /// <summary>
        /// Filled through the out parameter of both the search and the export queries, so it holds
        /// the total from whichever query ran last.
        /// </summary>
        private int _qtdeRegistros;

        public int QuantidadeRegistros
        {
            get { return _qtdeRegistros; }
        }

        public PaginacaoControl PgControl
        {
            get { return _pgControl; }
            set { _pgControl = value; }
        }
        /// <summary>
        /// This initial instance receives the values set in RegistrarCommands, but the constructor
        /// then replaces it with a new PaginacaoControl.
        /// </summary>
        private PaginacaoControl _pgControl = new PaginacaoControl();
        /// <summary>
        /// When set, its CO_SEQ_UNIDADE is sent as the parent-unit filter. It raises no change
        /// notification.
        /// </summary>
        public TB_UNIDADE Unidade
        {
            get
            {
                return _unidade;
            }
            set
            {
                _unidade = value;
            }
        }
        private TB_UNIDADE _unidade;

        private bool _isBusy;
        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                _isBusy = value;
                RaisePropertyChanged(() => IsBusy);
            }
        }

        private string _busyContent = "Carregando dados...";
        public string BusyContent
        {
            get { return _busyContent; }
            set
            {
                _busyContent = value;
                RaisePropertyChanged(() => BusyContent);
            }
        }

        /// <summary>
        /// Both async commands wrap methods that always return an empty string. Their real output
        /// is the changed state and the published events.
        /// </summary>
        public AsyncCommand<string, string> PesquisarCmd { get; set; }
        public AsyncCommand<string, string> ExportXslCmd { get; set; }
        public ICommand EditarUnidadeCmd { get; set; }
        public ICommand InicializarThreadCmd { get; set; }
        public ICommand LimparCmd { get; set; }

        /// <summary>
        /// Runs the combo-loading service calls synchronously before the commands exist. It then
        /// installs the paging object, set to 25 rows per page on page 1, that the first search
        /// will read.
        /// </summary>
        [ImportingConstructor]
        public ConsultaUnidadeViewModel(IEmpresaService empresaService, IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            _regionManager = regionManager;
            _eventAggregator = eventAggregator;
            _empresaService = empresaService;

            CarregarCombos();
            RegistrarCommands();
            PgControl = new PaginacaoControl() { RegistrosPorPagina = 25, PaginaAtual = 1 };
        }

        /// <summary>
        /// Each list starts with an empty entity so the combo has a blank choice. A blank company
        /// choice leads to a company filter of 0, and a blank type choice leads to no type filter.
        /// </summary>
        private void CarregarCombos()
        {
            _listEmpresas = new ObservableCollection<TB_EMPRESA>();

            _listEmpresas.Add(new TB_EMPRESA());
            // Wrapping the service result in a new ObservableCollection only serves to enumerate
            // it. The items end up in ListEmpresa after the blank entry.
            foreach (var i in new ObservableCollection<TB_EMPRESA>(_empresaService.FiltrarEmpresa("", "", "")))
                ListEmpresa.Add(i);

            _listTipoUnidade = new ObservableCollection<TB_TIPO_UNIDADE>();
            _listTipoUnidade.Add(new TB_TIPO_UNIDADE());

            foreach (var i in new ObservableCollection<TB_TIPO_UNIDADE>(_empresaService.ListarTipoUnidade()))
                ListTipoUnidade.Add(i);
        }

        /// <summary>
        /// The two paging assignments act on the initializer's PaginacaoControl, which the
        /// constructor replaces right after this method returns.
        /// </summary>
        private void RegistrarCommands()
        {
            PgControl.PaginaAtual = 1;
            PgControl.RegistrosPorPagina = 25;

            LimparCmd = new DelegateCommand(LimparCampos);
            EditarUnidadeCmd = new DelegateCommand<Object>(Editar);
            PesquisarCmd = new AsyncCommand<String, String>((str) => Pesquisar(str));
            ExportXslCmd = new AsyncCommand<String, String>((str) => ExportXsl(str));
        }

        /// <summary>
        /// The command parameter is turned into text with ToString and sent as the tab's
        /// TransferObject. A null parameter throws at that call.
        /// </summary>
        private void Editar(object coUnidade)
        {
            var args = new TabEventArgs
                           {
                               Header = "Editar Unidade",
                               TransferObject = coUnidade.ToString(),
                               ViewType = typeof(
                                   WelvoZo.Corporativo.Module.Empresas.Views.UnidadeView.
                                   UnidadeView)
                           };
            // Subscribers to AdicionarTabEvent receive the header, the unit key text and the
            // UnidadeView type, and open it as a new tab.
            _eventAggregator.GetEvent<AdicionarTabEvent>().Publish(args);
        }

        private bool CanPaginar(object num)
        {
            return true;
        }

        /// <summary>
        /// The string argument is ignored. The count returned by CarregarFiltros is dropped, and
        /// the command gets an empty string back.
        /// </summary>
        private String Pesquisar(string str)
        {
            CarregarFiltros(1);
            return String.Empty;
        }


        /// <summary>
        /// Builds the filter from the screen state and stores the current page in ListUnidades.
        /// Example: with the blank type entry selected, both coTipoUnidade and stAceitaUnidadeFilho
        /// stay null, so neither the type filter nor the child-unit filter is sent. The page size
        /// and page number are read from _pgControl.
        /// </summary>
        private int CarregarFiltros(int numPag)
        {
            short? coSeqUnidadeMatriz = null;
            if (Unidade != null)
            {
                coSeqUnidadeMatriz = Unidade.CO_SEQ_UNIDADE;
            }

            short vlCoEmpresa = 0;
            if (_empresa != null) vlCoEmpresa = _empresa.CO_SEQ_EMPRESA;

            byte? coTipoUnidade = null;
            bool? stAceitaUnidadeFilho = null;
            // The type's ST_ACEITA_UNIDADEFILHO flag goes along as a filter only when a real type
            // (an id above 0) is selected.
            if (_tipoUnidade != null)
                if (_tipoUnidade.CO_SEQ_TIPOUNIDADE > 0)
                {
                    coTipoUnidade = TipoUnidade.CO_SEQ_TIPOUNIDADE;
                    stAceitaUnidadeFilho = TipoUnidade.ST_ACEITA_UNIDADEFILHO;
                }

            ListUnidades = _empresaService.FiltrarUnidade(out _qtdeRegistros, vlCoEmpresa, coTipoUnidade,
                                                            TxtNomeUnidade, NuAgencia, coSeqUnidadeMatriz,
                                                            stAceitaUnidadeFilho, _pgControl.RegistrosPorPagina,
                                                            _pgControl.PaginaAtual, false);

            // An empty page still replaces the list and publishes a warning, and the total below
            // is still copied to the paging control.
            if (ListUnidades.Count == 0)
            {
                var args = new MessageEventArgs("Não foram encontrados registros na base de dados.", Controls.Enums.TipoBotao.Ok, Controls.Enums.TipoInformacao.Aviso);
                _eventAggregator.GetEvent<MessageEvent>().Publish(args);
            }

            // Pushing the total into PgControl lets the paging control work out how many pages to
            // offer.
            _pgControl.TotalRegistros = _qtdeRegistros;
            return _qtdeRegistros;
        }

        /// <summary>
        /// Reads e.Result as the total row count, so int.Parse throws if that result is not numeric
        /// text. With no units loaded it clears and disables paging. Otherwise it shows page 1 and
        /// computes the page count. Example: 60 rows at 25 per page gives 60/25 = 2, which is above
        /// 0, so Ceiling(2.4) = 3. With 10 rows, 10/25 = 0, so the count falls back to "1".
        /// </summary>
        private void thread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Result != null)
            {
                var res = int.Parse(e.Result.ToString());
                if (ListUnidades.Count == 0)
                {
                    var args = new MessageEventArgs("Nenhum registro encontrado!",
                                                    Controls.Enums.TipoBotao.Ok, Controls.Enums.TipoInformacao.Aviso);
                    _eventAggregator.GetEvent<MessageEvent>().Publish(args);
                    PaginaAtual = string.Empty;
                    NumTotalPaginas = string.Empty;
                    IsEnablePagina = false;
                    return;
                }

                PaginaAtual = 1.ToString();
                NumTotalPaginas = ((res / registrosPagina) > 0) ? Convert.ToInt32(Math.Ceiling((double)res / (double)registrosPagina)).ToString() : 1.ToString();
                IsEnablePagina = true;
            }
        }


        /// <summary>
        /// The obj argument is ignored. Row 0 holds the header and data rows start at row 1. The
        /// using block disposes the workbook even when the save fails.
        /// </summary>
        public String ExportXsl(object obj)
        {
            using (C1XLBook c1XLBook1 = new C1XLBook())
            {
                int row = 0;
                // MAXCOLS is an inclusive index, so the loops below cover 16 columns, 0 to 15,
                // matching the header cells.
                const int MAXCOLS = 15;
                // row is still 0 here, so this reads the workbook's first sheet.
                XLSheet sheet = c1XLBook1.Sheets[row];

                //----Cabeçalho
                sheet[row, 0].Value = "Nº AG";
                sheet[row, 1].Value = "Nome da Unidade";
                sheet[row, 2].Value = "Empresa";
                sheet[row, 3].Value = "Tipo Unidade";
                sheet[row, 4].Value = "Nome de Registro";
                sheet[row, 5].Value = "Superior";
                sheet[row, 6].Value = "CNPJ";
                sheet[row, 7].Value = "E-mail";
                sheet[row, 8].Value = "CEP";
                sheet[row, 9].Value = "UF";
                sheet[row, 10].Value = "CIDADE";
                sheet[row, 11].Value = "BAIRRO";
                sheet[row, 12].Value = "ENDEREÇO";
                sheet[row, 13].Value = "COMPLEMENTO";
                sheet[row, 14].Value = "TELEFONE";
                sheet[row, 15].Value = "ATIVA";

                // One style object is shared by every header cell: white text on navy.
                var headerStyle =
                   new XLStyle(c1XLBook1) { ForeColor = (Color)ColorConverter.ConvertFromString("White"), BackColor = Color.FromRgb(0, 0, 128) };
                for (int col = 0; col <= MAXCOLS; col++)
                {
                    sheet[row, col].Style = headerStyle;
                }
                row++;

                // Rebuilds the same filter as CarregarFiltros. If one of them changes, the other
                // must change too, or the export will not match what the grid shows.
                short? coSeqUnidadeMatriz = null;
                if (Unidade != null)
                {
                    coSeqUnidadeMatriz = Unidade.CO_SEQ_UNIDADE;
                }

                short vlCoEmpresa = 0;
                if (_empresa != null) vlCoEmpresa = _empresa.CO_SEQ_EMPRESA;

                byte? coTipoUnidade = null;
                bool? stAceitaUnidadeFilho = null;
                if (_tipoUnidade != null)
                    if (_tipoUnidade.CO_SEQ_TIPOUNIDADE > 0)
                    {
                        coTipoUnidade = TipoUnidade.CO_SEQ_TIPOUNIDADE;
                        stAceitaUnidadeFilho = TipoUnidade.ST_ACEITA_UNIDADEFILHO;
                    }

                // When a company or a type is selected, up to 15000 units are fetched in one page.
                // Otherwise the export covers only the current page at the current size, for
                // example 25 rows. The enlarged size is used only for this query and is not kept
                // on _pgControl.
                var registrosExport = _pgControl.RegistrosPorPagina;
                var paginaExport = _pgControl.PaginaAtual;
                if (vlCoEmpresa != 0 || coTipoUnidade != null)
                {
                    registrosExport = 15000;
                    paginaExport = 1;
                }

                // This overwrites _qtdeRegistros but does not update PgControl.TotalRegistros.
                var listaUnidades = _empresaService.FiltrarUnidade(out _qtdeRegistros, vlCoEmpresa, coTipoUnidade,
                                                               TxtNomeUnidade, NuAgencia, coSeqUnidadeMatriz,
                                                               stAceitaUnidadeFilho, registrosExport,
                                                               paginaExport, true);

                // With no rows, only the warning is published. No file is saved or opened.
                if (listaUnidades.Count == 0)
                {
                    var args = new MessageEventArgs("Não foram encontrados registros na base de dados.", Controls.Enums.TipoBotao.Ok, Controls.Enums.TipoInformacao.Aviso);
                    _eventAggregator.GetEvent<MessageEvent>().Publish(args);
                }

                else
                {
                    foreach (var unidade in listaUnidades)
                    {
                        // A branch number is written only for agency units. The cast to
                        // TB_UNIDADE_AGENCIA happens only when the runtime type has a NU_AGENCIA
                        // property. Every other case shows "-".
                        if (unidade.CO_TIPO_UNIDADE == (int)POCO.Enums.TipoUnidade.AGENCIA)
                        {
                            var campoAgencia = unidade.GetType().GetProperty("NU_AGENCIA");

                            if (campoAgencia != null)
                            {
                                sheet[row, 0].Value = ((TB_UNIDADE_AGENCIA)unidade).NU_AGENCIA;
                            }
                            else
                            {
                                sheet[row, 0].Value = "-";
                            }
                        }
                        else
                        {
                            sheet[row, 0].Value = "-";
                        }
                        sheet[row, 1].Value = unidade.DS_NOME_UNIDADE;
                        // The company name comes from the unit's loaded company when there is one.
                        // Otherwise it comes from the selected filter company, and column 2 stays
                        // empty if neither exists.
                        if (unidade.TB_EMPRESA != null)
                        {
                            sheet[row, 2].Value = unidade.TB_EMPRESA.DS_NOME_EMPRESA;
                            sheet[row, 6].Value = (!String.IsNullOrEmpty(unidade.NU_CNPJ)) ? unidade.NU_CNPJ : "-";
                            sheet[row, 7].Value = (!String.IsNullOrEmpty(unidade.DS_EMAIL_FILIAL)) ? unidade.DS_EMAIL_FILIAL : "-";

                            if (unidade.TB_EMPRESA.TB_ENDERECO != null)
                            {
                                sheet[row, 8].Value = (!String.IsNullOrEmpty(unidade.TB_EMPRESA.TB_ENDERECO.DS_CEP)) ? unidade.TB_EMPRESA.TB_ENDERECO.DS_CEP : "-";
                                if (unidade.TB_EMPRESA.TB_ENDERECO.TA_CIDADE != null)
                                {
                                    sheet[row, 9].Value = (!String.IsNullOrEmpty(unidade.TB_EMPRESA.TB_ENDERECO.TA_CIDADE.DS_UF)) ? unidade.TB_EMPRESA.TB_ENDERECO.TA_CIDADE.DS_UF : "-";
                                    sheet[row, 10].Value = (!String.IsNullOrEmpty(unidade.TB_EMPRESA.TB_ENDERECO.TA_CIDADE.DS_NOME)) ? unidade.TB_EMPRESA.TB_ENDERECO.TA_CIDADE.DS_NOME : "-";
                                }
                                else
                                {
                                    sheet[row, 9].Value = "-";
                                    sheet[row, 10].Value = "-";
                                }
                                sheet[row, 11].Value = (!String.IsNullOrEmpty(unidade.TB_EMPRESA.TB_ENDERECO.DS_BAIRRO)) ? unidade.TB_EMPRESA.TB_ENDERECO.DS_BAIRRO : "-";
                                sheet[row, 12].Value = (!String.IsNullOrEmpty(unidade.TB_EMPRESA.TB_ENDERECO.DS_ENDERECO)) ? unidade.TB_EMPRESA.TB_ENDERECO.DS_ENDERECO : "-";
                                sheet[row, 13].Value = (!String.IsNullOrEmpty(unidade.TB_EMPRESA.TB_ENDERECO.DS_COMPLEMENTO)) ? unidade.TB_EMPRESA.TB_ENDERECO.DS_COMPLEMENTO : "-";
                                if (unidade.CO_ENDERECO != null && unidade.TB_EMPRESA.TB_ENDERECO.RL_EMPRESA_FONES != null && unidade.TB_EMPRESA.TB_ENDERECO.RL_EMPRESA_FONES.Count > 0)
                                {
                                    sheet[row, 14].Value = unidade.TB_EMPRESA.TB_ENDERECO.RL_EMPRESA_FONES.Select(i => i.TB_TELEFONES.NU_TELEFONE).First();
                                }
                                else
                                {
                                    sheet[row, 14].Value = "-";
                                }
                            }
                            else
                            {
                                sheet[row, 8].Value = "-";
                                sheet[row, 9].Value = "-";
                                sheet[row, 10].Value = "-";
                                sheet[row, 11].Value = "-";
                                sheet[row, 12].Value = "-";
                                sheet[row, 13].Value = "-";
                                sheet[row, 14].Value = "-";
                            }
                        }
                        else if (vlCoEmpresa != 0)
                        {
                            sheet[row, 2].Value = Empresa.DS_NOME_EMPRESA;
                        }
                        sheet[row, 6].Value = (!String.IsNullOrEmpty(unidade.NU_CNPJ)) ? unidade.NU_CNPJ : "-";
                        sheet[row, 7].Value = (!String.IsNullOrEmpty(unidade.DS_EMAIL_FILIAL)) ? unidade.DS_EMAIL_FILIAL : "-";

                        // The unit's own type description is preferred. The selected filter type's
                        // description is the fallback, and "-" is used when neither has text.
                        if (!String.IsNullOrEmpty(unidade.TB_TIPO_UNIDADE.DS_TIPO_UNIDADE))
                        {
                            sheet[row, 3].Value = unidade.TB_TIPO_UNIDADE.DS_TIPO_UNIDADE;
                        }
                        else
                        {
                            sheet[row, 3].Value = (!String.IsNullOrEmpty(_tipoUnidade.DS_TIPO_UNIDADE)) ? _tipoUnidade.DS_TIPO_UNIDADE : "-";
                        }
                        sheet[row, 4].Value = unidade.DS_NOME_REGISTRO;
                        // The Superior column shows the name of the first linked contact, or "-"
                        // when the unit has none.
                        if (unidade.RL_UNIDADE_CONTATO != null && unidade.RL_UNIDADE_CONTATO.Any())
                        {
                            sheet[row, 5].Value = unidade.RL_UNIDADE_CONTATO.Select(nm => nm.TB_CONTATOS.DS_NOME).First();
                        }
                        else
                        {
                            sheet[row, 5].Value = "-";
                        }

                        // The unit's own address fills columns 8 to 14, and any missing part
                        // becomes "-". A phone is shown only when CO_ENDERECO is set and the
                        // address has at least one phone; then the first phone is used.
                        if (unidade.TB_ENDERECO != null)
                        {
                            sheet[row, 8].Value = (!String.IsNullOrEmpty(unidade.TB_ENDERECO.DS_CEP)) ? unidade.TB_ENDERECO.DS_CEP : "-";

                            if (unidade.TB_ENDERECO.TA_CIDADE != null)
                            {
                                sheet[row, 9].Value = (!String.IsNullOrEmpty(unidade.TB_ENDERECO.TA_CIDADE.DS_UF)) ? unidade.TB_ENDERECO.TA_CIDADE.DS_UF : "-";
                                sheet[row, 10].Value = (!String.IsNullOrEmpty(unidade.TB_ENDERECO.TA_CIDADE.DS_NOME)) ? unidade.TB_ENDERECO.TA_CIDADE.DS_NOME : "-";
                            }
                            else
                            {
                                sheet[row, 9].Value = "-";
                                sheet[row, 10].Value = "-";
                            }
                            sheet[row, 11].Value = (!String.IsNullOrEmpty(unidade.TB_ENDERECO.DS_BAIRRO)) ? unidade.TB_ENDERECO.DS_BAIRRO : "-";
                            sheet[row, 12].Value = (!String.IsNullOrEmpty(unidade.TB_ENDERECO.DS_ENDERECO)) ? unidade.TB_ENDERECO.DS_ENDERECO : "-";
                            sheet[row, 13].Value = (!String.IsNullOrEmpty(unidade.TB_ENDERECO.DS_COMPLEMENTO)) ? unidade.TB_ENDERECO.DS_COMPLEMENTO : "-";
                            if (unidade.CO_ENDERECO != null && unidade.TB_ENDERECO.RL_EMPRESA_FONES != null && unidade.TB_ENDERECO.RL_EMPRESA_FONES.Count > 0)
                            {
                                sheet[row, 14].Value = unidade.TB_ENDERECO.RL_EMPRESA_FONES.Select(i => i.TB_TELEFONES.NU_TELEFONE).First();
                            }
                            else
                            {
                                sheet[row, 14].Value = "-";
                            }
                        }
                        else
                        {
                            sheet[row, 8].Value = "-";
                            sheet[row, 9].Value = "-";
                            sheet[row, 10].Value = "-";
                            sheet[row, 11].Value = "-";
                            sheet[row, 12].Value = "-";
                            sheet[row, 13].Value = "-";
                            sheet[row, 14].Value = "-";
                        }
                        sheet[row, 15].Value = (unidade.ST_ATIVA) ? "Sim" : "Não";
                        // Only odd sheet rows (1, 3, 5 and so on, which are the first, third and
                        // fifth data rows) get the light-blue band, and even rows keep the default
                        // style. A new style object is created for each banded row.
                        if (row % 2 == 1)
                        {
                            XLStyle oddRowStyle = new XLStyle(c1XLBook1)
                            {
                                BackColor = Color.FromRgb(173, 216, 230),
                                ForeColor = (Color)ColorConverter.ConvertFromString("Black")
                            };
                            for (int col = 0; col <= MAXCOLS; col++)
                            {
                                sheet[row, col].Style = oddRowStyle;
                                // Column 15 gets a copy of the band style with green text for
                                // active units or red text for inactive ones, so the shared band
                                // style is left unchanged.
                                if (col == 15)
                                {
                                    var cell = oddRowStyle.Clone();
                                    cell.ForeColor = (unidade.ST_ATIVA) ? (Color)ColorConverter.ConvertFromString("Green") : (Color)ColorConverter.ConvertFromString("Red");
                                    sheet[row, col].Style = cell;
                                }
                            }
                        }

                        row++;
                    }

                    // Runs after every data row is written, because the widths are measured from
                    // the final cell text.
                    AutoSizeColumns(sheet, c1XLBook1);

                    try
                    {
                        // The leading backslash lets the name be appended straight to the working
                        // directory. The result looks like <current
                        // dir>\relatoriounidades_ddMMyyyyHHmmss.xlsx, with the timestamp filled
                        // in, so each export gets its own file.
                        string path = "\\relatoriounidades_" + DateTime.Now.ToString("ddMMyyyyHHmmss");

                        c1XLBook1.Save(Directory.GetCurrentDirectory() + path + ".xlsx");
                        // The saved file is opened with the program registered for .xlsx, on a
                        // pool thread, so the command returns without waiting for it.
                        Task.Factory.StartNew(() => Process.Start(Directory.GetCurrentDirectory() + path + ".xlsx"));
                    }
                    catch (Exception)
                    {
                        // A failing save does not throw out of the command. The user gets a
                        // warning message instead.
                        _eventAggregator.GetEvent<MessageEvent>().Publish(
                                           new MessageEventArgs(
                                              "Não foi possível exportar o relatório das unidades. Verifique se o arquivo \"relatoriounidades.xlsx\" já se encontra aberto.",
                                              Controls.Enums.TipoBotao.Ok, Controls.Enums.TipoInformacao.Aviso));
                    }

                }
                GC.Collect();
                return String.Empty;
            }
        }


        /// <summary>
        /// Measures every non-null cell with a GDI+ Graphics for the screen. Values that implement
        /// IFormattable and have an Excel format on their style are formatted with the .NET
        /// equivalent of that format. "XX" is added as padding, and the widest pixel result is
        /// converted to twips for the column. Columns with no values keep their width.
        /// </summary>
        private void AutoSizeColumns(XLSheet sheet, C1XLBook c1XLBook1)
        {
            try
            {
                using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                {
                    for (int col = 0; col < sheet.Columns.Count; col++)
                    {
                        int width = -1;
                        for (int row = 0; row < sheet.Rows.Count; row++)
                        {
                            object val = sheet[row, col].Value;
                            if (val != null)
                            {
                                var text = val.ToString();
                                var style = sheet[row, col].Style;
                                if (style != null && style.Format.Length > 0 && val is IFormattable)
                                {
                                    var dotNetFormat = XLStyle.FormatXLToDotNet(style.Format);
                                    text = ((IFormattable)val).ToString(dotNetFormat, CultureInfo.CurrentCulture);
                                }
                                var font = c1XLBook1.DefaultFont;
                                if (style != null && style.Font != null)
                                {
                                    font = style.Font;
                                }
                                // Uses the style's font when the cell has one, or the workbook's
                                // default font otherwise, so bold or larger header text is
                                // measured at its real size.
                                Size size;
                                using (var measureFont = new Font(font.FontName, (float)font.FontSize))
                                    size = Size.Ceiling(g.MeasureString(text + "XX", measureFont));
                                if (size.Width > width)
                                {
                                    width = size.Width;
                                }
                            }
                        }
                        if (width > -1)
                        {
                            sheet.Columns[col].Width = C1.WPF.Excel.C1XLBook.PixelsToTwips(width);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Resets the busy text and flag, and replaces PgControl with a fresh paging object at 25
        /// rows per page on page 1. Filter selections are left as
        /// they are.
        /// </summary>
        private void LimparCampos()
        {
            BusyContent = "Carregando Dados...";
            IsBusy = false;

            PgControl = new PaginacaoControl();
            PgControl.PaginaAtual = 1;
            PgControl.RegistrosPorPagina = 25;
        }

    }
}
