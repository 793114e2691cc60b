/*
 * View model for a screen of unit stock records: it loads them as a paged list from the mallet
 * service, or from a filtered search, into ListaEstoques, which the view binds to. Paging is
 * shared through PgControl, which both loaders read for page size and number and then write back
 * with the total. Rows picked by code go from ListaEstoques into EstoquesSelecionados, so a list
 * or search has to run before anything can be picked. The selection then drives label printing and
 * opening a distribution tab. User messages go out as MessageEvent through the Prism event
 * aggregator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;using System.ComponentModel.Composition;using Microsoft.Practices.Unity;using WelvoZo.Corporativo.Infrastructure.Base;using System.Collections.ObjectModel;
using System.Windows.Input;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Commands;
using WelvoZo.Corporativo.ServiceClient.MaloteService;
using WelvoZo.Corporativo.Infrastructure.Command;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.Infrastructure.Util;
using WelvoZo.Util.Paginacao;
using Microsoft.Practices.Prism.Regions;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Util.Enums;
using WelvoZo.Corporativo.POCO.Enums;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.POCO;
using System.Collections;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Controls.Enums;
using Microsoft.Windows.Controls;
using System.Windows;
using WelvoZo.Corporativo.ServiceClient.EmpresaService;

namespace WelvoZo.Corporativo.Module.Malotes.Views.EstoqueCriticoView
{
    /// <summary>
    /// NonShared means MEF builds a new instance for each import, so selection and paging state is
    /// not shared between two open screens.
    /// </summary>
    [Export(typeof(GeralViewModel)), PartCreationPolicy(CreationPolicy.NonShared)]
    public class GeralViewModel : CLViewModelBase
    {
        #region Attributes
        private readonly IEventAggregator _eventAggregator;
        private readonly IRegionManager _regionManager;
        private readonly IMalotesService _maloteService;
        private readonly IEmpresaService _empresaService;
        
        /// <summary>
        /// Record sent by Atualizar; it is set only through the bound UnidadeEstoque property.
        /// </summary>
        private TB_UNIDADE_ESTOQUE unidadeEstoque;
        /// <summary>
        /// Selection for printing and multi-unit distribution; Pesquisar and Limpar clear it,
        /// ListarUnidadesEstoqueCritico does not.
        /// </summary>
        private ObservableCollection<TB_UNIDADE_ESTOQUE> _estoquesSelecionados = new ObservableCollection<TB_UNIDADE_ESTOQUE>();

        
         

        private string _nomeUnidadeAgencia = string.Empty;
        private ObservableCollection<TB_UNIDADE_ESTOQUE> _listaEstoques = new ObservableCollection<TB_UNIDADE_ESTOQUE>();
        /// <summary>
        /// Backing field of Lista; Limpar sets it to null.
        /// </summary>
        private IList _estoqueUnidades;
        /// <summary>
        /// Filled directly as an out argument by ListarUnidadesEstoqueCritico, bypassing the
        /// NumeroTotal setter.
        /// </summary>
        private int numeroTotal;
        private TB_UNIDADE _unidadeOrigem;
                         
        /// <summary>
        /// Null means no unit-type filter is sent to the search.
        /// </summary>
        private TipoUnidade? _tipoUnidade;
        /// <summary>
        /// Maps each TipoUnidade value, as a byte, to its display text; built once in the
        /// constructor.
        /// </summary>
        private Dictionary<byte, string> _listaTipo;
        /// <summary>
        /// The two quantity bounds are cast to int? in Pesquisar, which truncates: 7.9 becomes 7,
        /// and null stays null (no bound).
        /// </summary>
        private double? _qtdeMinima;
        private double? _qtdeMax;
        /// <summary>
        /// Paging defaults of page 1 and 25 rows are set in RegistrarCommands.
        /// </summary>
        private PaginacaoControl _pgControl = new PaginacaoControl();
        private bool? _wasLoaded;

        #endregion

        #region Commands
        /// <summary>
        /// Both async commands take a string and return one; neither handler uses the value beyond
        /// returning something.
        /// </summary>
        public AsyncCommand<string, string> PesquisarCmd { get; set; }
        public ICommand AtualizarCmd { get; set; }
        public ICommand LimparCmd { get; set; }
        public AsyncCommand<string, string> ListarCmd { get; set; }
        public ICommand InsereListaImpressaoCmd { get; set; }
        public ICommand RemoveListaImpressaoCmd { get; set; }
        public ICommand ImprimeEnvelopesSelecionadosCmd { get; set; }
        public ICommand DistribuirEnvelopesMultiplosCmd { get; set; }

        /// <summary>
        /// Opens distribution for one unit, whose code arrives as the command parameter.
        /// </summary>
        public ICommand DistrubuirCmd { get; set; }
        #endregion
        #region Constructors
        [ImportingConstructor]
        public GeralViewModel(IMalotesService maloteService, IEmpresaService empresaService,
                       IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            this._regionManager = regionManager;
            this._eventAggregator = eventAggregator;
            this._maloteService = maloteService;
            this._empresaService = empresaService;
            // The type list is filled before the commands are registered, so the filter combo has
            // data on first bind.
            this.ListaTipo = EnumHelper<TipoUnidade>.ToDictionary();
                     
            
            RegistrarCommands();
        }
   

        #endregion

        #region Properties
        public ObservableCollection<TB_UNIDADE_ESTOQUE> EstoquesSelecionados
        {
            get { return _estoquesSelecionados; }
            set { _estoquesSelecionados = value; RaisePropertyChanged(() => EstoquesSelecionados); }
        }

        public TB_UNIDADE_ESTOQUE UnidadeEstoque
        {
            get { return unidadeEstoque; }
            set { unidadeEstoque = value; RaisePropertyChanged(() => UnidadeEstoque); }
        }

        public string NomeUnidadeAgencia
        {
            get { return _nomeUnidadeAgencia; }
            set { _nomeUnidadeAgencia = value; RaisePropertyChanged(() => NomeUnidadeAgencia); }
        }

        public ObservableCollection<TB_UNIDADE_ESTOQUE> ListaEstoques
        {
            get { return _listaEstoques; }
            set
            {
                _listaEstoques = value;
                RaisePropertyChanged(() => ListaEstoques);
            }
        }

        public IList Lista
        {
            get { return _estoqueUnidades; }
            set { _estoqueUnidades = value; RaisePropertyChanged(() => Lista); }
        }

        public PaginacaoControl PgControl
        {

            get { return _pgControl; }
            set { _pgControl = value; RaisePropertyChanged(() => PgControl); }

        }

        /// <summary>
        /// The setter raises no PropertyChanged, unlike most properties here.
        /// </summary>
        public int NumeroTotal
        {
            get { return numeroTotal; }
            set { numeroTotal = value; }
        }

        public TB_UNIDADE UnidadeOrigem
        {
            get { return _unidadeOrigem; }
            set { _unidadeOrigem = value; RaisePropertyChanged(() => UnidadeOrigem); }
        }

        public TipoUnidade? TipoUnidade
        {
            get { return _tipoUnidade; }
            set { _tipoUnidade = value; RaisePropertyChanged(() => TipoUnidade); }
        }

        public Dictionary<byte, string> ListaTipo
        {
            get { return _listaTipo; }
            set
            {
                _listaTipo = value;
                RaisePropertyChanged(() => ListaTipo);
            }
        }

        public double? QtdeMinima
        {
            get { return _qtdeMinima; }
            set { _qtdeMinima = value; RaisePropertyChanged(() => QtdeMinima); }
        }

        public double? QtdeMax
        {
            get { return _qtdeMax; }
            set { _qtdeMax = value; RaisePropertyChanged(() => QtdeMax); }
        }

        /// <summary>
        /// Nullable flag with no change notification; it stays null until set from outside.
        /// </summary>
        public bool? WasLoaded
        {
            get { return _wasLoaded; }
            set { _wasLoaded = value; }
        }


        #endregion

        #region Methods

        /// <summary>
        /// Binds each command to its handler and sets the initial paging (page 1, 25 rows); the
        /// constructor calls it once.
        /// </summary>
        private void RegistrarCommands()
        {
            AtualizarCmd = new DelegateCommand<object>(Atualizar);
            ListarCmd = new AsyncCommand<string, string>(ListarUnidadesEstoqueCritico);
            DistrubuirCmd = new DelegateCommand<object>(DistribuirEnvelopes);
            PesquisarCmd = new AsyncCommand<string, string>(Pesquisar);
            LimparCmd = new DelegateCommand(Limpar);
            InsereListaImpressaoCmd = new DelegateCommand<object>(InsereListaImpressao);
            RemoveListaImpressaoCmd = new DelegateCommand<object>(RemoveListaImpressao);
            ImprimeEnvelopesSelecionadosCmd = new DelegateCommand(ImprimeEnvelopesSelecionados);
            DistribuirEnvelopesMultiplosCmd = new DelegateCommand<object>(DistribuirEnvelopesMultiplos);

            PgControl.PaginaAtual = 1;
            PgControl.RegistrosPorPagina = 25;

        }

        /// <summary>
        /// Opens a distribution tab for all selected stock records. It rejects the whole batch if
        /// any selected record's unit is inactive. VW_UNIDADE must be loaded for this check, which
        /// Pesquisar does through its include. An empty selection skips the check and still opens
        /// the tab.
        /// </summary>
        private void DistribuirEnvelopesMultiplos(object obj)
        {

            if (EstoquesSelecionados.Count > 0)
            {
                if (EstoquesSelecionados.Any(p => !p.VW_UNIDADE.ST_ATIVA))
                {
                    var e = new MessageEventArgs("Existe estoque selecionado onde a unidade está inativada!!", TipoBotao.OK, TipoInformacao.Atencao);
                    _eventAggregator.GetEvent<MessageEvent>().Publish(e);
                    return;
                }
            }
            Dictionary<string, Object> dict = new Dictionary<string, object>();
            // The collection instance itself is placed in the dictionary under this key.
            dict.Add("EnvelopesEstoqueCritico", EstoquesSelecionados);
            TabEventArgs args = new TabEventArgs { Header = "Distribuir Envelopes", TransferObjects = dict, ViewType = typeof(WelvoZo.Corporativo.Modules.Malotes.Views.DistribuicaoView.DistribuicaoView) };

            _eventAggregator.GetEvent<AdicionarTabEvent>().Publish(args);

        }

        /// <summary>
        /// Prints one label per selected record, each with the current user's unit as the
        /// requester. The requester lookup runs even when nothing is selected. Each record triggers
        /// its own service lookup of its unit before printing.
        /// </summary>
        private void ImprimeEnvelopesSelecionados()
        {
            TB_UNIDADE unidadeSolicitante = _empresaService.CapturarUnidade(UsuarioWPF.GetUser().Unidade);
            if (EstoquesSelecionados.Count > 0)
            {
                if (EstoquesSelecionados.Any(p => !p.VW_UNIDADE.ST_ATIVA))
                {
                    var e = new MessageEventArgs("Existe estoque selecionado onde a unidade está inativada!!", TipoBotao.OK, TipoInformacao.Atencao);
                    _eventAggregator.GetEvent<MessageEvent>().Publish(e);
                    return;
                }
            }

            for (int i = 0; i < EstoquesSelecionados.Count; i++)
            {
                TB_UNIDADE unidadeEstoque = _empresaService.CapturarUnidade(EstoquesSelecionados[i].CO_UNIDADE);
                Impressao.ImprimirEtiquetaMalote(unidadeSolicitante, unidadeEstoque, null);
            }
        }

        private void RemoveListaImpressao(object obj)
        {
            // The parameter is parsed as a short, so a non-numeric code or one outside
            // -32768..32767 throws. Only the first selected record with that code is removed.
            EstoquesSelecionados.Remove(EstoquesSelecionados.FirstOrDefault(n => n.CO_UNIDADE == short.Parse(obj.ToString())));

        }

        private void InsereListaImpressao(object obj)
        {
            // Looks the code up in the current result page only. FirstOrDefault yields null when
            // no row matches, and that null is added. There is no duplicate check, so picking the
            // same code twice adds it twice.
            EstoquesSelecionados.Add(_listaEstoques.FirstOrDefault(n => n.CO_UNIDADE == short.Parse(obj.ToString())));
        }


        /// <summary>
        /// Resets the selection and paging, but keeps ListaEstoques and the filter fields as they
        /// are.
        /// </summary>
        private void Limpar()
        {
            EstoquesSelecionados.Clear();
            Lista = null;
            // A fresh PaginacaoControl also drops the previous TotalRegistros.
            PgControl = new PaginacaoControl();
            PgControl.PaginaAtual = 1;
            PgControl.RegistrosPorPagina = 25;
        }

        /// <summary>
        /// Filtered search. Results are always limited to active units that control stock, and the
        /// optional unit, type and quantity-range filters are added on top. The selection is
        /// cleared first because it holds rows from the previous result.
        /// </summary>
        private string Pesquisar(string str)
        {
            EstoquesSelecionados.Clear();
            // VW_UNIDADE is included so that the active-unit checks and VerificaUnidadeAgencia
            // have unit data to read.
            string[] includes = { "VW_UNIDADE" };
            PaginacaoControl paginacao = new PaginacaoControl();
            // The new instance is discarded at once; paginacao refers to the same PgControl
            // object, which the service call may update or replace through ref.
            paginacao = this.PgControl;

            var e_find = new Estoque
            {
                Unidade = new Unidade
                {
                    Ativa = true,
                    ControlaEstoque = true,
                    Codigo = UnidadeOrigem != null ? (short?)UnidadeOrigem.CO_SEQ_UNIDADE : null,
                    TipoUnidade = TipoUnidade
                },
                QtdeDisponivelInicial = (int?)QtdeMinima,
                QtdeDisponivelFinal = (int?)QtdeMax
            };

            ListaEstoques = _maloteService.FilterInventory(e_find, ref paginacao, new ObservableCollection<string>(includes.ToList()));

            // An empty result only produces a warning; the empty list is still assigned.
            if (ListaEstoques.Count == 0)
            {
                var e = new MessageEventArgs("Não foram encontrados registros!", TipoBotao.OK, TipoInformacao.Atencao);
                _eventAggregator.GetEvent<MessageEvent>().Publish(e);
            }

            // A total above 1000 only raises a warning. The list is still shown.
            if (paginacao.TotalRegistros > 1000)
            {
                var e = new MessageEventArgs(string.Format("A busca é abrangente e retornou quantidade excessiva de registros, realize uma busca mais específica. Total de registros: {0}", paginacao.TotalRegistros), TipoBotao.OK, TipoInformacao.Atencao);
                _eventAggregator.GetEvent<MessageEvent>().Publish(e);
            }


            // The setter always raises PropertyChanged, even when paginacao is the same instance,
            // so the pager refreshes.
            this.PgControl = paginacao;
            RaisePropertyChanged(() => ListaEstoques);
            // The input is returned unchanged as the async command's result.
            return str;
        }

        /// <summary>
        /// Opens a distribution tab for a single unit. The parameter is parsed as an Int16 unit
        /// code and the unit is fetched from the company service. A unit that cannot be found is
        /// reported with the no-agency-number message, and an inactive unit is refused. Otherwise
        /// the tab receives both the unit and its company.
        /// </summary>
        private void DistribuirEnvelopes(object obj)
        {
            TB_UNIDADE unidadeDestino = _empresaService.CapturarUnidade(Int16.Parse(obj.ToString()));
            if (unidadeDestino != null)
            {

                if (unidadeDestino.ST_ATIVA == false)
                {
                    var e = new MessageEventArgs("Não é possível realizar a distribuição! \n A unidade selecionada está inativada.", TipoBotao.OK, TipoInformacao.Atencao);
                    _eventAggregator.GetEvent<MessageEvent>().Publish(e);
                    return;
                }
                Dictionary<String, Object> dict = new Dictionary<string, object>();
                dict.Add("EmpresaDestino", unidadeDestino.TB_EMPRESA);
                dict.Add("UnidadeDestino", unidadeDestino);
                TabEventArgs args = new TabEventArgs { Header = "Distribuir envelopes", TransferObjects = dict, ViewType = typeof(WelvoZo.Corporativo.Modules.Malotes.Views.DistribuicaoView.DistribuicaoView) };

                _eventAggregator.GetEvent<AdicionarTabEvent>().Publish(args);
            }
            else
            {
                var e2 = new MessageEventArgs("Não é possível realizar a distribuição! \n A unidade selecionada não possui  número de agência.", TipoBotao.OK, TipoInformacao.Atencao);
                _eventAggregator.GetEvent<MessageEvent>().Publish(e2);
            }
        }

        /// <summary>
        /// Sends the currently bound UnidadeEstoque, not the command parameter, which is ignored.
        /// </summary>
        private void Atualizar(object parameter)
        {
            _maloteService.AtualizarEstoqueCriticoUnidade(unidadeEstoque);
        }

        /// <summary>
        /// Agency units are shown by their registered name (DS_NOME_REGISTRO); every other type
        /// uses DS_NOME_UNIDADE. When VW_UNIDADE is missing, this shows a message box directly
        /// instead of going through the event aggregator, and returns an empty string.
        /// </summary>
        private string VerificaUnidadeAgencia(TB_UNIDADE_ESTOQUE unidadeEstoqueUnidadeAgencia)
        {
            if (unidadeEstoqueUnidadeAgencia.VW_UNIDADE != null)
            {
                if (unidadeEstoqueUnidadeAgencia.VW_UNIDADE.CO_TIPO_UNIDADE == (byte)POCO.Enums.TipoUnidade.AGENCIA)
                {
                    return unidadeEstoqueUnidadeAgencia.VW_UNIDADE.DS_NOME_REGISTRO;
                }
                else
                {
                    return unidadeEstoqueUnidadeAgencia.VW_UNIDADE.DS_NOME_UNIDADE;
                }
            }
            else
            {
                Microsoft.Windows.Controls.MessageBox.Show("Ocorreu um erro ao carregar unidades!", "Estoque Critíco", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return string.Empty;
            }
        }

        /// <summary>
        /// Loads the critical-stock page set by PgControl's current page and page size. The service
        /// returns the overall count through numeroTotal, which is then copied to TotalRegistros.
        /// For example, 60 matches at 25 rows per page return 25 rows with TotalRegistros 60. The
        /// selection is left untouched.
        /// </summary>
        private string ListarUnidadesEstoqueCritico(string parameter)
        {
            PaginacaoControl paginacao = new PaginacaoControl();
            // paginacao is the PgControl instance itself, so setting TotalRegistros changes
            // PgControl before it is reassigned.
            paginacao = this.PgControl;
            ListaEstoques = _maloteService.ListaUnidadesEstoqueCritico(out numeroTotal, paginacao.RegistrosPorPagina, paginacao.PaginaAtual);
            paginacao.TotalRegistros = NumeroTotal;
            this.PgControl = paginacao;
            RaisePropertyChanged(() => ListaEstoques);
            return string.Empty;
        }
        /// <summary>
        /// Lets outside code post a message through the same aggregator this view model uses.
        /// </summary>
        public void PublicarMessagem(MessageEventArgs e)
        {
            _eventAggregator.GetEvent<MessageEvent>().Publish(e);
        }
        #endregion

    }
}
