/*
 * Backs the error-lookup screen: it holds the search filters (exception code, system and period),
 * runs a paged search of exceptions through the exception service, and keeps the selected
 * exception's error text for display. The view fills CoExcecao, Sistema and the dates, and sets
 * PgControl.PaginaAtual, before it executes PesquisarCmd. Pesquisar sends those values with the
 * page size, stores the returned page in ListaExcecao and stores the total in PgControl.
 * SelecionarCmd looks up an entry of that page by its code, so it needs a search to have filled
 * ListaExcecao first.
 */
using System;
using System.Collections.ObjectModel; 
using System.ComponentModel.Composition;
using System.Linq;
using WelvoZo.Corporativo.Infrastructure.Base;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions; 
using Microsoft.Practices.Prism.Commands;
using System.Windows.Input;
using WelvoZo.Corporativo.ServiceClient.SistemaService;
using WelvoZo.Corporativo.ServiceClient.ExcecaoService; 
using WelvoZo.Core.Security.POCO; 
using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Util.Paginacao;
using WelvoZo.Corporativo.Infrastructure.Command;

namespace WelvoZo.Corporativo.Module.Security.Views.Erro
{    [Export(typeof(VisualizarErroViewModel))]
     [PartCreationPolicy(CreationPolicy.NonShared)]
    public class VisualizarErroViewModel : CLViewModelBase
    {
        #region Variaveis Privadas
        private readonly IEventAggregator _eventAggregator;
        private readonly IRegionManager _regionManager;
        private int _pgAtual = 1;
        /// <summary>
        /// Paging state shared with the view: the view sets the page number, the constructor sets
        /// the page size, and Pesquisar sets the total.
        /// </summary>
        private PaginacaoControl _pgControl = new PaginacaoControl();
        private int _qtdeTotal;
        /// <summary>
        /// Exception code filter; the view sets 0 when the ID field is empty.
        /// </summary>
        private decimal _coExcecao;
        private decimal _coSistema; 
        private DateTime? _dataInicial;
        private DateTime? _dataFinal;
        private string _dsErro;

        private ObservableCollection<TB_SISTEMA> _listSistema;
        private TB_EXCECAO _excecao;
        private TB_SISTEMA _sistema;

        private ISistemaService _sistemaService;
        private IExcecaoService _excecaoService; 
        #endregion

        #region Commands

        private ICommand _pesquisarCmd;
        private ICommand _selecionarCmd;
        #endregion

        # region Propriedades
        private ObservableCollection<TB_EXCECAO> _listExcecao;


        public int QtdeTotal
        {
            get
            {
                return _qtdeTotal;
            }
        }

        public decimal CoExcecao
        {
            get
            {
                return _coExcecao;
            }
            set
            {
                _coExcecao = value;
                this.RaisePropertyChanged(() => CoExcecao);
            }
        }
        public decimal CoSistema
        {
            get
            {
                return _coSistema;
            }
            set
            {
                _coSistema = value;
            }
        }

        public DateTime? DataInicial
        {
            get
            {
                return _dataInicial;
            }
            set
            {
                _dataInicial = value;
            }
        }

        public DateTime? DataFinal
        {
            get
            {
                return _dataFinal;
            }
            set
            {
                _dataFinal = value;
            }
        }

        public string DsErro
        {
            get
            {
                return _dsErro;
            }
            set
            {
                _dsErro = value;
            }
        }
        public PaginacaoControl PgControl
        {
            get
            {
                return _pgControl;
            }
            set
            {
                _pgControl = value;
                this.RaisePropertyChanged(() => PgControl);
            }
        }

        public ObservableCollection<TB_SISTEMA> ListaSistema
        {
            get
            {
                return _listSistema;
            }
            set
            {

                _listSistema = value;
                this.RaisePropertyChanged(() => ListaSistema);
            }
        }

        public TB_EXCECAO Excecao
        {
            get
            {
                return _excecao;
            }
            set
            {
                _excecao = value;
                this.RaisePropertyChanged(() => Excecao);
            }
        }

