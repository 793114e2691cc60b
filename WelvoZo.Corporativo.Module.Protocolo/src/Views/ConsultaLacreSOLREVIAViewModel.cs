/*
 * Drives a WPF screen that queries lacre tramitation times through
 * ITramitacaoService.GetTempoMediaTramiteLacres. The query is filtered by an optional unit and a
 * date range, and the paging state lives in PgControl. Pesquisar loads one grid page and builds a
 * summary of averages from the first returned row. ExportXsl walks every page in 15000-row blocks,
 * writes them to a C1 Excel book, sizes the columns, saves the file and opens it. Editar looks up
 * the selected lacre's group through IAgrupadorService and asks for a new tab through the event
 * aggregator. The filter properties (CbTodasSOLREVIA, UnidadeSOLREVIA, DataInicial, DataFinal) are
 * shared by the search and the export, so both use the same criteria.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Input;
using System.Windows.Threading;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Command;
using WelvoZo.Corporativo.Infrastructure.Interfaces;
using WelvoZo.Corporativo.POCO;
using C1.WPF.Excel;
using WelvoZo.Corporativo.ServiceClient.AgrupadorService;
using WelvoZo.Corporativo.ServiceClient.EmpresaService;
using WelvoZo.Corporativo.ServiceClient.TramitacaoService;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using WelvoZo.Util.Paginacao;
using System.Windows;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Module.Protocolo.Views.Pacote;

namespace WelvoZo.Corporativo.Module.Protocolo.Views
{
    /// <summary>
    /// NonShared makes MEF build a new instance for every import, so each tab keeps its own
    /// filters, list and paging state.
    /// </summary>
    [Export(typeof(ConsultaLacreSOLREVIAViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ConsultaLacreSOLREVIAViewModel : CLTabbedViewModelBase, ITabDefinition
    {
        private readonly IEventAggregator _eventAggregator;

        private readonly ITramitacaoService _tramitacaoService;

        private readonly IEmpresaService _empresaService;

        private IAgrupadorService _agrupadorService;

        private readonly IRegionManager regionManager;

        public IEventAggregator EventAggregator { get; set; }

        private bool _cbTodasSOLREVIA = false;
        public bool CbTodasSOLREVIA
        {
            get { return this._cbTodasSOLREVIA; }
            set { _cbTodasSOLREVIA = value; this.RaisePropertyChanged(() => CbTodasSOLREVIA); }
        }

        private bool _isBusy = false;
        public bool IsBusy
        {
            get { return this._isBusy; }
            set { _isBusy = value; this.RaisePropertyChanged(() => IsBusy); }
        }

        private string _busyContent = "Carregando dados...";
        public string BusyContent
        {
            get { return this._busyContent; }
            set { _busyContent = value; this.RaisePropertyChanged(() => BusyContent); }
        }

        //Percentual
        private string _stringPercentual = string.Empty;
        public string StringPercentual
        {
            get { return this._stringPercentual; }
            set { _stringPercentual = value; this.RaisePropertyChanged(() => StringPercentual); }
        }

        private PaginacaoControl _pgControl = new PaginacaoControl();
        public PaginacaoControl PgControl
        {
            get { return _pgControl; }
            set { _pgControl = value; }
        }

        private TB_UNIDADE _unidadeSOLREVIA;
        public TB_UNIDADE UnidadeSOLREVIA
        {
            get { return _unidadeSOLREVIA; }
            set { _unidadeSOLREVIA = value; this.RaisePropertyChanged(() => UnidadeSOLREVIA); }
        }

        /// <summary>
        /// The configuration is read again on every get; nothing is cached.
        /// </summary>
        public short IdEmpresaSolrevia
        {
            get
            {
                // An absent or empty "EmpresaSolrevia" setting yields 0; any other value that is not
                // a valid short makes short.Parse throw.
                if (String.IsNullOrEmpty(ConfigurationManager.AppSettings["EmpresaSolrevia"]))
                    return 0;

                return short.Parse(ConfigurationManager.AppSettings["EmpresaSolrevia"]);
            }
        }


        /// <summary>
        /// Each read of this property calls the service again, passing the configured id (0 when
        /// unset).
        /// </summary>
        public TB_EMPRESA EmpresaSOLREVIA
        {
            get
            {
                return _empresaService.CapturarEmpresa(IdEmpresaSolrevia);
            }
        }

        private DateTime? _dtInicial;
        public DateTime? DataInicial
        {
            get { return _dtInicial; }
            set { _dtInicial = value; this.RaisePropertyChanged(() => DataInicial); }
        }

        private DateTime? _dtFinal;
        public DateTime? DataFinal
        {
            get { return _dtFinal; }
            set { _dtFinal = value; this.RaisePropertyChanged(() => DataFinal); }
        }

        /// <summary>
        /// Starts empty rather than null, so bindings have a collection before the first search.
        /// LimparCampos later sets it to null.
        /// </summary>
        private ObservableCollection<TempoMediaTramiteLacre_Result> _listaLacreSOLREVIA = new ObservableCollection<TempoMediaTramiteLacre_Result>();
        public ObservableCollection<TempoMediaTramiteLacre_Result> ListaLacreSOLREVIA
        {
            get { return _listaLacreSOLREVIA; }
            set { _listaLacreSOLREVIA = value; this.RaisePropertyChanged(() => ListaLacreSOLREVIA); }
        }

        public AsyncCommand<string, string> PesquisarCmd { get; set; }

        public AsyncCommand<string, string> ExportXslCmd { get; set; }

        public ICommand EditarCmd { get; set; }

        public ICommand LimparCmd { get; set; }

        [ImportingConstructor]
        public ConsultaLacreSOLREVIAViewModel(IAgrupadorService agrupadorService, ITramitacaoService tramitacaoService,
            IRegionManager regionManager, IEmpresaService empresaService, IEventAggregator eventAggregator)
        {
            _agrupadorService = agrupadorService;
            _tramitacaoService = tramitacaoService;
            this.regionManager = regionManager;
            _eventAggregator = eventAggregator;
            _empresaService = empresaService;
            // Commands and grid paging (page 1, 25 rows) are set up before the default date range
            // and the placeholder summary are assigned.
            RegistrarCommands();

            //Define a data inicial como o primeiro dia do mês atual
            DataInicial = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);

            //Define a data final como o fim do dia atual
            DataFinal = DateTime.Now.Date.AddDays(1).AddSeconds(-1);

            //Determina a strPercentual com *%,pois somente ao executar a pesquisa os valores serão setados corretamente
            StringPercentual = "Percentual (AGÊNCIA - CEINP): *% - Percentual (CEINP - JAD): *% - Percentual (JAD - SEDOC): *% - Percentual (AGÊNCIA - SEDOC): *%";
        }

        private void RegistrarCommands()
        {
            ExportXslCmd = new AsyncCommand<string, string>(this.ExportXsl);
            LimparCmd = new DelegateCommand(LimparCampos);
            PesquisarCmd = new AsyncCommand<string, string>(this.Pesquisar);
            EditarCmd = new DelegateCommand<object>(Editar);

            // The grid pages 25 rows at a time, while ExportXsl uses its own PaginacaoControl with
            // 15000 rows per page, so exporting does not disturb the grid's paging.
            PgControl.PaginaAtual = 1;
            PgControl.RegistrosPorPagina = 25;

        }

        public string ExportXsl(string obj)
        {
            
            // The busy flag is queued on the UI dispatcher at ContextIdle priority rather than set
            // directly, so it takes effect asynchronously while this method keeps running.
            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle,
                new Action(() =>
                {
                    IsBusy = true;
                }));

            C1XLBook c1XLBook1 = new C1XLBook();
            int linha = 0;
            // This is the index of the last column, not a count. The loops use <= so they cover
            // columns 0 through 11, twelve in all.
            int totalColunas = 11;

            #region Criação do Cabeçalho

            // linha is still 0 at this point, so this takes the book's first sheet. Afterwards
            // linha serves only as the row index.
            var sheet = c1XLBook1.Sheets[linha];
            sheet[linha, 0].Value = "CEINP";
            sheet[linha, 1].Value = "Nº do LACRE";
            sheet[linha, 2].Value = "Data entrada CEINP";
            sheet[linha, 3].Value = "Nome do usuário";
            sheet[linha, 4].Value = "Data entrada JAD";
            sheet[linha, 5].Value = "Nome do usuário";
            sheet[linha, 6].Value = "Quant. envelope";
            sheet[linha, 7].Value = "Dias úteis AGÊNCIA - CEINP";
            sheet[linha, 8].Value = "Dias úteis CEINP - JAD";
            sheet[linha, 9].Value = "Dias úteis JAD - SEDOC";
            sheet[linha, 10].Value = "Dias úteis CEINP - SEDOC";
            sheet[linha, 11].Value = "Dias úteis AGÊNCIA - SEDOC";
            var styleHeader = new XLStyle(c1XLBook1);
            styleHeader.ForeColor = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("White");
            styleHeader.BackColor = System.Windows.Media.Color.FromRgb(0, 0, 128);
            for (int i = 0; i <= totalColunas; i++)
            {
                sheet[linha, i].Style = styleHeader;
            }
            // Data rows start at row 1, below the header.
            linha++;

            #endregion Criação do Cabeçalho

            PaginacaoControl pag = new PaginacaoControl();
            //Define a página a se iniciar a partir da página 1
            pag.RegistrosPorPagina = 15000;
            pag.PaginaAtual = 1;

            // Incremented only inside dispatcher callbacks, so the count shown in BusyContent may
            // trail the rows already written.
            float qtdItensCarregados = 0;

            ObservableCollection<TempoMediaTramiteLacre_Result> carregarDados = new ObservableCollection<TempoMediaTramiteLacre_Result>();

            // Pages are requested one after another; the loop ends when a page comes back empty.
            // For example, 32000 matching records at 15000 per page fill pages 1, 2 and 3, and
            // page 4 is empty.
            while (carregarDados != null)
            {
                // When CbTodasSOLREVIA is false, UnidadeSOLREVIA must be set, or reading CO_SEQ_UNIDADE
                // throws before any page is fetched.
                carregarDados = _tramitacaoService.GetTempoMediaTramiteLacres(CbTodasSOLREVIA ? (int?)null : (int)UnidadeSOLREVIA.CO_SEQ_UNIDADE,
                    DataInicial, DataFinal, ref pag);

                // An empty first page still leads to saving and opening a sheet that holds only
                // the header row.
                if (carregarDados.Count == 0)
                    break;

                foreach (TempoMediaTramiteLacre_Result item in carregarDados)
                {
                    sheet[linha, 0].Value = item.SOLREVIA;
                    // Missing text and dates are written as "-". Dates use the fixed format
                    // dd/MM/yyyy HH:mm:ss, so they do not depend on the culture.
                    sheet[linha, 1].Value = !String.IsNullOrEmpty(item.LACRE) ? item.LACRE : "-";
                    sheet[linha, 2].Value = item.ENTRADA_SOLREVIA.HasValue ? item.ENTRADA_SOLREVIA.Value.ToString("dd/MM/yyyy HH:mm:ss") : "-";
                    sheet[linha, 3].Value = !String.IsNullOrEmpty(item.USUARIO_SOLREVIA) ? item.USUARIO_SOLREVIA : "-";
                    sheet[linha, 4].Value = item.ENTRADA_JAD.HasValue ? item.ENTRADA_JAD.Value.ToString("dd/MM/yyyy HH:mm:ss") : "-";
                    sheet[linha, 5].Value = !String.IsNullOrEmpty(item.USUARIO_JAD) ? item.USUARIO_JAD : "-";
                    // Nullable counts and day values are written as their numbers when present and
                    // as "-" when absent, which keeps empty cells distinguishable from zero.
                    if (!item.QUANT_ENVELOPE.HasValue)
                        sheet[linha, 6].Value = "-";
                    else
                        sheet[linha, 6].Value = item.QUANT_ENVELOPE;
                    if (!item.AGENCIA_SOLREVIA.HasValue)
                        sheet[linha, 7].Value = "-";
                    else
                        sheet[linha, 7].Value = item.AGENCIA_SOLREVIA;
                    if (!item.SOLREVIA_JAD.HasValue)
                        sheet[linha, 8].Value = "-";
                    else
                        sheet[linha, 8].Value = item.SOLREVIA_JAD;
                    if (!item.JAD_SEDOC.HasValue)
                        sheet[linha, 9].Value = "-";
                    else
                        sheet[linha, 9].Value = item.JAD_SEDOC;
                    if (!item.SOLREVIA_SEDOC.HasValue)
                        sheet[linha, 10].Value = "-";
                    else
                        sheet[linha, 10].Value = item.SOLREVIA_SEDOC;
                    // Unlike the other columns, AGENCIA_SEDOC is written as it comes, with no "-"
                    // substitution.
                    sheet[linha, 11].Value = item.AGENCIA_SEDOC;

                    //Linhas ímpares recebem cor de fundo para que a planilha seja listrada igual ao que é apresentado no grid
                    var style = new XLStyle(c1XLBook1);
                    // The header is row 0, so rows 1, 3, 5 and so on get the light blue fill and
                    // black text, while even data rows keep the default style.
                    if (linha % 2 == 1)
                    {
                        style.BackColor = System.Windows.Media.Color.FromRgb(173, 216, 230);
                        style.ForeColor = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("Black");

                        for (int i = 0; i <= totalColunas; i++)
                        {
                            sheet[linha, i].Style = style;
                        }

                    }
                    linha++;


                    Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle,
                        new Action(() =>
                        {
                            qtdItensCarregados++;
                            // The total comes from pag as it stands when the callback runs, giving
                            // text such as "Carregando dados... 120/32000".
                            BusyContent = "Carregando dados... "+qtdItensCarregados + "/" + pag.TotalRegistros;
                        }));
                }
                // Moving to the next page number is what makes the next service call return the
                // next block; without it the same page would be fetched forever.
                pag.PaginaAtual++;
            }

            AutoSizeColumns(sheet, c1XLBook1);
            try
            {
                // The name starts with a backslash so it joins onto the current directory. The
                // timestamp, down to the second, gives each export its own file name.
                string nomeArquivo = @"\relatoriolacres_" + DateTime.Now.ToString("ddMMyyyyHHmmss");
                c1XLBook1.Save(Directory.GetCurrentDirectory() + nomeArquivo + ".xlsx");
                // Starting a process on the .xlsx path opens it in whatever application the system
                // associates with that file type.
                System.Diagnostics.Process.Start(Directory.GetCurrentDirectory() + nomeArquivo + ".xlsx");
            }
            catch (Exception)
            {
                // A failure while saving or opening clears the busy state, resets the busy text
                // and publishes an error dialog. The method does not rethrow.
                Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle,
                    new Action(() =>
                    {
                        IsBusy = false;
                        BusyContent = "Carregando Dados...";
                    }));

                MessageEventArgs msgErroXLS = new MessageEventArgs("Não foi possível exportar os trâmites dos lacres da CEINP. Verifique se o arquivo \"relatoriolacres.xlsx\" já se encontra aberto.", TipoBotao.Ok, TipoInformacao.Erro);
                _eventAggregator.GetEvent<MessageEvent>().Publish(msgErroXLS);
            }

            // Queued whether or not the save succeeded, so the busy indicator is always cleared
            // after an export.
            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle,
             new Action(() =>
             {
                 IsBusy = false;
               
             }));

            // The return value carries no data; AsyncCommand needs a string result.
            return string.Empty;
        }

        /// <summary>
        /// Puts every filter, the summary text and the paging back to their startup values.
        /// </summary>
        private void LimparCampos()
        {
            BusyContent = "Carregando Dados...";
            StringPercentual = "Percentual (AGÊNCIA - CEINP): *% - Percentual (CEINP - JAD): *% - Percentual (JAD - SEDOC): *% - Percentual (AGÊNCIA - SEDOC): *%";

            //Default do campo IsBusy, quando iniciar a chamada a pesquisa colocar IsBusy como TRUE e quando a pesquisa for concluida colocar IsBusy como FALSE
            IsBusy = false;

            //Default do CheckBox
            CbTodasSOLREVIA = false;

            //Limpa a unidade selecionada
            UnidadeSOLREVIA = null;

            //Define a data inicial como o primeiro dia do mês atual
            DataInicial = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);

            //Define a data final como o fim do dia atual
            DataFinal = DateTime.Now.Date.AddDays(1).AddSeconds(-1);

            // The list becomes null, not empty, until the next search assigns a new one.
            ListaLacreSOLREVIA = null;

            // The paging object is replaced with a new instance reset to page 1 and 25 rows, the
            // same values RegistrarCommands sets.
            PgControl = new PaginacaoControl();
            PgControl.PaginaAtual = 1;
            PgControl.RegistrosPorPagina = 25;

        }

        /// <summary>
        /// agrupador must be non-null, since ToString is called on it both for the lookup and for
        /// the tab header.
        /// </summary>
        private void Editar(object agrupador)
        {
            // Every "LC" is removed from the lacre text before it is used as the LACRE metadata
            // value; for example, "LC12345" is searched as "12345" among groups of type Lacre.
            var agrupadorResult = _agrupadorService.FilterNotPaged(new POCO.Pesquisa.Agrupador { TipoGrupo = POCO.Enums.TipoGrupo.Lacre,
            Metadatas = new List<POCO.Pesquisa.Metadata>{ new POCO.Pesquisa.Metadata { Codigo = (short)FuncoesEspeciais.LACRE, Valor = agrupador.ToString().Replace("LC","") } }}, null);

            // When nothing matches, no tab is opened and no message is shown.
            if (agrupadorResult.Any())
            {
                // If several groups match, the last one's CO_SEQ_GRUPO is used. The tab receives
                // it together with MaloteGridView as the active inner tab.
                var parameters = new Dictionary<string, object>() { { "Agrupador", agrupadorResult.Last().CO_SEQ_GRUPO }, { "AbaAtiva", typeof(MaloteGridView) } };

                // The header keeps the original text, prefix included, e.g. "LACRE: LC12345".
                var tab = new TabEventArgs
                {
                    Header = string.Format("LACRE: {0}", agrupador.ToString()),
                    TransferObjects = parameters,
                    ViewType = typeof(PesquisarPacoteView)
                };

                _eventAggregator.GetEvent<AdicionarTabEvent>().Publish(tab);
            }

        }

        private string Pesquisar(string param)
        {
            // Here IsBusy is set directly rather than through the dispatcher as ExportXsl does.
            IsBusy = true;
            BusyContent = "Carregando dados...";
            // pgControl is the same object as PgControl, so the ref call works directly on
            // PgControl.
            PaginacaoControl pgControl = PgControl;
            // This uses the same unit precondition as the export: when CbTodasSOLREVIA is false,
            // UnidadeSOLREVIA must be set. The service receives the current page and page size
            // through pgControl.
            ListaLacreSOLREVIA = _tramitacaoService.GetTempoMediaTramiteLacres(CbTodasSOLREVIA ? (int?)null : (int)UnidadeSOLREVIA.CO_SEQ_UNIDADE, DataInicial, DataFinal, ref pgControl);

            // The paging values, including the total record count, are copied back field by field
            // into PgControl.
            PgControl.PaginaAtual = pgControl.PaginaAtual;
            PgControl.RegistrosPorPagina = pgControl.RegistrosPorPagina;
            PgControl.TotalRegistros = pgControl.TotalRegistros;


            // ListaLacreSOLREVIA is assumed non-null here; an empty result restores the "*%"
            // placeholders and reports ERRO_012.
            if (ListaLacreSOLREVIA.Count == 0)
            {
                StringPercentual = "Percentual (AGÊNCIA - CEINP): *% - Percentual (CEINP - JAD): *% - Percentual (JAD - SEDOC): *% - Percentual (AGÊNCIA - SEDOC): *%";
                MessageEventArgs me = new MessageEventArgs(Resources.ERRO_012, TipoBotao.Ok, TipoInformacao.Erro);
                _eventAggregator.GetEvent<MessageEvent>().Publish(me);
            }
            else
            {
                //Mostra o percentual de acordo com o tempo médio dos trâmites realizados para chegar em X UNIDADE
                StringPercentual = string.Format("Percentual (AGÊNCIA - CEINP): {0}% - Percentual (CEINP - JAD): {1}% - Percentual (JAD - SEDOC): {2}% - Percentual (AGÊNCIA - SEDOC): {3}%",
                     ListaLacreSOLREVIA.First().AVG_AGENCIA_SOLREVIA.HasValue? ListaLacreSOLREVIA.First().AVG_AGENCIA_SOLREVIA.Value.ToString("N2"):"*", 
                     ListaLacreSOLREVIA.First().AVG_SOLREVIA_JAD.HasValue ? ListaLacreSOLREVIA.First().AVG_SOLREVIA_JAD.Value.ToString("N2") : "*", 
                     ListaLacreSOLREVIA.First().AVG_JAD_SEDOC.HasValue ? ListaLacreSOLREVIA.First().AVG_JAD_SEDOC.Value.ToString("N2") : "*",
                     ListaLacreSOLREVIA.First().AVG_AGENCIA_SEDOC.HasValue ? ListaLacreSOLREVIA.First().AVG_AGENCIA_SEDOC.Value.ToString("N2") : "*");
            }

            return string.Empty;
        }

        //LOGICA SOBRE COMO AUTO AJUSTAR O TAMANHO DAS COLUNAS
        void AutoSizeColumns(XLSheet sheet, C1XLBook c1XLBook1)
        {
            // A Graphics for the screen (handle zero) is used only to measure text in pixels;
            // nothing is drawn.
            using (var graphics = Graphics.FromHwnd(IntPtr.Zero))
            {
                // Each column's width is set to its widest cell, header included.
                for (int iCol = 0; iCol < sheet.Columns.Count; iCol++)
                {
                    // fit col to widest item
                    int autoWidth = -1;
                    for (int iRow = 0; iRow < sheet.Rows.Count; iRow++)
                    {
                        object val = sheet[iRow, iCol].Value;
                        if (val != null)
                        {
                            string str = val.ToString();
                            XLStyle style = sheet[iRow, iCol].Style;
                            // Formattable values whose cell style has a format are measured with
                            // that format converted to a .NET format string, so the measured text
                            // matches what the cell shows.
                            if (style != null && style.Format.Length > 0 && val is IFormattable)
                            {
                                string net = XLStyle.FormatXLToDotNet(style.Format);
                                str = ((IFormattable)val).ToString(net, CultureInfo.CurrentCulture);
                            }
                            // Text is measured in the cell style's font when one is set, and
                            // otherwise in the book's default font.
                            XLFont font = c1XLBook1.DefaultFont;
                            if (style != null && style.Font != null)
                                font = style.Font;
                            // "XX" adds padding of about two characters to each cell's width. A
                            // new Font is created on every measurement and disposed after use.
                            System.Drawing.Size sz;
                            using (Font fonteMedida = new Font(font.FontName, font.FontSize))
                                sz = System.Drawing.Size.Ceiling(graphics.MeasureString(str + "XX", fonteMedida));
                            if (sz.Width > autoWidth)
                                autoWidth = sz.Width;
                        }
                    }
                    // set column width
                    if (autoWidth > -1)
                        sheet.Columns[iCol].Width = C1XLBook.PixelsToTwips(autoWidth);
                }
            }
        }

        public void DefineTab(object parameter)
        {
        }

        public void DefineTab(IDictionary<string, object> parameters)
        {
        }
    }
}
