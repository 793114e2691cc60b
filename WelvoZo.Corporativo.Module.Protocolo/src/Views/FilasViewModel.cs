/*
 * Lets the user search processing queues by number, open or closed state, stage and date, one page
 * at a time, and warns when nothing matches. Combo-box text is turned into the service's codes in
 * CapturaFila, which runs when PesquisarCmd fires, and the returned page fills ListaFilas. Paging
 * state lives in PgControl: RegistrarComandos seeds it before any search, and CapturaFila writes
 * the total count back. Picking a row sets Fila, which publishes an event to open the
 * queue-control tab for queues in the triage or scanning stage.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows.Input;
using System.Windows.Threading;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Command;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.ServiceClient;
using WelvoZo.Corporativo.ServiceClient.FilaService;
using WelvoZo.Util.Paginacao;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using MessageEvent = WelvoZo.Corporativo.Controls.Event.MessageEvent;
using System.Windows;
#endregion 

namespace WelvoZo.Corporativo.Module.Protocolo.Views
{
    /// <summary>
    /// NonShared creation means MEF builds a new instance for each import, so each view gets its
    /// own filters, results and paging.
    /// </summary>
    [Export(typeof(FilasViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class FilasViewModel : CLViewModelBase
    {
        #region Propriedades

        private ObservableCollection<TB_FILA_PROCESSO> listaFilas;

        public ObservableCollection<TB_FILA_PROCESSO> ListaFilas
        {
            get { return listaFilas; }
            set
            {
                listaFilas = value;
                RaisePropertyChanged(() => ListaFilas);
            }
        }
        /// <summary>
        /// Holds the current page and page size sent to the service. RegistrarComandos sets them to
        /// page 1 and 25 rows, and CapturaFila stores the total row count here.
        /// </summary>
        private PaginacaoControl _pgControl = new PaginacaoControl();
      
        private string numFila;
        public string NumFila
        {
            get { return numFila; }
            set
            {
                numFila = value;
                RaisePropertyChanged(() => NumFila);
            }
        }

        private string situacaoFila;
        public string SituacaoFila
        {
            get { return situacaoFila; }
            set
            {
                situacaoFila = value;
                RaisePropertyChanged(() => SituacaoFila);
            }
        }
        private string statusFila;
        public string StatusFila
        {
            get { return statusFila; }
            set
            {
                statusFila = value;
                RaisePropertyChanged(() => StatusFila);
            }
        }
        /// <summary>
        /// Defaults to today, so a first search without touching the date filters by the current
        /// day. LimparCampos restores this default.
        /// </summary>
        private DateTime? data = DateTime.Today;

        public DateTime? Data
        {
            get { return data; }
            set
            {
                data = value;
                RaisePropertyChanged(() => Data);
            }
        }
        private List<string> listaSituacao;

        public List<string> ListaSituacao
        {
            get { return listaSituacao; }
            set
            {
                listaSituacao = value;
                RaisePropertyChanged(() => ListaSituacao);
            }
        }

        private List<string> listaStatus;

        public List<string> ListaStatus
        {
            get { return listaStatus; }
            set
            {
                listaStatus = value;
                RaisePropertyChanged(() => ListaStatus);
            }
        }

        private TB_FILA_PROCESSO fila;

        /// <summary>
        /// Setting a queue whose ST_SITUACAO is "AC" or "AD" publishes the tab event before the
        /// change notification. Those are the codes CapturaFila maps from "Triagem" and
        /// "Digitalização". Every such assignment publishes again, including a repeat pick of the
        /// same kind of queue.
        /// </summary>
        public TB_FILA_PROCESSO Fila
        {
            get { return fila; }
            set
            {
                fila = value;
                if (fila != null && (fila.ST_SITUACAO == "AC" || fila.ST_SITUACAO == "AD"))
                {
                    AbrirControleFila();
                }
                RaisePropertyChanged(() => Fila);
            }
        }

        #region[Controles]
		
		private BackgroundWorker thread;

        public BackgroundWorker Thread
        {
            get { return thread; }
            set { thread = value; }
        }
        private readonly IEventAggregator _eventAggregator;
        private readonly IRegionManager _regionManager;
        private readonly IFilaService _filaService;
        
        #endregion

        #region Controles

        public PaginacaoControl PgControl
        {
            get { return _pgControl; }
            set { _pgControl = value; }
        }
        private bool isEnablePagina;

        public bool IsEnablePagina
        {
            get { return isEnablePagina; }
            set
            {
                isEnablePagina = value;
                RaisePropertyChanged(() => IsEnablePagina);
            }
        }

        public DispatcherTimer Timer { get; set; }
        public DispatcherTimer TimerFilas { get; set; }

        #endregion

        #endregion

        #region Contrutor

        [ImportingConstructor]
        public FilasViewModel(
            IFilaService filaService,
            IRegionManager regionManager,
            IEventAggregator eventAggregator)
        {
            _regionManager = regionManager;
            _eventAggregator = eventAggregator;
            _filaService = filaService;
            // The blank first entry means no choice. In CapturaFila it falls through to 'N', and
            // any text other than "Aberta" or "Fechada" does the same.
            ListaSituacao = new List<string>()
            {
                "",
                "Aberta",
                "Fechada",
            };
            // These strings must match the literals compared in CapturaFila. The blank entry, or
            // any unknown text, gives a null stage code.
            ListaStatus = new List<string>()
            {
                "",
                "Triagem",
                "Em Espera",
                "Digitalização",               
            };
            thread = new BackgroundWorker();
            RegistrarComandos();
        }

        private void CapturaFila()
        {
            // For example, "Triagem" becomes "AC", "Digitalização" becomes "AD" and "Em Espera"
            // becomes "SB".
            string _statusFila = statusFila == "Triagem" ? "AC" :
                         statusFila == "Digitalização" ? "AD" : 
                         statusFila == "Em Espera" ? "SB" : null;
            char _situacaoFila = situacaoFila == "Aberta" ? 'A' :
                                 situacaoFila == "Fechada" ? 'F' : 'N';
            int _numFila;
            if (!String.IsNullOrEmpty(numFila))
            {
                // The text is upper-cased before "FL" is removed, so the prefix is matched in any
                // case. Every "FL" in the text is removed, not only a leading one. For example,
                // "fl0042" becomes "0042". The backing field is written, so no change notification
                // is raised.
                numFila = numFila.ToUpper().Replace("FL", "");
            }
            // Non-numeric leftovers such as "12A" (from "FL12A") or text that overflows Int32 stop
            // the search here. A warning is published and the service is never called.
            if (!String.IsNullOrEmpty(numFila) && !Int32.TryParse(numFila, out _numFila))
            {
                var msgErrorNum = new MessageEventArgs("Informe um valor válido para o número da fila!",
                                                       TipoBotao.OK,
                                                       TipoInformacao.Atencao);
                _eventAggregator.GetEvent<MessageEvent>().Publish(msgErrorNum);
                return;
            }
            // Parsing cannot fail here because the TryParse check above has already passed. "0042"
            // becomes 42, and an empty number becomes null.
            int? _fila = (!String.IsNullOrEmpty(numFila))? Int32.Parse(numFila): (int?)null;
            int _totalRegistros;
            // The current page and page size come from PgControl, and the total row count across
            // all pages comes back through the out parameter.
            ListaFilas = _filaService.CapturarFilas(out _totalRegistros, _fila, _situacaoFila, _statusFila, data , PgControl.RegistrosPorPagina, PgControl.PaginaAtual);
            // The total is stored before the empty-result check, so a search with no results
            // also resets the total kept in PgControl.
            PgControl.TotalRegistros = _totalRegistros;
            if (ListaFilas == null || ListaFilas.Count == 0)
            {
                var msgError = new MessageEventArgs("Não foi encontrado nenhum registro!",
                                                    TipoBotao.OK,
                                                    TipoInformacao.Atencao);
                _eventAggregator.GetEvent<MessageEvent>().Publish(msgError);
                return;
            }
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Runs once from the constructor. The paging defaults are set here, so the first search
        /// asks for page 1 with 25 rows.
        /// </summary>
        private void RegistrarComandos()
        {
            PesquisarCmd = new AsyncCommand<string, string>(Pesquisar);
            LimparCmd = new DelegateCommand(LimparCampos);

            PgControl.PaginaAtual = 1;
            PgControl.RegistrosPorPagina = 25;
        }
        /// <summary>
        /// The string parameter is ignored. The empty string returned is only the command's result
        /// value, because CapturaFila reports problems through published messages instead.
        /// </summary>
        private string Pesquisar(string o)
        {
            CapturaFila();
            return string.Empty;
        }
        public AsyncCommand<string, string> PesquisarCmd { get; set; }

        public ICommand LimparCmd { get; set; }
		
		internal ICommand AtualizarPaginacaoCmd;

        void thread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Result != null)
            {
                if (int.Parse(e.Result.ToString()) != 0)
                {
                    this.IsEnablePagina = true;

                }
                else
                {
                    var msgError = new MessageEventArgs("Não foi encontrado nenhum registro!",
                                                        TipoBotao.OK,
                                                        TipoInformacao.Atencao);
                    _eventAggregator.GetEvent<MessageEvent>().Publish(msgError);
                }
            }
        }

        /// <summary>
        /// Only the number, date and results are reset. The open/closed and stage selections and
        /// the paging state are left unchanged.
        /// </summary>
        private void LimparCampos()
        {
            NumFila = string.Empty;
            Data = DateTime.Today;
            ListaFilas = null;
        }

        /// <summary>
        /// The tab opens through an event on the aggregator, not through _regionManager, so
        /// whatever subscribes to AdicionarTabEvent decides how ControleFilaView is shown.
        /// </summary>
        private void AbrirControleFila()
        {
            var msg = new TabEventArgs()
            {
                Header = "Controle de Filas",
                ViewType = typeof(ControleFila.ControleFilaView)
            };
            _eventAggregator.GetEvent<AdicionarTabEvent>().Publish(msg);
        }
        #endregion
    }
}
