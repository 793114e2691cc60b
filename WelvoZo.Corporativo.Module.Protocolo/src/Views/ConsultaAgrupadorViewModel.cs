/*
 * Drives an advanced search over groups and acts on the rows it returns. The view fills the bound
 * criteria, and the metadata values in MetadadosCodigoValor, before the search runs. MontarFiltro
 * then turns the criteria into an Agrupador filter for IAgrupadorService, used both for a paged
 * search and for an unpaged Excel export. Row commands receive a group code, find the row in
 * Agrupadores through Linha, and either publish events (open an editor tab, report the chosen
 * group) or save a new label unit. PgControl carries the page state between the view, the service
 * and the next search.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Command;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.ServiceClient.AgrupadorService;
using WelvoZo.Util.Paginacao;
using TipoGrupoEnum = WelvoZo.Corporativo.POCO.Enums.TipoGrupo;

namespace WelvoZo.Corporativo.Module.Protocolo.Views
{
    /// <summary>
    /// Advanced group search ("Avançada" tab of ConsultaUnificadaGrupoView): group type and number,
    /// the type's metadata typed in the generated boxes, registration and label units, product and
    /// document type, and the routing period and units. Results are paged; rows can be exported,
    /// edited, their routing opened and their label printed.
    /// </summary>
    [Export(typeof(ConsultaAgrupadorViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ConsultaAgrupadorViewModel : CLTabbedViewModelBase
    {
        /// <summary>
        /// The view every editor tab opens; AbrirEditor picks which of its inner tabs starts
        /// active.
        /// </summary>
        private const string PESQUISAR_PACOTE_VIEW = "WelvoZo.Corporativo.Module.Protocolo.Views.Pacote.PesquisarPacoteView";

        private readonly IEventAggregator _eventAggregator;
        private readonly IAgrupadorService _agrupadorService;

        private ObservableCollection<TB_AGRUPADOR> _agrupadores = new ObservableCollection<TB_AGRUPADOR>();
        private ObservableCollection<TA_TIPO_METADATA> _metadados = new ObservableCollection<TA_TIPO_METADATA>();
        private TA_TIPO_METADATA _metadadoSelecionado;
        private TB_AGRUPADOR _agrupadorSelecionado;
        private TA_TIPO_GRUPO _tipoGrupo;
        /// <summary>
        /// Page 1 with 25 rows per page; Limpar restores these same values.
        /// </summary>
        private PaginacaoControl _pgControl = new PaginacaoControl { PaginaAtual = 1, RegistrosPorPagina = 25 };

        [ImportingConstructor]
        public ConsultaAgrupadorViewModel(IEventAggregator eventAggregator, IAgrupadorService agrupadorService)
        {
            _eventAggregator = eventAggregator;
            _agrupadorService = agrupadorService;

            BuscarAgrupadoresCmd = new AsyncCommand<string, string>(BuscarAgrupadores);
            ExportXlsCmd = new AsyncCommand<string, string>(ExportarExcel);
            // Paging runs the same search command with the current PgControl, so a page change
            // reuses the current criteria.
            PaginarCmd = new DelegateCommand<object>(o => BuscarAgrupadoresCmd.Execute(null));
            LimparCmd = new DelegateCommand<object>(Limpar);
            EditarCmd = new DelegateCommand<object>(Editar);
            PesquisarTramitesCmd = new DelegateCommand<object>(PesquisarTramites);
            SalvarUnidadeCmd = new DelegateCommand<object>(SalvarUnidade);
            CarregarMetasCmd = new DelegateCommand<object>(CarregarMetas);
            AgrupadorSelecionadoCmd = new DelegateCommand<object>(SelecionarAgrupador);

            // "Todos" (code 0) leaves the type out of the search.
            ListTipoGrupo = new ObservableCollection<TA_TIPO_GRUPO>(_agrupadorService.ListarTipoGrupo());
            ListTipoGrupo.Insert(0, new TA_TIPO_GRUPO { CO_SEQ_TIPO_GRUPO = 0, DS_DESCRICAO = "Todos" });
            TipoGrupo = ListTipoGrupo[0];
        }

        #region Commands

        public AsyncCommand<string, string> BuscarAgrupadoresCmd { get; private set; }
        public AsyncCommand<string, string> ExportXlsCmd { get; private set; }
        public ICommand PaginarCmd { get; private set; }
        public ICommand LimparCmd { get; private set; }
        public ICommand EditarCmd { get; private set; }
        public ICommand PesquisarTramitesCmd { get; private set; }
        public ICommand SalvarUnidadeCmd { get; private set; }
        public ICommand CarregarMetasCmd { get; private set; }
        public ICommand AgrupadorSelecionadoCmd { get; private set; }

        #endregion

        #region Properties

        public ObservableCollection<TB_AGRUPADOR> Agrupadores
        {
            get { return _agrupadores; }
            set { _agrupadores = value; RaisePropertyChanged(() => Agrupadores); }
        }

        /// <summary>
        /// Holds the rows collected by the view; this code only clears it, in Limpar.
        /// </summary>
        public ObservableCollection<TB_AGRUPADOR> AgrupadoresSelecionados { get; set; } = new ObservableCollection<TB_AGRUPADOR>();

        public TB_AGRUPADOR AgrupadorSelecionado
        {
            get { return _agrupadorSelecionado; }
            set { _agrupadorSelecionado = value; RaisePropertyChanged(() => AgrupadorSelecionado); }
        }

        /// <summary>
        /// The row whose label is being printed; SalvarUnidade stores the modal's unit on it.
        /// </summary>
        public TB_AGRUPADOR AgrupadorImpressao { get; set; }

        public ObservableCollection<TA_TIPO_GRUPO> ListTipoGrupo { get; private set; }

        public TA_TIPO_GRUPO TipoGrupo
        {
            get { return _tipoGrupo; }
            set { _tipoGrupo = value; RaisePropertyChanged(() => TipoGrupo); }
        }

        /// <summary>
        /// Metadata of the chosen group type still offered in the combo box.
        /// </summary>
        public ObservableCollection<TA_TIPO_METADATA> Metadados
        {
            get { return _metadados; }
            set { _metadados = value; RaisePropertyChanged(() => Metadados); }
        }

        public TA_TIPO_METADATA MetadadoSelecionado
        {
            get { return _metadadoSelecionado; }
            set { _metadadoSelecionado = value; RaisePropertyChanged(() => MetadadoSelecionado); }
        }

        /// <summary>
        /// Metadata the view has turned into input boxes.
        /// </summary>
        public ObservableCollection<TA_TIPO_METADATA> MetadadosAdicionados { get; set; } = new ObservableCollection<TA_TIPO_METADATA>();

        /// <summary>
        /// Values typed in those boxes, by metadata code; filled by the view before each search.
        /// </summary>
        public Dictionary<int, string> MetadadosCodigoValor { get; set; } = new Dictionary<int, string>();

        /// <summary>
        /// These criteria are plain auto-properties, so setting them, as Limpar does, raises no
        /// PropertyChanged.
        /// </summary>
        public string NuAgrupador { get; set; }
        public TB_UNIDADE UnidadeCadastro { get; set; }
        public TB_UNIDADE UnidadeEtiqueta { get; set; }
        public TB_PRODUTO Produto { get; set; }
        public RL_PRODUTO_TIPODOCUMENTO TipoDocumento { get; set; }
        public DateTime? DataInicial { get; set; }
        public DateTime? DataFinal { get; set; }
        public TB_UNIDADE UnidadeOrigem { get; set; }
        public TB_UNIDADE UnidadeDestino { get; set; }

        /// <summary>
        /// Company and unit chosen in the label modal.
        /// </summary>
        public TB_EMPRESA EmpresaModal { get; set; }
        public TB_UNIDADE UnidadeModal { get; set; }

        public PaginacaoControl PgControl
        {
            get { return _pgControl; }
            set { _pgControl = value; RaisePropertyChanged(() => PgControl); }
        }

        /// <summary>
        /// When set, ticking a row hands that group to the hosting screen instead of collecting it.
        /// </summary>
        public bool CanSelectAgrupador { get; set; }

        #endregion

        #region Methods

        private void CarregarMetas(object parametro)
        {
            var metadados = new List<TA_TIPO_METADATA>();
            if (TipoGrupo != null && TipoGrupo.CO_SEQ_TIPO_GRUPO > 0)
            {
                // The include path loads each group's metadata links in the same call, so the LINQ
                // below reads them without further queries.
                var grupos = _agrupadorService.FilterTGGrupoDados(new TGGrupoDados { TipoGrupo = (TipoGrupoEnum)TipoGrupo.CO_SEQ_TIPO_GRUPO },
                    new ObservableCollection<string> { "TB_GRUPO_DADOS.RL_GRUPO_DADOS_METADATA.TA_TIPO_METADATA" });
                metadados = grupos.Where(g => g.TB_GRUPO_DADOS != null)
                    .SelectMany(g => g.TB_GRUPO_DADOS.RL_GRUPO_DADOS_METADATA)
                    .Select(m => m.TA_TIPO_METADATA)
                    .Where(m => m != null && !MetadadosAdicionados.Any(a => a.CO_SEQ_METADATA == m.CO_SEQ_METADATA))
                    .GroupBy(m => m.CO_SEQ_METADATA).Select(g => g.First())
                    .OrderBy(m => m.DS_DESCRICAO_USUARIO).ToList();
            }
            Metadados = new ObservableCollection<TA_TIPO_METADATA>(metadados);
        }

        /// <summary>
        /// Builds the search filter from every criterion; empty or non-positive selections are left
        /// out. Metadatas starts as an empty list so that both the seal branch and the loop can add
        /// to it.
        /// </summary>
        private Agrupador MontarFiltro()
        {
            var filtro = new Agrupador { Metadatas = new List<Metadata>() };

            // This must run before the number branch, because the seal check reads
            // filtro.TipoGrupo.
            if (TipoGrupo != null && TipoGrupo.CO_SEQ_TIPO_GRUPO > 0)
                filtro.TipoGrupo = (TipoGrupoEnum)TipoGrupo.CO_SEQ_TIPO_GRUPO;

            if (!string.IsNullOrWhiteSpace(NuAgrupador))
            {
                // A number with no digits left still reaches the filter, as 0 (see
                // CapturarNumAgrupador).
                long codigo = CapturarNumAgrupador(NuAgrupador);
                // Seals are found by their seal-number metadata (225), not by sequence number.
                if (filtro.TipoGrupo == TipoGrupoEnum.LACRE || filtro.TipoGrupo == TipoGrupoEnum.LACREBAG)
                    filtro.Metadatas.Add(new Metadata { Codigo = (short)FuncoesEspeciais.LACRE, Valor = codigo.ToString() });
                else
                    filtro.Codigo = codigo;
            }

            // Each typed value becomes one Metadata. The int key is cast to short, so in an
            // unchecked context a code above 32767 would wrap.
            foreach (var valor in MetadadosCodigoValor)
                filtro.Metadatas.Add(new Metadata { Codigo = (short)valor.Key, Valor = valor.Value });

            if (UnidadeCadastro != null && UnidadeCadastro.CO_SEQ_UNIDADE > 0)
                filtro.Unidade = new Unidade { Codigo = UnidadeCadastro.CO_SEQ_UNIDADE };
            if (UnidadeEtiqueta != null && UnidadeEtiqueta.CO_SEQ_UNIDADE > 0)
                filtro.UnidadeEtiqueta = UnidadeEtiqueta.CO_SEQ_UNIDADE;
            if (Produto != null && Produto.CO_SEQ_PRODUTO > 0)
                filtro.Produto = new Produto { Codigo = Produto.CO_SEQ_PRODUTO };

            // The routing part is built as soon as any one of its four fields is set, and the
            // unset ones stay null. The origin and destination units are sent whenever they are
            // non-null, without the positive-code check used for the units above.
            if (DataInicial.HasValue || DataFinal.HasValue || UnidadeOrigem != null || UnidadeDestino != null)
            {
                filtro.Tramite = new POCO.Pesquisa.Tramite
                {
                    DataInicial = DataInicial,
                    DataFinal = DataFinal,
                    UnidadeOrigem = UnidadeOrigem != null ? new Unidade { Codigo = UnidadeOrigem.CO_SEQ_UNIDADE } : null,
                    UnidadeDestino = UnidadeDestino != null ? new Unidade { Codigo = UnidadeDestino.CO_SEQ_UNIDADE } : null
                };
            }
            return filtro;
        }

        /// <summary>
        /// Related data loaded with each row; the export columns and the tab header read these
        /// navigations. Static, so all instances share the one list.
        /// </summary>
        private static readonly ObservableCollection<string> Includes = new ObservableCollection<string>
        {
            "TA_TIPO_GRUPO", "VW_PRODUTO", "VW_UNIDADE", "VW_TIPO_DOCUMENTO", "VW_UNIDADE_ETIQUETA", "RL_AGRUPADOR_METADATA.VW_TIPO_METADATA"
        };

        /// <summary>
        /// Runs the paged search. paginar is passed by ref so the service can hand back updated
        /// paging, which is then published as PgControl.
        /// </summary>
        private string BuscarAgrupadores(string parametro)
        {
            PaginacaoControl paginar = PgControl;
            var lista = _agrupadorService.Filter(MontarFiltro(), ref paginar, Includes);

            // The document type is chosen on the product selector; the service filters by
            // product, so the type narrows the page here.
            if (TipoDocumento != null && TipoDocumento.CO_TIPO_DOCUMENTO > 0)
                lista = new ObservableCollection<TB_AGRUPADOR>(lista.Where(a => a.CO_TIPO_DOCUMENTO == TipoDocumento.CO_TIPO_DOCUMENTO));

            // Dispatcher.Invoke assigns the bound properties on the UI thread, whatever thread the
            // search ran on.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                Agrupadores = lista;
                PgControl = paginar;
            }));

            // The empty-result message appears only on the first page. An empty later page shows
            // nothing.
            if (lista.Count == 0 && paginar.PaginaAtual <= 1)
                Mensagem(Resources.ERRO_012, Controls.Enums.TipoInformacao.Erro);
            return string.Empty;
        }

        /// <summary>
        /// Its result, the return value of Planilha.Exportar, is the command's result.
        /// </summary>
        private string ExportarExcel(string parametro)
        {
            // Every page of the current search, not just the one shown.
            var lista = _agrupadorService.FilterNotPaged(MontarFiltro(), Includes);

            // The seven headers match the seven values of each row, in order. The type column
            // falls back to the numeric CO_TIPO_GRUPO, and the other columns fall back to null
            // when a navigation was not loaded. The file name adds the current time formatted as
            // yyyyMMddHHmmss.
            return Planilha.Exportar(lista,
                new[] { "Código", "Número", "Tipo de Grupo", "Produto", "Tipo de Documento", "Empresa", "Unidade" },
                item => new object[]
                {
                    item.CO_SEQ_GRUPO,
                    item.NUMERO_FORMATADO,
                    item.TA_TIPO_GRUPO != null ? item.TA_TIPO_GRUPO.DS_DESCRICAO : item.CO_TIPO_GRUPO.ToString(),
                    item.VW_PRODUTO != null ? item.VW_PRODUTO.NO_PRODUTO : null,
                    item.VW_TIPO_DOCUMENTO != null ? item.VW_TIPO_DOCUMENTO.DS_TIPO_DOCUMENTO : null,
                    item.VW_UNIDADE_ETIQUETA != null ? item.VW_UNIDADE_ETIQUETA.DS_NOME_EMPRESA : null,
                    item.VW_UNIDADE_ETIQUETA != null ? item.VW_UNIDADE_ETIQUETA.DS_NOME_UNIDADE : null
                },
                string.Format("Agrupadores_{0:yyyyMMddHHmmss}.xlsx", DateTime.Now));
        }

        /// <summary>
        /// Resets every criterion, the results and paging to the constructor's state.
        /// MetadadosCodigoValor is replaced with a new dictionary rather than cleared.
        /// </summary>
        private void Limpar(object parametro)
        {
            NuAgrupador = null;
            UnidadeCadastro = UnidadeEtiqueta = UnidadeOrigem = UnidadeDestino = null;
            Produto = null;
            TipoDocumento = null;
            DataInicial = DataFinal = null;
            MetadadosAdicionados.Clear();
            MetadadosCodigoValor = new Dictionary<int, string>();
            AgrupadoresSelecionados.Clear();
            Agrupadores = new ObservableCollection<TB_AGRUPADOR>();
            PgControl = new PaginacaoControl { PaginaAtual = 1, RegistrosPorPagina = 25 };
            TipoGrupo = ListTipoGrupo[0];
        }

        /// <summary>
        /// Finds the row whose CO_SEQ_GRUPO equals the command parameter parsed as int. int.Parse
        /// throws on a non-numeric parameter, ToString throws on null, and Single throws when no
        /// row, or more than one, matches.
        /// </summary>
        private TB_AGRUPADOR Linha(object coGrupo)
        {
            return Agrupadores.Single(p => p.CO_SEQ_GRUPO == int.Parse(coGrupo.ToString()));
        }

        /// <summary>
        /// Tab header: seal types get a prefix, for example "LACRE BAG: " plus NUMERO_FORMATADO.
        /// Every other type shows the bare formatted number.
        /// </summary>
        private static string Cabecalho(TB_AGRUPADOR item)
        {
            if (item.CO_TIPO_GRUPO == (byte)TipoGrupoEnum.LACRE)
                return string.Format("LACRE: {0}", item.NUMERO_FORMATADO);
            if (item.CO_TIPO_GRUPO == (byte)TipoGrupoEnum.LACREBAG)
                return string.Format("LACRE BAG: {0}", item.NUMERO_FORMATADO);
            return item.NUMERO_FORMATADO;
        }

        /// <summary>
        /// Opens the group editor on the tab that fits the group type, as the simple search does.
        /// </summary>
        private void Editar(object coGrupo)
        {
            var item = Linha(coGrupo);
            // DOCUMENTO opens on Pacote.DocumentoGrid, LACREBAG on Pacote.InformacoesView, and
            // every other type on Pacote.GrupoGrid.
            string aba = item.CO_TIPO_GRUPO == (byte)TipoGrupoEnum.DOCUMENTO ? "Pacote.DocumentoGrid"
                : item.CO_TIPO_GRUPO == (byte)TipoGrupoEnum.LACREBAG ? "Pacote.InformacoesView" : "Pacote.GrupoGrid";
            AbrirEditor(item, aba);
        }

        /// <summary>
        /// Same target view as Editar, but the routing tab: LACRE opens Pacote.MaloteGridView,
        /// LACREBAG Pacote.InformacoesView, and the rest Tramite.TramiteView.
        /// </summary>
        private void PesquisarTramites(object coGrupo)
        {
            var item = Linha(coGrupo);
            string aba = item.CO_TIPO_GRUPO == (byte)TipoGrupoEnum.LACRE ? "Pacote.MaloteGridView"
                : item.CO_TIPO_GRUPO == (byte)TipoGrupoEnum.LACREBAG ? "Pacote.InformacoesView" : "Tramite.TramiteView";
            AbrirEditor(item, aba);
        }

        /// <summary>
        /// Only the group code and the full name of the starting tab are passed. For example,
        /// "Pacote.GrupoGrid" becomes
        /// "WelvoZo.Corporativo.Module.Protocolo.Views.Pacote.GrupoGrid".
        /// </summary>
        private void AbrirEditor(TB_AGRUPADOR item, string aba)
        {
            _eventAggregator.GetEvent<AdicionarTabEvent>().Publish(new TabEventArgs
            {
                Header = Cabecalho(item),
                ViewName = PESQUISAR_PACOTE_VIEW,
                TransferObjects = new Dictionary<string, object>
                {
                    { "Agrupador", item.CO_SEQ_GRUPO },
                    { "AbaAtiva", "WelvoZo.Corporativo.Module.Protocolo.Views." + aba }
                }
            });
        }

        /// <summary>
        /// Stores the unit picked in the label modal as the group's label unit.
        /// </summary>
        private void SalvarUnidade(object parametro)
        {
            // Returns silently when no row is being printed, no unit is picked, or its code is not
            // positive.
            if (AgrupadorImpressao == null || UnidadeModal == null || UnidadeModal.CO_SEQ_UNIDADE <= 0)
                return;
            // Only an explicit false blocks the save, with a warning; the group is left unchanged.
            if (UnidadeModal.ST_ATIVA == false)
            {
                Mensagem("A unidade informada está inativada!", Controls.Enums.TipoInformacao.AVISO);
                return;
            }
            // The code is set before Save so the stored row carries the new unit.
            AgrupadorImpressao.CO_UNIDADE_ETIQUETA = UnidadeModal.CO_SEQ_UNIDADE;
            _agrupadorService.Save(AgrupadorImpressao);
            // Rebuilt after the save so the row's label company and unit names match the new unit
            // without another search. The company name comes from EmpresaModal, or null if none
            // was chosen.
            AgrupadorImpressao.VW_UNIDADE_ETIQUETA = new VW_UNIDADE
            {
                CO_SEQ_UNIDADE = UnidadeModal.CO_SEQ_UNIDADE,
                DS_NOME_UNIDADE = UnidadeModal.DS_NOME_UNIDADE,
                DS_NOME_REGISTRO = UnidadeModal.DS_NOME_REGISTRO,
                CO_EMPRESA = UnidadeModal.CO_EMPRESA,
                DS_NOME_EMPRESA = EmpresaModal != null ? EmpresaModal.DS_NOME_EMPRESA : null
            };
        }

        /// <summary>
        /// Resolves the row, keeps it as AgrupadorSelecionado, and publishes it tagged with this
        /// view model's Guid.
        /// </summary>
        private void SelecionarAgrupador(object coGrupo)
        {
            AgrupadorSelecionado = Linha(coGrupo);
            _eventAggregator.GetEvent<AgrupadorSelecionadoEvent>().Publish(new AgrupadorSelecionadoArgs { Agrupador = AgrupadorSelecionado, GUID = Guid });
        }

        /// <summary>
        /// Reads a typed grouping number: upper case, letter O read as zero, the check digit after
        /// the '-' and every non-digit (the type prefix) dropped; 0 when nothing numeric is left.
        /// The loan details read their box and document numbers the same way.
        /// </summary>
        internal static long CapturarNumAgrupador(string numero)
        {
            // Traced example: "pc12o4-7" becomes "PC12O4-7", then "PC1204-7", then "PC1204" before
            // the dash, then "1204". A letter O in the prefix also turns into a digit: "OF15-3"
            // gives "015", which is 15. Text with no digits, a leading '-' or more digits than a
            // long holds makes TryParse fail, and the result is 0.
            if (string.IsNullOrWhiteSpace(numero))
                return 0;
            string texto = numero.ToUpper().Replace("O", "0");
            if (texto.Contains("-"))
                texto = texto.Substring(0, texto.IndexOf('-'));
            texto = new string(texto.Where(char.IsDigit).ToArray());
            long codigo;
            return long.TryParse(texto, out codigo) ? codigo : 0;
        }

        /// <summary>
        /// Every message goes out as a MessageEvent with a single OK button.
        /// </summary>
        private void Mensagem(string texto, Controls.Enums.TipoInformacao tipo)
        {
            _eventAggregator.GetEvent<MessageEvent>().Publish(new MessageEventArgs(texto, Controls.Enums.TipoBotao.OK, tipo));
        }

        #endregion
    }
}