        /// <summary>
        /// The system combo sets this without change notification; null makes Pesquisar filter by
        /// system code 0.
        /// </summary>
        public TB_SISTEMA Sistema
        {
            get
            {
                return _sistema;
            }
            set
            {
                _sistema = value;
            }
        }
        #endregion

        #region Construtor
        [ImportingConstructor]
        public VisualizarErroViewModel(ISistemaService sistemaService, IExcecaoService excecaoService, 
            IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            _sistemaService = sistemaService;
            _excecaoService = excecaoService;
           
            TB_SISTEMA sis = new TB_SISTEMA();
            sis.CO_SEQ_SISTEMA = 0;
            sis.DS_NOME = "Selecione";

            // The system list is read from the service during construction and sorted by name; if
            // that call throws, construction fails.
            _listSistema = new ObservableCollection<TB_SISTEMA>(_sistemaService.ListarSistemas().OrderBy(s => s.DS_NOME));

            // PesquisarCmd and SelecionarCmd return null until this runs.
            RegistrarCommands();
            _pgControl.PaginaAtual = 1;
            // Each search asks the service for 25 records per page.
            _pgControl.RegistrosPorPagina = 25;
            _pgControl.TotalRegistros = 0;
            // The default period covers the last seven days, with both ends at midnight: on day D
            // at any hour, DataInicial is D minus 7 at 00:00 and DataFinal is D at 00:00.
            this._dataInicial = DateTime.Now.Date.AddDays(-7);
            this._dataFinal = DateTime.Now.Date;

        }
        #endregion

        #region Commands
        public ICommand PesquisarCmd
        {
            get { return _pesquisarCmd; }
        }
        public ICommand SelecionarCmd
        {
            get { return _selecionarCmd; }
        }

        public ObservableCollection<TB_EXCECAO> ListaExcecao
        {
            get
            {
                return _listExcecao;
            }
            set
            {

                _listExcecao = value;
                this.RaisePropertyChanged(() => ListaExcecao);
            }
        }
        #endregion


        #region Registra Commands
        public void RegistrarCommands()
        {
            _pesquisarCmd = new DelegateCommand<object>(Pesquisar);
            _selecionarCmd = new AsyncCommand<string,string>(Selecionar);
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Builds a filter entity from the exception code and the selected system's code, using 0
        /// when no system is selected. It then asks the service for page PgControl.PaginaAtual, of
        /// RegistrosPorPagina rows, within the dates. The dates are null when the view leaves the
        /// period off. For example, page 2 sends 25 and 2.
        /// </summary>
        private void Pesquisar(object valor)
        {
            TB_EXCECAO ex = new TB_EXCECAO()
            {
                CO_SEQ_EXCECAO  = this.CoExcecao,
                CO_SISTEMA = this.Sistema == null ? 0 : this.Sistema.CO_SEQ_SISTEMA
            };

            int  nuTotalRegistros = 0;

             
            this.ListaExcecao = _excecaoService.ListarExcecoes(ex, this.DataInicial, this.DataFinal, this.PgControl.RegistrosPorPagina, this.PgControl.PaginaAtual, ref nuTotalRegistros); 
          
            // The service returns the total match count through the ref argument; it is kept in
            // PgControl, which the view hands to its pager after the search.
            _pgControl.TotalRegistros = nuTotalRegistros; 
        }

        /// <summary>
        /// Finds the exception in the current page whose code equals the button's tag parsed as
        /// decimal, and exposes its error text. Single throws when that code is missing from
        /// ListaExcecao or appears more than once; decimal.Parse throws on a non-numeric tag.
        /// </summary>
        private string Selecionar(string coExcecao)
        {
            TB_EXCECAO sele = ListaExcecao.Single(p => p.CO_SEQ_EXCECAO == decimal.Parse(coExcecao.ToString()));
            this.DsErro = sele.DS_ERRO;

            // DsErro's setter raises no notification, so it is raised here, letting the detail
            // window show the new text.
            this.RaisePropertyChanged(() => DsErro);
            return string.Empty;
        }
        #endregion




    }


}
