/*
 * Shows how a grouping (agrupador) or a document relates to its child groupings as a hierarchy
 * loaded from the grouping service. A load starts when the base class raises DocumentoChanged or
 * when CarregaRelacaoAgrupador is called. CarregaWorker then runs VisualizarHierarquiaDocumento on
 * a BackgroundWorker, which fills AgrupadorHierarquia, HierarquiaGrid and the flat
 * HierarchycalGrid and sets the header text and visibility. On completion, a load requested in the
 * meantime is started once more; otherwise PopulateOrgChartCmd runs. Other commands insert or
 * remove a row's children in the grid, open detail views from a grouping number, and reset the
 * state.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Corporativo.Infrastructure.Command;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.Localization;
using WelvoZo.Corporativo.Module.Protocolo.Base;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Retorno;
using WelvoZo.Corporativo.ServiceClient.AgrupadorService;
using WelvoZo.Util.Paginacao;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.ServiceLocation;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Documento
{
    /// <summary>
    /// NonShared means each MEF import gets its own instance, so the loading flags and loaded
    /// hierarchy belong to a single view.
    /// </summary>
    [Export(typeof(RelacaoViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class RelacaoViewModel : DocNewViewModelBase
    {
        /// <summary>
        /// Wraps VisualizarHierarquiaDocumento, whose string result is always empty; the useful
        /// output is the properties it sets.
        /// </summary>
        public AsyncCommand<string, string> VisualizarHierarquiaDocumentoCmd { get; set; }
        public ICommand GeraAgrupadorFilhoCmd;
        public ICommand DetalhesAgrupadorCmd;
        public ICommand RemoveAgrupadorFilhoCmd;
        public ICommand LimparCmd { get; set; }
        /// <summary>
        /// Executed after every load that completes without error, but never assigned in this
        /// class, so it has to be set from outside before the first load finishes.
        /// </summary>
        public ICommand PopulateOrgChartCmd;

        #region Private variables

        /// <summary>
        /// VisualizarHierarquiaDocumento loads by grouping only when this entity's CO_SEQ_GRUPO is
        /// positive; otherwise it falls back to the base class's Documento.
        /// </summary>
        private TB_AGRUPADOR _agrupador = new TB_AGRUPADOR();
        private readonly IRegionManager _regionManager;
        private readonly IEventAggregator _eventAggregator;
        private readonly IAgrupadorService _agrupadorService;
        private Hierarquia _agrupadorHierarquia;
        /// <summary>
        /// After a load with children, this points to the same object as AgrupadorHierarquia, so
        /// inserts into its Filhos also show up in AgrupadorHierarquia.Filhos.
        /// </summary>
        private Hierarquia _hierarquiaGrid;
        private Visibility _hasTramites = Visibility.Collapsed;
        private bool _isBusy;
        private bool _isExpanded = true;
        private string _documentoFormatado;
        /// <summary>
        /// Flat rows bound to the grid; the insert and remove commands change it in step with
        /// HierarquiaGrid.Filhos so the positions stay aligned.
        /// </summary>
        private ObservableCollection<Hierarquia> _hierarchycalGrid;
        private ObservableCollection<RL_DOC_GRUPO> _docsGrupo;
        private ObservableCollection<TA_TIPO_GRUPO> _listTipoGrupo = new ObservableCollection<TA_TIPO_GRUPO>();
        private PaginacaoControl _pgControl = new PaginacaoControl();
        /// <summary>
        /// True while a BackgroundWorker is running; it stops a second worker from starting at the
        /// same time.
        /// </summary>
        private bool _carregando;
        /// <summary>
        /// Set by any number of requests made during a running load; the completion handler clears
        /// it and starts exactly one more load.
        /// </summary>
        private bool _recarregar;

        #endregion

        #region Public properties

        public Hierarquia AgrupadorHierarquia
        {
            get { return _agrupadorHierarquia; }
            set { _agrupadorHierarquia = value; RaisePropertyChanged(() => AgrupadorHierarquia); }
        }
        public TB_AGRUPADOR Agrupador
        {
            get { return _agrupador; }
            set { _agrupador = value; RaisePropertyChanged(() => Agrupador); }
        }

        public Visibility HasTramites
        {
            get { return _hasTramites; }
            set { _hasTramites = value; RaisePropertyChanged(() => HasTramites); }
        }

        public Hierarquia HierarquiaGrid
        {
            get { return _hierarquiaGrid; }
            set { _hierarquiaGrid = value; RaisePropertyChanged(() => HierarquiaGrid); }
        }
        public bool IsBusy { get { return _isBusy; } set { _isBusy = value; RaisePropertyChanged(() => IsBusy); } }
        public bool IsExpanded { get { return _isExpanded; } set { _isExpanded = value; RaisePropertyChanged(() => IsExpanded); } }

        public string DocumentoFormatado
        {
            get { return _documentoFormatado; }
            set { _documentoFormatado = value; RaisePropertyChanged(() => DocumentoFormatado); }
        }
        public ObservableCollection<Hierarquia> HierarchycalGrid
        {
            get { return _hierarchycalGrid; }
            set { _hierarchycalGrid = value; RaisePropertyChanged(() => HierarchycalGrid); }
        }


        public ObservableCollection<RL_DOC_GRUPO> DocsGrupo
        {
            get { return _docsGrupo; }
            set { _docsGrupo = value; RaisePropertyChanged(() => DocsGrupo); }
        }
        public ObservableCollection<TA_TIPO_GRUPO> ListTipoGrupo
        {
            get { return _listTipoGrupo; }
            set { _listTipoGrupo = value; RaisePropertyChanged(() => ListTipoGrupo); }
        }

        #endregion

        #region Constructor

        [ImportingConstructor]
        public RelacaoViewModel(IRegionManager regionManager, IEventAggregator eventAggregator, IAgrupadorService agrupadorService)
        {
            _regionManager = regionManager;
            _eventAggregator = eventAggregator;
            _agrupadorService = agrupadorService;

            RegistrarCommand();
            // Goes through the PgControl setter, which raises no change notification, unlike the
            // other properties.
            PgControl = new PaginacaoControl() { RegistrosPorPagina = 25, PaginaAtual = 1 };

            // Non-null starting values let bindings and commands work before the first load.
            AgrupadorHierarquia = new Hierarquia();
            HierarquiaGrid = new Hierarquia();
            HierarchycalGrid = new ObservableCollection<Hierarquia>();

            // Each document change from the base class triggers a reload.
            DocumentoChanged += RelacaoViewModel_DocumentoChanged;
        }

        private void RelacaoViewModel_DocumentoChanged(object sender, EventArgs e)
        {
            CarregaWorker();
        }

        /// <summary>
        /// _carregando is cleared first so the CarregaWorker call below is not merely queued again.
        /// </summary>
        private void bWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _carregando = false;
            // When a reload was requested, this run's outcome, including any error, is dropped and
            // IsBusy stays true until the next run ends.
            if (_recarregar)
            {
                _recarregar = false;
                CarregaWorker();
                return;
            }
            // On failure the message is shown and PopulateOrgChartCmd is skipped.
            if (e.Error != null)
            {
                IsBusy = false;
                MessageBox.Show(e.Error.Message);
                return;
            }
            PopulateOrgChartCmd.Execute(null);
            IsBusy = false;
        }

        /// <summary>
        /// Runs off the UI thread, so every bound property that VisualizarHierarquiaDocumento sets
        /// is assigned from the worker thread.
        /// </summary>
        private void bWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            VisualizarHierarquiaDocumento(null);
        }

        #endregion

        #region Public properties

        public PaginacaoControl PgControl
        {
            get { return _pgControl; }
            set { _pgControl = value; }
        }

        #endregion

        #region Private methods

        /// <summary>
        ///     Registra os delegates dos comandos da view.
        /// </summary>
        private void RegistrarCommand()
        {
            // These DelegateCommands have no CanExecute delegate, so they are always enabled.
            VisualizarHierarquiaDocumentoCmd = new AsyncCommand<string, string>(VisualizarHierarquiaDocumento);
            GeraAgrupadorFilhoCmd = new DelegateCommand<object>(GerarAgrupadorFilho);
            DetalhesAgrupadorCmd = new DelegateCommand<object>(DetalhesAgrupador);
            RemoveAgrupadorFilhoCmd = new DelegateCommand<object>(RemoverAgrupadorFilho);
            LimparCmd = new DelegateCommand(Limpar);
        }

        /// <summary>
        /// Tries the grouping first (positive CO_SEQ_GRUPO), then the document (positive
        /// CO_SEQ_DOCUMENTO); when neither applies, nothing is changed.
        /// </summary>
        private string VisualizarHierarquiaDocumento(object obj)
        {
            if (Agrupador != null && Agrupador.CO_SEQ_GRUPO > 0)
            {
                AgrupadorHierarquia = _agrupadorService.LoadAgrupadorGroupHierarchy(Agrupador.CO_SEQ_GRUPO, true);

                // The removal-date pass runs only when there is at least one child and at least
                // one has no DataRemocao.
                if (AgrupadorHierarquia.Filhos != null && AgrupadorHierarquia.Filhos.Count > 0)
                {
                    if (AgrupadorHierarquia.Filhos.Any(s => s.DataRemocao == null))
                    {
                        PreencherDataRemocaoParaTramitesFinalizadosMalote(AgrupadorHierarquia);
                    }
                }

                HierarquiaGrid = AgrupadorHierarquia; // load hierarquia

                // A non-null but empty Filhos list still takes this branch: the grid is empty but
                // HasTramites becomes Visible.
                if (AgrupadorHierarquia.Filhos != null)
                {
                    HierarchycalGrid = new ObservableCollection<Hierarquia>(AgrupadorHierarquia.Filhos);
                    DocumentoFormatado = string.Format("Relação do agrupador {0} com seus agrupadores", Agrupador.NUMERO_FORMATADO);
                    HasTramites = Visibility.Visible;
                }
                else
                {
                    HasTramites = Visibility.Collapsed;
                    // Only AgrupadorHierarquia is replaced here; HierarquiaGrid keeps the object
                    // just loaded.
                    AgrupadorHierarquia = new Hierarquia();
                    HierarchycalGrid = new ObservableCollection<Hierarquia>();
                    DocumentoFormatado = "Não existem associações ao respectivo agrupador!";
                }
            }
            else if (Documento != null && Documento.CO_SEQ_DOCUMENTO > 0)
            {
                AgrupadorHierarquia = _agrupadorService.LoadDocumentGroupHierarchy(Documento.CO_SEQ_DOCUMENTO, true);

                if (AgrupadorHierarquia.Filhos != null && AgrupadorHierarquia.Filhos.Count > 0)
                {
                    if (AgrupadorHierarquia.Filhos.Any(s => s.DataRemocao == null))
                    {
                        PreencherDataRemocaoParaTramitesFinalizadosMalote(AgrupadorHierarquia);
                    }
                }

                HierarquiaGrid = AgrupadorHierarquia; // load hierarquia

                if (AgrupadorHierarquia.Filhos != null)
                {
                    HierarchycalGrid = new ObservableCollection<Hierarquia>(AgrupadorHierarquia.Filhos);
                    // The header comes from the localized "RelacaoDocumento" template, unlike the
                    // fixed text in the grouping branch.
                    DocumentoFormatado = string.Format(WpfLocalization.GetControlNameWithCulture("RelacaoDocumento"), Documento.NUMERO_FORMATADO);
                    HasTramites = Visibility.Visible;
                }
                else
                {
                    HasTramites = Visibility.Collapsed;
                    AgrupadorHierarquia = new Hierarquia();
                    HierarchycalGrid = new ObservableCollection<Hierarquia>();
                    DocumentoFormatado = "Não existem associações ao respectivo documento!";
                }
            }

            return string.Empty;
        }

        //Preenche a data de remoção para que no agrupamento o controle pegue a data correta
        private void PreencherDataRemocaoParaTramitesFinalizadosMalote(Hierarquia AgrupadorHierarquia)
        {
            //Preenche a data de remoção de tramesso finalizados e que está dentro das auxiliares
            foreach (var hg in AgrupadorHierarquia.Filhos)
            {
                // Only children with a malote and its tramite list are checked directly; other
                // children holding an RL_DOC_GRUPO are checked one level lower.
                if (hg.TB_MALOTES != null && hg.TB_MALOTES.TB_TRAMITE != null)
                {
                    // LastOrDefault picks the last matching entry in list order: an outgoing ("S")
                    // tramite with no parent tramite.
                    var tramiteSaida = hg.TB_MALOTES.TB_TRAMITE.LastOrDefault(p => p.ST_TIPO_ACAO == "S" && p.CO_TRAMITE_PAI == null);

                    if (tramiteSaida != null)
                    {
                        // The matching entry is the last incoming ("E") child of that outgoing
                        // tramite, either to the same destination unit or from the same origin
                        // unit with the same status and flagged as the latest tramite.
                        var tramiteEntrada = hg.TB_MALOTES.TB_TRAMITE.LastOrDefault(t => t.CO_TRAMITE_PAI == tramiteSaida.CO_SEQ_TRAMITE && t.ST_TIPO_ACAO == "E" &&
                            (t.CO_UNIDADE_DESTINO == tramiteSaida.CO_UNIDADE_DESTINO || (t.CO_UNIDADE_ORIGEM == tramiteSaida.CO_UNIDADE_ORIGEM && t.ST_TRAMITE == tramiteSaida.ST_TRAMITE && t.ST_ULTIMO_TRAMITE == true)));
                        if (tramiteEntrada != null)
                        {
                            // The entry date becomes the removal date, and clearing
                            // ControleDataRemocao on both the child and its parent marks that this
                            // custom date is to be used.
                            hg.CustomDataRemocao = tramiteEntrada.DT_TRAMITE;
                            hg.ControleDataRemocao = false;
                            hg.Pai.ControleDataRemocao = false;
                        }
                    }
                }
                else if (hg.RL_DOC_GRUPO != null)
                {
                    // Goes only one level deeper; children of these sub-entries are not visited.
                    foreach (var subhg in hg.Filhos)
                    {
                        if (subhg.TB_MALOTES != null && subhg.TB_MALOTES.TB_TRAMITE != null)
                        {
                            var tramiteSaida = subhg.TB_MALOTES.TB_TRAMITE.LastOrDefault(p => p.ST_TIPO_ACAO == "S" && p.CO_TRAMITE_PAI == null);

                            if (tramiteSaida != null)
                            {
                                var tramiteEntrada = subhg.TB_MALOTES.TB_TRAMITE.LastOrDefault(t => t.CO_TRAMITE_PAI == tramiteSaida.CO_SEQ_TRAMITE && t.ST_TIPO_ACAO == "E" &&
                            (t.CO_UNIDADE_DESTINO == tramiteSaida.CO_UNIDADE_DESTINO || (t.CO_UNIDADE_ORIGEM == tramiteSaida.CO_UNIDADE_ORIGEM && t.ST_TRAMITE == tramiteSaida.ST_TRAMITE && t.ST_ULTIMO_TRAMITE == true)));
                                if (tramiteEntrada != null)
                                {
                                    subhg.CustomDataRemocao = tramiteEntrada.DT_TRAMITE;
                                    subhg.ControleDataRemocao = false;
                                    subhg.Pai.ControleDataRemocao = false;
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// obj must be an object[] holding the parent's formatted number and the clicked row's
        /// index into HierarquiaGrid.Filhos; an empty number does nothing.
        /// </summary>
        private void GerarAgrupadorFilho(object obj)
        {
            var coPai = string.Empty;
            var par = new Hierarquia();
            var retorno = obj as object[];

            coPai = retorno[0].ToString();

            if (!string.IsNullOrEmpty(coPai))
            {
                par = HierarquiaGrid.Filhos[int.Parse(retorno[1].ToString())];

                // IndexOf returns -1 when the row is absent, which makes pos 0 and inserts at the
                // top.
                var pos = AgrupadorHierarquia.Filhos.IndexOf(par) + 1;

                // Every child is inserted at the same pos, so the order is reversed: children A
                // and B after row 2 both go to index 3 and end up as B, A.
                foreach (var pr in AgrupadorHierarquia.Filhos.Where(hg => hg.NumeroFormatado.Equals(coPai)).FirstOrDefault().Filhos)
                {
                    HierarquiaGrid.Filhos.Insert(pos, pr);
                    HierarchycalGrid.Insert(pos, pr);
                }
            }
        }
        /// <summary>
        /// The first two characters of the number select the action, so the value needs at least
        /// two characters; "EV" opens the envelope query tab with the rest as its argument.
        /// </summary>
        private void DetalhesAgrupador(object nuAgrupador)
        {
            if (nuAgrupador.ToString().StartsWith("EV"))
            {
                var args = new TabEventArgs()
                {
                    TransferObject = nuAgrupador.ToString().Remove(0, 2),
                    ViewName = "WelvoZo.Corporativo.Module.Malotes.Views.PrepararMaloteView.ConsultaView",
                    Header = "Envelopes -> Consultar"
                };
                this._eventAggregator.GetEvent<AdicionarTabEvent>().Publish(args);
            }
            else
            {
                var capaloteViewModel = (CapaLoteViewModel)ServiceLocator.Current.GetInstance(typeof(CapaLoteViewModel));
                // The type list is fetched again on every call, without the DOCUMENTO and MALOTE
                // types.
                ListTipoGrupo = new ObservableCollection<TA_TIPO_GRUPO>(_agrupadorService.ListarTipoGrupo().Where(p => !p.DS_DESCRICAO.ToUpper().Equals("DOCUMENTO") && !p.DS_DESCRICAO.ToUpper().Equals("MALOTE")));
                // This prefix match is case-sensitive, while the "LC" test below uppercases first.
                capaloteViewModel.TipoGrupo = ListTipoGrupo.Where(t => t.DS_LETRA_ETIQ.Equals(nuAgrupador.ToString().Substring(0, 2))).FirstOrDefault();

                // For example "AB0042" sets NuAgrupador to "0042", while an "LC" prefix sends the
                // rest as a keyword search instead.
                if (!nuAgrupador.ToString().ToUpper().Substring(0, 2).Equals("LC"))
                {
                    capaloteViewModel.NuAgrupador = nuAgrupador.ToString().Remove(0, 2);
                }
                else
                {
                    capaloteViewModel.PalavraChave = nuAgrupador.ToString().Remove(0, 2);
                }
                capaloteViewModel.PesquisarCmd.Execute(null);

            }

        }

        /// <summary>
        /// Reverses GerarAgrupadorFilho: every child of the first entry whose NumeroFormatado
        /// matches the given number is removed by reference from both lists, and children not
        /// present are skipped.
        /// </summary>
        private void RemoverAgrupadorFilho(object obj)
        {
            string coPai = string.Empty;
            var par = new Hierarquia();
            var retorno = obj as object[];

            coPai = retorno[0].ToString();

            if (!string.IsNullOrEmpty(coPai))
            {
                // The index is read from AgrupadorHierarquia.Filhos here, not from
                // HierarquiaGrid.Filhos as when inserting, and must be in range.
                par = AgrupadorHierarquia.Filhos[int.Parse(retorno[1].ToString())];

                foreach (var pr in AgrupadorHierarquia.Filhos.Where(hg => hg.NumeroFormatado.Equals(coPai)).FirstOrDefault().Filhos)
                {
                    HierarquiaGrid.Filhos.Remove(pr);
                    HierarchycalGrid.Remove(pr);
                }
            }
        }
        /// <summary>
        /// Same path as a document change, so it is queued if a load is already running.
        /// </summary>
        public void CarregaRelacaoAgrupador()
        {
            CarregaWorker();
        }

        private void Limpar()
        {
            Agrupador = new TB_AGRUPADOR();
            // Both hierarchies are left null until the next load assigns them.
            AgrupadorHierarquia = null;
            HierarquiaGrid = null;
            HierarchycalGrid = new ObservableCollection<Hierarquia>();
            HasTramites = Visibility.Collapsed;
            DocumentoFormatado = "Não existem associações ao respectivo agrupador!";
        }

        /// <summary>
        /// IsBusy is set even when the request is only queued; the running worker's completion
        /// handler starts the queued load.
        /// </summary>
        private void CarregaWorker()
        {
            IsBusy = true;
            if (_carregando)
            {
                _recarregar = true;
                return;
            }
            _carregando = true;
            // A new worker is created for each run, so its handlers are attached only once.
            var bWorker = new BackgroundWorker();
            bWorker.DoWork += bWorker_DoWork;
            bWorker.RunWorkerCompleted += bWorker_RunWorkerCompleted;
            bWorker.RunWorkerAsync();
        }

        #endregion
    }
}
