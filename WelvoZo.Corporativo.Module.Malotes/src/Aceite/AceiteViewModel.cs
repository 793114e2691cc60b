#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Controls.ExtensionMethods;
using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Command;
using WelvoZo.Corporativo.Module.Malotes.Base;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Enums;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.ServiceClient.AgrupadorService;
using WelvoZo.Corporativo.ServiceClient.DistribuirImageService;
using WelvoZo.Corporativo.ServiceClient.ProdutoService;
using WelvoZo.Corporativo.ServiceClient.TramitacaoService;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Controls.Enums;
using System.Windows;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Util.Paginacao;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ObjectBuilder2;
using C1.WPF.Excel;
using SituacaoTramite = WelvoZo.Corporativo.POCO.Enums.SituacaoTramite;
using Color = System.Windows.Media.Color;
using ColorConverter = System.Windows.Media.ColorConverter;
using Size = System.Drawing.Size;

#endregion

namespace WelvoZo.Corporativo.Module.Malotes.Views.Aceite
{
    [Export(typeof(AceiteViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class AceiteViewModel : AceiteViewModelBase
    {
        #region Propriedades

        /// <summary>
        /// Exposes the aggregator injected by the constructor to other classes in this assembly; it
        /// has no setter.
        /// </summary>
        internal IEventAggregator EventAggregator
        {
            get { return _eventAggregator; }
        }

        public ICommand LimparCmd
        {
            get { return _limparCmd; }
            set
            {
                _limparCmd = value;
                RaisePropertyChanged(() => LimparCmd);
            }
        }

        public ICommand TabIndexCmd
        {
            get { return _tabIndexCmd; }
            set
            {
                _tabIndexCmd = value;
                RaisePropertyChanged(() => TabIndexCmd);
            }
        }


        public string BusyText { get { return _busyText; } set { _busyText = value; RaisePropertyChanged(() => BusyText); } }
        private string _busyText = "Carregando Dados...";

        public ICommand PesquisarCmd
        {
            get { return _pesquisarCmd; }
            set
            {
                _pesquisarCmd = value;
                RaisePropertyChanged(() => PesquisarCmd);
            }
        }

       

        public Visibility Exportar
        {
            get { return _exportar; }
            set
            {
                _exportar = value;
                RaisePropertyChanged(() => Exportar);
            }
        }
        private Visibility _exportar = Visibility.Hidden;

        /// <summary>
        /// Besides storing the flag, the setter copies it to both tab grids' view models. It skips
        /// a grid whose view is not found, for example before the constructor has added the tabs.
        /// </summary>
        public bool CanApresentaMensagem
        {
            get { return _canApresentarMensagem; }
            set
            {
                _canApresentarMensagem = value;
                if (GridAceiteItens != null)
                    GridAceiteItens.ViewModel.CanApresentaMensagem = value;
                if (GridAceiteMalotes != null)
                    GridAceiteMalotes.ViewModel.CanApresentaMensagem = value;
                RaisePropertyChanged(() => CanApresentaMensagem);
            }
        }

        public ICommand FecharItensMaloteCmd
        {
            get { return _fecharItensMaloteCmd; }
            set {
                _fecharItensMaloteCmd = value;
                RaisePropertyChanged(() => FecharItensMaloteCmd);
            }
        }

        public ICommand FecharItensLacreCmd
        {
            get { return _fecharItensLacreCmd; }
            set {
                _fecharItensLacreCmd = value;
                RaisePropertyChanged(() => FecharItensLacreCmd);
            }
        }

        public bool IsBusy
        {
            get { return _isBusy; }
            set {
                _isBusy = value;
                RaisePropertyChanged(() => IsBusy);
            }
        }

        /// <summary>
        /// The setter only stores the command and raises no change notification.
        /// </summary>
        public ICommand ChamadaExcelCmd
        {
            get { return _chamadaExcelCmd; }
            set { _chamadaExcelCmd = value; }
        }

        /// <summary>
        /// This property is not filled in by RegistrarCommands. AceitarItem runs whatever command
        /// is stored here.
        /// </summary>
        public ICommand AceitarItemCmd
        {
            get { return _aceitarItemCmd; }
            set { _aceitarItemCmd = value;
                  RaisePropertyChanged(() => AceitarItemCmd);
            }
        }

        public ICommand AceitarItemLacreCmd
        {
            get { return _aceitarItemLacreCmd; }
            set { _aceitarItemLacreCmd = value;
                  RaisePropertyChanged(() => AceitarItemLacreCmd);
            }
        }

        public ObservableCollection<TA_TIPO_GRUPO> ListaGrupo
        {
            get { return _listaGrupo; }
            set
            {
                _listaGrupo = value;
                RaisePropertyChanged(() => ListaGrupo);
            }
        }

        /// <summary>
        /// Holds the number the user typed. PesquisarAceite puts it in one of four places,
        /// depending on the selected group type: the envelope number, the document code, the lacre
        /// metadata value, or the agrupador code.
        /// </summary>
        public long? NuAgrupador
        {
            get { return _nuAgrupador; }
            set
            {
                _nuAgrupador = value;
                RaisePropertyChanged(() => NuAgrupador);
            }
        }

        public TA_TIPO_GRUPO TipoGrupoSelecionado
        {
            get { return _tipoGrupoSelecionado; }
            set
            {
                _tipoGrupoSelecionado = value;
                RaisePropertyChanged(() => TipoGrupoSelecionado);
            }
        }

        public long? CoMalote
        {
            get { return _coMalote; }
            set { _coMalote = value;
                RaisePropertyChanged(() => CoMalote);
            }
        }

        public long? CoLacre
        {
            get { return _coLacre; }
            set
            {
                _coLacre = value;
                RaisePropertyChanged(() => CoLacre );
            }
        }

        public bool CanEdit
        {
            get { return _canEdit; }
            set
            {
                _canEdit = value;
                RaisePropertyChanged(()=> CanEdit);
            }
        }

        public long CoTramite { 
            get { return _coTramite; }
            set { _coTramite = value; RaisePropertyChanged(() => CoTramite); } 
        }

        public SituacaoTramite SituacaoTramite { get; set; }
        public string Documento { get; set; }

        /// <summary>
        /// Lists each SituacaoTramite value once. Distinct drops the repeats that Enum.GetValues
        /// returns when two names share one value.
        /// </summary>
        public IEnumerable<SituacaoTramite> SituacaoTramites
        {
            get { return Enum.GetValues(typeof(SituacaoTramite)).Cast<SituacaoTramite>().Distinct(); }
        }

        /// <summary>
        /// A non-null start date also overwrites both dtIniTramite and dtFimTramite with the same
        /// value. Setting null leaves them as they were. DataFinal never touches them.
        /// </summary>
        public DateTime? DataInicial
        {
            get { return dataInicial; }
            set
            {
                dataInicial = value;
                if (dataInicial != null)
                {
                    dtIniTramite = dataInicial;
                    dtFimTramite = dataInicial;
                }
                RaisePropertyChanged(() => DataInicial);
            }
        }

        public DateTime? DataFinal
        {
            get { return dataFinal; }
            set
            {
                dataFinal = value;
                RaisePropertyChanged(() => DataFinal);
            }
        }

        /// <summary>
        /// The setter raises no change notification. The DataInicial setter writes the backing
        /// field directly.
        /// </summary>
        public DateTime? DtIniTramite {
            get { return dtIniTramite; }
            set { dtIniTramite = value; }
        }

        public DateTime? DtFimTramite
        {
            get { return dtFimTramite; }
            set { dtFimTramite = value; }
        }

        public TB_UNIDADE UnidadeTramite
        {
            get { return unidadeTramite; }
            set
            {
                unidadeTramite = value;
                RaisePropertyChanged(() => UnidadeTramite);
            }
        }

        public TB_UNIDADE UnidadeDestino
        {
            get { return unidadeDestino; }
            set
            {
                unidadeDestino = value;
                RaisePropertyChanged(() => UnidadeDestino);
            }
        }

        public TB_EMPRESA EmpresaDestino
        {
            get { return empresaDestino; }
            set
            {
                empresaDestino = value;
                RaisePropertyChanged(()=> EmpresaDestino);
            }
        }

        /// <summary>
        /// A tri-state flag, where null means not chosen. PreencheEntidade turns both flags to true
        /// when both are null. GerarExcel reads both flags to build the "Procedência" text.
        /// </summary>
        public bool? TipoRecebido
        {
            get { return _tipoRecebido; }
            set { _tipoRecebido = value; }
        }

        public bool? TipoEnviado
        {
            get { return _tipoEnviado; }
            set { _tipoEnviado = value; }
        }

        /// <summary>
        /// Holds the filter built by the last PesquisarAceite call. GerarExcel queries with it on
        /// the Documentos/Grupos tab. Before any search it is an empty Tramite.
        /// </summary>
        public Tramite ParamTramiteItens {
            get { return paramTramiteItens; }
            set { paramTramiteItens = value; }
        }

        /// <summary>
        /// The envelope counterpart of ParamTramiteItens. GerarExcel uses it on the Envelopes tab.
        /// </summary>
        public Tramite ParamTramiteMalotes {
            get { return paramTramiteMalotes; }
            set { paramTramiteMalotes = value; }
        }

        public AsyncCommand<string, string> GerarExcelCmd { get; set; }

        /// <summary>
        /// Looked up from the tab contents on every access rather than cached. It is therefore
        /// null-checked wherever it may run before the tabs exist.
        /// </summary>
        public GridAceiteItensView GridAceiteItens
        {
            get { return GetTabContent<GridAceiteItensView>(); }
        }

        public GridAceiteMalotesView GridAceiteMalotes
        {
            get { return GetTabContent<GridAceiteMalotesView>(); }
        }

        #endregion

        #region Variaveis

        private readonly IEventAggregator _eventAggregator;
        private IAgrupadorService _agrupadorService;
        private readonly IProdutoService _produtoService;
        private readonly ITramitacaoService _tramiteService;
        private readonly IDistribuirImageService _imagemService;
        private ICommand _limparCmd;
        private ICommand _tabIndexCmd;
        private ICommand _pesquisarCmd;
        private bool _canApresentarMensagem;
        private ICommand _fecharItensMaloteCmd;
        private ICommand _fecharItensLacreCmd;
        private bool _isBusy;
        private ICommand _chamadaExcelCmd;
        private ICommand _aceitarItemCmd;
        private ICommand _aceitarItemLacreCmd;
        private ObservableCollection<TA_TIPO_GRUPO> _listaGrupo;
        private long? _nuAgrupador;
        private TA_TIPO_GRUPO _tipoGrupoSelecionado;
        private long? _coMalote;
        private long? _coLacre;
        private bool _canEdit;
        private long _coTramite;
        private DateTime? dataInicial;
        private DateTime? dataFinal;
        private DateTime? dtIniTramite;
        private DateTime? dtFimTramite;
        private TB_UNIDADE unidadeTramite;
        private TB_UNIDADE unidadeDestino;
        private TB_EMPRESA empresaDestino;
        private bool? _tipoRecebido;
        private bool? _tipoEnviado;
        private Tramite paramTramiteItens = new Tramite();
        private Tramite paramTramiteMalotes = new Tramite();

        #endregion

        #region Construtores

        /// <summary>
        /// RegistrarCommands runs before the tabs are added. Envelopes is added first and
        /// Documentos/Grupos second. GerarExcel and VisibilidadeBtnExport treat tab index 0 as
        /// Envelopes and index 1 as the items grid.
        /// </summary>
        [ImportingConstructor]
        public AceiteViewModel(IProdutoService produtoService, IEventAggregator eventAggregator,
                               IAgrupadorService agrupadorService,
            ITramitacaoService tramitacaoService, IDistribuirImageService imagemService)
        {
            _eventAggregator = eventAggregator;
            _agrupadorService = agrupadorService;
            _produtoService = produtoService;
            _tramiteService = tramitacaoService;
            _imagemService = imagemService;

            RegistrarCommands();

            this.AddTab<GridAceiteMalotesView, GridAceiteMalotesViewModel>("Envelopes", "Envelopes");            
            this.AddTab<GridAceiteItensView, GridAceiteItensViewModel>("Documentos/Grupos", "Documentos, Pacotes, Caixas, Lacre etc...");

            ListaGrupo = new ObservableCollection<TA_TIPO_GRUPO>(_agrupadorService.ListarTipoGrupo());
            ListaGrupo.Insert(0, new TA_TIPO_GRUPO { CO_SEQ_TIPO_GRUPO = 0, DS_DESCRICAO = "Todos" });
            // LimparCamposAceite resets the situation to this same default.
            SituacaoTramite = SituacaoTramite.PendenteRecebimento;

            // Changes the UI culture of the thread running the constructor, not only this view
            // model's culture.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("pt-BR");
        }
        #endregion

        #region Metodos

        /// <summary>
        /// Creates the clear, search, tab-change and export commands. The accept and close commands
        /// are not created here; their wrapper methods run whatever their properties hold. The
        /// backing fields are assigned directly, so no change notification is raised for them.
        /// </summary>
        public void RegistrarCommands()
        {
            _limparCmd = new Microsoft.Practices.Prism.Commands.DelegateCommand<object>(LimparCamposAceite);
            _pesquisarCmd = new Microsoft.Practices.Prism.Commands.DelegateCommand<object>(PesquisarAceite);
            _tabIndexCmd = new Microsoft.Practices.Prism.Commands.DelegateCommand(VisibilidadeBtnExport);
            // The completion handler clears the IsBusy flag that GerarExcel sets when it starts.
            GerarExcelCmd = new AsyncCommand<string, string>(GerarExcel);
            GerarExcelCmd.WorkedCompleted += GerarExcelCmd_WorkedCompleted;
        }

        /// <summary>
        /// Runs after GerarExcel returns, including when the save failed, because GerarExcel
        /// catches failures from saving or opening the file itself.
        /// </summary>
        void GerarExcelCmd_WorkedCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            this.IsBusy = false;
        }

        /// <summary>
        /// The argument p is not read, and the method always returns an empty string. The sheet
        /// layout is fixed: a title in row 0, four filter rows from row 2 to row 5, column headers
        /// in row 7 and data from row 8. A total goes two rows below the last data row. Columns are
        /// then auto-sized and the file is saved and opened.
        /// </summary>
        private string GerarExcel(string p)
        {
            this.IsBusy = true;
            C1XLBook c1XLBook1 = new C1XLBook();
            int Row = 0;
            // A float counter captured by the dispatched delegates. It is only incremented inside
            // those delegates, so it counts progress updates that have actually run on the
            // dispatcher.
            var qtdItensCarregados = 0f;
            // BusyText updates are posted to the application dispatcher at ContextIdle priority.
            // The progress shown can therefore lag behind the rows already written.
            System.Windows.Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle,
                          ((Action)delegate
                          {
                              BusyText = "Carregando dados... ";
                          }));

            // Row is 0 here, so this takes the first sheet of the new book.
            XLSheet sheet = c1XLBook1.Sheets[Row];

            XLStyle HeaderStyle = new XLStyle(c1XLBook1);
            HeaderStyle.ForeColor = (Color)ColorConverter.ConvertFromString("White");
            HeaderStyle.BackColor = Color.FromRgb(0, 0, 128);

            XLStyle toCellStyle = new XLStyle(c1XLBook1);
            toCellStyle.ForeColor = (Color)ColorConverter.ConvertFromString("black");
            toCellStyle.BackColor = Color.FromRgb(173, 216, 230);

            sheet[Row, 0].Value = "Dados Exportados Tela De Aceite";
            sheet[Row, 0].Style = HeaderStyle;
            // Jumps to row 2, which leaves row 1 blank under the title.
            Row = 2;
            string dataInicio = this.dataInicial.HasValue ? this.dataInicial.Value.ToString("dd/MM/yyyy") : string.Empty;
            string dataFim = this.dataFinal.HasValue ? this.dataFinal.Value.ToString("dd/MM/yyyy") : string.Empty;
            string tenviado = this.TipoEnviado == true ? "Enviados" : string.Empty;
            string trecebido = this.TipoRecebido == true ? "Recebidos" : string.Empty;
            // With both flags true this gives "Enviados e Recebidos". With Enviado true and
            // Recebido false it gives "Enviados". With both still null it gives " e ", because
            // neither flag equals false.
            string procedencia = this.TipoEnviado == false || this.TipoRecebido == false ? string.Format("{0}{1}", tenviado, trecebido) : string.Format("{0} e {1}", tenviado, trecebido);

            sheet[Row, 0].Value = string.Format("Período: De {0} a {1}", dataInicio, dataFim);
            sheet[Row, 1].Value = string.Format("Procedência: {0}", procedencia);
            Row++;
            sheet[Row, 0].Value = string.Format("Número do documento: {0}", this.Documento);
            sheet[Row, 1].Value = string.Format("Empresa: {0}", this.empresaDestino != null ? this.empresaDestino.DS_NOME_EMPRESA : string.Empty);
            Row++;
            sheet[Row, 0].Value = string.Format("Tipo de Documento: {0}", this.TipoGrupoSelecionado.DS_DESCRICAO);
            sheet[Row, 1].Value = string.Format("Unidade: {0}", this.unidadeDestino != null ? this.unidadeDestino.DS_NOME_UNIDADE : string.Empty);
            Row++;
            sheet[Row, 0].Value = string.Format("Status do Trâmite: {0}", this.SituacaoTramite.ToString());
            // Index 0 is named Envelopes and any other index Documentos/Grupos, matching the
            // switch below.
            sheet[Row, 1].Value = string.Format("Aba de Resultados: {0}", this.TabSelectedIndex.Equals(0) ? "Envelopes" : "Documentos/Grupos");

            // Rows 2 to 5 are the four filter rows written above. Only their first two columns get
            // the light blue style.
            for (int i = 2; i <= 5; i++)
            {
                sheet[i, 0].Style = toCellStyle;
                sheet[i, 1].Style = toCellStyle;
            }

            // Row 6 stays blank, and the column headers go in row 7.
            Row = 7;

            switch (TabSelectedIndex)
            {
                case 0:
                    // Fetches all envelope trâmites for the last search's filter without paging.
                    // The string list names related entity paths passed along with the filter.
                    ObservableCollection<TB_TRAMITE> listaTramiteExcel = _tramiteService.FilterPendentNotPaged(paramTramiteMalotes, new ObservableCollection<string>(new List<string>() { "VW_UNIDADE_DESTINO", "VW_UNIDADE_ORIGEM", "VW_USUARIO", "TA_TRAMITE_CONVERSA", "TB_AGRUPADOR.TA_TIPO_GRUPO", "TB_DOCUMENTOS", "TB_AGRUPADOR.RL_AGRUPADOR_METADATA" }));
                    sheet[Row, 0].Value = "Status do Trâmite";
                    sheet[Row, 1].Value = "Nº Envelope";
                    sheet[Row, 2].Value = "Data de Envio";
                    sheet[Row, 3].Value = "Unidade de Origem";
                    sheet[Row, 4].Value = "Unidade de Destino";
                    sheet[Row, 5].Value = "Usuário Responsável";

                    for (int i = 0; i <= 5; i++)
                    {
                        sheet[Row, i].Style = HeaderStyle;
                    }

                    Row++;
                    // Data starts at row 8. Odd rows get light blue shading, so the first record
                    // (row 8) is plain and the second (row 9) is shaded. A new style object is
                    // created for each record, but it is only applied on odd rows.
                    foreach (var x in listaTramiteExcel)
                    {
                        sheet[Row, 0].Value = ((SituacaoTramite)x.ST_TRAMITE).ToString();
                        sheet[Row, 1].Value = x.TB_MALOTES == null ? string.Empty : x.TB_MALOTES.NUMERO_FORMATADO;
                        sheet[Row, 2].Value = x.DT_TRAMITE.ToString("dd/MM/yyyy");
                        sheet[Row, 3].Value = x.VW_UNIDADE_ORIGEM == null ? string.Empty : x.VW_UNIDADE_ORIGEM.DS_NOME_UNIDADE;
                        sheet[Row, 4].Value = x.VW_UNIDADE_DESTINO == null ? string.Empty : x.VW_UNIDADE_DESTINO.DS_NOME_UNIDADE;
                        sheet[Row, 5].Value = x.VW_USUARIO == null ? string.Empty : x.VW_USUARIO.DS_NOME;

                        XLStyle estilos = new XLStyle(c1XLBook1);
                        if (Row % 2 == 1)
                        {
                            estilos.BackColor = Color.FromRgb(173, 216, 230);
                            estilos.ForeColor = (Color)ColorConverter.ConvertFromString("Black");
                            for (int i = 0; i <= 5; i++)
                            {
                                sheet[Row, i].Style = estilos;
                            }
                        }
                        Row++;

                        // One progress update is posted per record, showing for example
                        // "Carregando dados... 3/120" once three updates have run.
                        System.Windows.Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle,
                          ((Action)delegate
                          {
                              qtdItensCarregados++;
                              BusyText = "Carregando dados... " + qtdItensCarregados + "/" + listaTramiteExcel.Count();
                          }));
                    }
                    // The extra Row++ leaves one blank row before the total. For example, three
                    // records fill rows 8 to 10, Row becomes 11 after the loop and 12 here, and
                    // the total goes in row 12, column 5.
                    var total = string.Format("Total: {0}", listaTramiteExcel.Count);
                    Row++;
                    sheet[Row, 5].Value = total;
                    sheet[Row, 5].Style = HeaderStyle;
                break;
                case 1:
                    // The items tab is queried with ParamTramiteItens and a longer list of related
                    // paths, which includes the documents' groups and parent groups.
                    ObservableCollection<TB_TRAMITE> listTramiteLacresExcel = _tramiteService.FilterPendentLacresNotPaged(this.ParamTramiteItens, new ObservableCollection<string>(new List<string>() { "TB_AGRUPADOR.RL_AGRUPADOR_METADATA", "TB_AGRUPADOR.TA_TIPO_GRUPO", "VW_UNIDADE_DESTINO", "VW_UNIDADE_ORIGEM", "VW_USUARIO", "TA_TRAMITE_CONVERSA", "TB_DOCUMENTOS", "TB_DOCUMENTOS.RL_DOC_GRUPO.TB_AGRUPADOR", "TB_AGRUPADOR.RL_AGRUPADOR_AGRUPADOR_PAIS.TB_AGRUPADOR_PAI" }));
                    sheet[Row, 0].Value = "Status do Trâmite";
                    sheet[Row, 1].Value = "Data";
                    sheet[Row, 2].Value = "Tipo";
                    sheet[Row, 3].Value = "Número";
                    sheet[Row, 4].Value = "Unidade de Origem";
                    sheet[Row, 5].Value = "Unidade de Destino";
                    sheet[Row, 6].Value = "Usuário Responsável";
                    sheet[Row, 7].Value = "Imagens";

                    for (int i = 0; i <= 7; i++)
                    {
                        sheet[Row, i].Style = HeaderStyle;
                    }
                    Row++;

                    // The lambda increments the captured Row, so rows advance the same way as in
                    // the Envelopes loop.
                    listTramiteLacresExcel.ForEach(x =>
                    {
                        sheet[Row, 0].Value = ((SituacaoTramite)x.ST_TRAMITE).ToString();
                        sheet[Row, 1].Value = x.DT_TRAMITE.ToString("dd/MM/yyyy");
                        // When the trâmite has no agrupador, or the agrupador has no type, the
                        // type column reads "DOCUMENTO".
                        sheet[Row, 2].Value = x.TB_AGRUPADOR?.TA_TIPO_GRUPO?.DS_DESCRICAO ?? "DOCUMENTO";
                        sheet[Row, 3].Value = x.NU_FORMATADO ?? string.Empty;
                        sheet[Row, 4].Value = x.VW_UNIDADE_ORIGEM?.DS_NOME_UNIDADE ?? string.Empty;
                        sheet[Row, 5].Value = x.VW_UNIDADE_DESTINO?.DS_NOME_UNIDADE ?? string.Empty;
                        sheet[Row, 6].Value = x.VW_USUARIO?.DS_NOME ?? string.Empty;

                        // Picks the image-count cell by group type. Both lacre types show "-".
                        // Pacote asks the image service. When the switch value is null because
                        // there is no agrupador, the default branch is used and reads the
                        // document's image count.
                        switch (x.TB_AGRUPADOR?.TA_TIPO_GRUPO.CO_SEQ_TIPO_GRUPO)
                        {
                            case (int)TipoGrupo.Lacre:
                            case (int)TipoGrupo.LacreMalote:
                                sheet[Row, 7].Value = "-";
                                break;
                            case (int)TipoGrupo.Pacote:
                                // The formatted number is converted back to a plain number for the
                                // lookup. This costs one service call per pacote row during the
                                // export.
                                sheet[Row, 7].Value = _imagemService.GetQtdeImagesAgrupador(new Agrupador() { Codigo = x.NU_FORMATADO.DesformatarNumeroPacote() }).ToString();
                                break;
                            default:
                                // Falls back to "0" when the trâmite has no document.
                                sheet[Row, 7].Value = x.TB_DOCUMENTOS?.NU_IMAGENS.ToString() ?? "0";
                                break;
                        }

                        if (Row % 2 == 1)
                        {
                            XLStyle estilos = new XLStyle(c1XLBook1)
                            {
                                BackColor = Color.FromRgb(173, 216, 230),
                                ForeColor = (Color)ColorConverter.ConvertFromString("Black")
                            };

                            for (int i = 0; i <= 7; i++)
                            {
                                sheet[Row, i].Style = estilos;
                            }
                        }

                        System.Windows.Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle,
                          ((Action)delegate
                          {
                              qtdItensCarregados++;
                              BusyText = "Carregando dados... " + qtdItensCarregados + "/" + listTramiteLacresExcel.Count();
                          }));
                        Row++;
                    });
                    Row++;
                    // The total is placed in the last column (7), two rows below the last record,
                    // just as on the Envelopes tab.
                    sheet[Row, 7].Value = string.Format("Total: {0}", listTramiteLacresExcel.Count);
                    sheet[Row, 7].Style = HeaderStyle;
                break;
            }

            // Runs after every cell is written, so the widths cover the title, filters, headers,
            // data and total.
            AutoSizeColumns(sheet, c1XLBook1);

            try
            {
                // Each export gets a new GUID-based file name in the current working directory, so
                // repeated exports do not write over one another.
                string nomeArquivo = Directory.GetCurrentDirectory() + "\\" + "relatoriodocumentos_" + Guid.NewGuid().ToString() + ".xlsx";
                c1XLBook1.Save(nomeArquivo);

                // Opens the saved workbook with whatever program the shell associates with .xlsx.
                Process.Start(nomeArquivo);
            }

            catch (Exception)
            {
                // Any failure while saving or opening publishes an error message and resets
                // BusyText. IsBusy is reset by the completion handler.
                _eventAggregator.GetEvent<MessageEvent>().Publish(new MessageEventArgs("Não foi possível exportar o documento. Verifique se o arquivo \"relatoriodocumentos.xlsx\" já se encontra aberto.", TipoBotao.OK, TipoInformacao.ErroSistema));
                System.Windows.Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle,
                          ((Action)delegate
                          {
                              BusyText = "Carregando Dados...";
                          }));
                
            }
            return string.Empty;
        }

        /// <summary>
        /// Measures each non-null cell's text using GDI+ on a screen graphics context. It keeps the
        /// widest text per column and sets that column's width, converted from pixels to twips. A
        /// column with no values keeps maxWidth at -1, so its width is left unchanged.
        /// </summary>
        private void AutoSizeColumns(XLSheet sheet, C1XLBook c1XLBook1)
        {
            using (var g = Graphics.FromHwnd(IntPtr.Zero))
            {
                for (var c = 0; c < sheet.Columns.Count; c++)
                {
                    var maxWidth = -1;

                    for (var r = 0; r < sheet.Rows.Count; r++)
                    {
                        var cell = sheet[r, c];

                        var val = cell.Value;
                        if (val == null) continue;

                        var text = val.ToString();

                        var st = cell.Style;
                        // Only a style with a non-empty format changes the text. The Excel format
                        // is converted to a .NET format string and applied with the current
                        // culture.
                        if (st != null && st.Format.Length > 0 && val is IFormattable)
                        {
                            var fmt = XLStyle.FormatXLToDotNet(st.Format);
                            text = ((IFormattable)val).ToString(fmt, CultureInfo.CurrentCulture);
                        }

                        // A cell uses its style's font when it has one, otherwise the book's
                        // default font. A System.Drawing.Font is created and disposed for each
                        // cell.
                        var font = c1XLBook1.DefaultFont;
                        if (st != null && st.Font != null)
                        {
                            font = st.Font;
                        }

                        SizeF sizF;
                        using (var fnt = new Font(font.FontName, (float)(font.FontSize)))
                        {
                            // Appending "XX" adds about two characters of padding to the measured
                            // width. Size.Ceiling then rounds the size up to whole pixels.
                            sizF = g.MeasureString(text + "XX", fnt);
                        }
                        var siz = Size.Ceiling(sizF);

                        if (siz.Width > maxWidth)
                        {
                            maxWidth = siz.Width;
                        }
                    }

                    if (maxWidth > -1)
                    {
                        sheet.Columns[c].Width = C1XLBook.PixelsToTwips(maxWidth);
                    }
                }
            }
        }

        /// <summary>
        /// Makes the export button visible only when the selected tab's own grid has records. For
        /// example, with tab 1 selected, five envelopes and no items, the first check fails on the
        /// tab index and the second on the count, so the button stays hidden.
        /// </summary>
        private void VisibilidadeBtnExport()
        {
            if (GridAceiteMalotes.ViewModel.TotalRegistrosEnvelopes > 0)
            {
                if (TabSelectedIndex.Equals(0))
                {
                    Exportar = Visibility.Visible;
                    return;
                }
            }

            if (GridAceiteItens.ViewModel.TotalRegistrosItens > 0)
            {
                if (TabSelectedIndex.Equals(1))
                {
                    Exportar = Visibility.Visible;
                    return;
                }
            }

            Exportar = Visibility.Hidden;
        }

        /// <summary>
        /// Clears the unit, number and dates and resets the situation. It leaves the group type,
        /// direction flags, destination unit, company and document number as they are.
        /// </summary>
        private void LimparCamposAceite(object obj)
        {
            UnidadeTramite = null;
            NuAgrupador = null;
            DataInicial = null;
            DataFinal = null;
            SituacaoTramite = SituacaoTramite.PendenteRecebimento;
            // SituacaoTramite is an auto-property with no notification of its own, so the change
            // is announced here.
            RaisePropertyChanged(() => SituacaoTramite);
        }

        /// <summary>
        /// Builds both filters, fills in their shared criteria, and resets paging to page 1. It
        /// then runs the envelope filter, the items filter, or both, depending on the selected
        /// group type.
        /// </summary>
        private void PesquisarAceite(object obj)
        {
            // This stays 0 unless the Lacre branch looks up a metadata code.
            short? tipoMetadata = 0;
            // No selection is treated as Todos, matching the check further down that allows null.
            var tipoGrupo = TipoGrupoSelecionado != null ? (TipoGrupo)TipoGrupoSelecionado.CO_SEQ_TIPO_GRUPO : TipoGrupo.Todos;

            // Fresh filter objects are created on every search, so no criteria carry over from the
            // previous one. GerarExcel later reuses these objects.
            ParamTramiteItens = new Tramite();
            ParamTramiteMalotes = new Tramite();
            ParamTramiteMalotes.Malote = new WelvoZo.Corporativo.POCO.Pesquisa.Malote();

            switch (tipoGrupo)
            {
                // For Malote, the number filters only the envelope query; the items filter gets no
                // number criterion.
                case TipoGrupo.Malote:
                    ParamTramiteMalotes.Malote.Numero = NuAgrupador;
                    break;
                case TipoGrupo.Documento:
                    var doc = new Documento()
                    {
                        Codigo = NuAgrupador
                    };
                    ParamTramiteItens.Documento = doc;
                    break;
                case TipoGrupo.Lacre:
                    // Looks up the metadata named "NUMERO_LACRE" and takes its first code. First
                    // throws if the lookup returns nothing.
                    var tipoMetadatas = _produtoService.FiltrarMetadata("NUMERO_LACRE", null, null);
                    tipoMetadata = tipoMetadatas.Select(x=> x.CO_SEQ_METADATA).First();
                    var agrupado = new Agrupador
                    {
                        Metadatas = new List<Metadata>()
                    };
                    // A code of 0 is sent as null. When NuAgrupador is null, its ToString gives an
                    // empty string as the value.
                    agrupado.Metadatas.Add(new Metadata { Codigo = tipoMetadata == 0 ? (short?)null : tipoMetadata, Valor = NuAgrupador.ToString() });
                    agrupado.TipoGrupo = tipoGrupo;

                    ParamTramiteItens.Agrupador = agrupado;
                    break;
                case TipoGrupo.Todos:
                case TipoGrupo.Pacote:
                case TipoGrupo.Caixa:
                case TipoGrupo.Processo:
                case TipoGrupo.Volume:
                case TipoGrupo.Provimento:
                case TipoGrupo.ProvimentoExclusao:
                case TipoGrupo.Protocolo:
                case TipoGrupo.Expurgo:
                case TipoGrupo.Exportacao:
                case TipoGrupo.Dossie:
                    var agrupador = new Agrupador { Codigo = NuAgrupador };
                    agrupador.TipoGrupo = (TipoGrupoSelecionado != null && TipoGrupoSelecionado.DS_DESCRICAO != "Todos") ? (TipoGrupo)Enum.Parse(typeof(TipoGrupo), TipoGrupoSelecionado.CO_SEQ_TIPO_GRUPO.ToString()) : (TipoGrupo?)null;
                    ParamTramiteItens.Agrupador = agrupador;
                    break;
            }
            // Both filters get the same dates, situation, user unit and direction.
            PreencheEntidade(ParamTramiteItens);
            PreencheEntidade(ParamTramiteMalotes);

            // The items grid gets a new paging control with 25 records per page on every search.
            // The envelope grid keeps its own control and only has its page reset to 1.
            GridAceiteItens.ViewModel.PgControl = new PaginacaoControl();
            GridAceiteItens.ViewModel.PgControl.PaginaAtual = 1;
            GridAceiteItens.ViewModel.PgControl.RegistrosPorPagina = 25;

            if (TipoGrupoSelecionado != null && TipoGrupoSelecionado.CO_SEQ_TIPO_GRUPO > 0)
            {
                if (tipoGrupo.Equals(TipoGrupo.Malote))
                {
                    GridAceiteMalotes.ViewModel.PgControl.PaginaAtual = 1;
                    GridAceiteMalotes.ViewModel.ParametroTramite = ParamTramiteMalotes;
                    GridAceiteMalotes.ViewModel.FiltrarTramitesMalotes.Execute(null);
                    SetActiveTab(GridAceiteMalotes.GetType());
                }
                else
                {
                    GridAceiteItens.ViewModel.PgControl.PaginaAtual = 1;
                    GridAceiteItens.ViewModel.ParametroTramite = ParamTramiteItens;
                    GridAceiteItens.ViewModel.FiltrarTramitesPendentes.Execute(null);
                    SetActiveTab(GridAceiteItens.GetType());
                }
            }
            else
            {
                GridAceiteMalotes.ViewModel.PgControl.PaginaAtual = 1;
                GridAceiteMalotes.ViewModel.ParametroTramite = ParamTramiteMalotes;
                GridAceiteMalotes.ViewModel.FiltrarTramitesMalotes.Execute(null);

                GridAceiteItens.ViewModel.PgControl.PaginaAtual = 1;
                GridAceiteItens.ViewModel.ParametroTramite = ParamTramiteItens;
                GridAceiteItens.ViewModel.FiltrarTramitesPendentes.Execute(null);
            }
        }

        /// <summary>
        /// Copies the dates, situation and the user's unit into the filter, then sets origin and
        /// destination from the direction flags. Received only sets origin to the chosen unit and
        /// destination to the user's unit; sent only reverses them. With both flags true, origin
        /// and destination are set as for received and marked as interchangeable. If neither flag
        /// is true, for example false and null, no origin or destination is set.
        /// </summary>
        private void PreencheEntidade(Tramite tMalote)
        {
            short? codigoUnidade = null;
            tMalote.DataInicial = DataInicial;
            tMalote.DataFinal = DataFinal;
            tMalote.Situacao = SituacaoTramite;
            tMalote.UnidadeUsuario = new Unidade { Codigo = UsuarioWPF.UnidadeUsuario };
            if (UnidadeTramite != null)
            {
                // When no unit is chosen, codigoUnidade stays null, so that side of the filter
                // gets a Unidade with a null code.
                codigoUnidade = UnidadeTramite.CO_SEQ_UNIDADE;
            }
            // With neither direction chosen, both are assumed, and the view model's fields are
            // changed too. If exactly one is null, it counts as not chosen below.
            if (TipoRecebido == null && TipoEnviado == null)
            {
                TipoRecebido = true;
                TipoEnviado = true;
            }
            if (TipoRecebido == true && TipoEnviado == true)
            {
                tMalote.UnidadeOrigem = new Unidade { Codigo = codigoUnidade };
                tMalote.UnidadeDestino = new Unidade { Codigo = UsuarioWPF.UnidadeUsuario };
                tMalote.UnidadesAlternaveis = true;
            }
            else
            {
                if (TipoEnviado == true)
                {
                    tMalote.UnidadeOrigem = new Unidade { Codigo = UsuarioWPF.UnidadeUsuario };
                    tMalote.UnidadeDestino = new Unidade { Codigo = codigoUnidade };
                    tMalote.UnidadesAlternaveis = false;
                }
                else
                {
                    if (TipoRecebido == true)
                    {
                        tMalote.UnidadeOrigem = new Unidade { Codigo = codigoUnidade };
                        tMalote.UnidadeDestino = new Unidade { Codigo = UsuarioWPF.UnidadeUsuario };
                        tMalote.UnidadesAlternaveis = false;
                    }
                }
            }
        }

        /// <summary>
        /// Runs the command stored in AceitarItemCmd; this class does not create that command.
        /// </summary>
        public void AceitarItem()
        {
            this.AceitarItemCmd.Execute(null);
        }

        /// <summary>
        /// Runs the command stored in AceitarItemLacreCmd.
        /// </summary>
        public void AceitarItemLacre()
        {
            this.AceitarItemLacreCmd.Execute(null);
        }

        /// <summary>
        /// Internal wrapper that runs the command stored in FecharItensMaloteCmd.
        /// </summary>
        internal void FecharItensMalote()
        {   
            this.FecharItensMaloteCmd.Execute(null);
        }

        /// <summary>
        /// Internal wrapper that runs the command stored in FecharItensLacreCmd.
        /// </summary>
        internal void FecharItensLacre()
        {
            this.FecharItensLacreCmd.Execute(null);
        }

        #endregion
    }
}
