/*
 * View model for searching malote requests and acting on them. Filters are a destination unit, an
 * attendance code and a date range, and results come back one page at a time from IMalotesService
 * into ListaSolicitacao, with the total stored in the shared PaginacaoControl. The row actions
 * look up the request by id in the currently loaded list, so they work only on rows of the last
 * search. Reject and regularize call the service, publish a result message through the event
 * aggregator, clear the pending id and motive and search again. Edit and envelope consult open new
 * tabs by publishing AdicionarTabEvent.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceModel;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using WelvoZo.Corporativo.Controls;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Command;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.Module.Malotes.Views.PrepararMaloteView;
using WelvoZo.Corporativo.Modules.Malotes.Views.DistribuicaoView;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.ServiceClient.EmpresaService;
using WelvoZo.Corporativo.ServiceClient.MaloteService;
using WelvoZo.Util.Paginacao;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using UnidadeControlView = WelvoZo.Corporativo.Controls.Views.UnidadeControlView;

namespace WelvoZo.Corporativo.Module.Malotes.Views.ConsultarSolicitacaoView
{
    [Export(typeof(ConsultarSolicitacaoViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ConsultarSolicitacaoViewModel : CLViewModelBase
    {
        private readonly IEventAggregator _eventAggregator;
        private readonly IRegionManager _regionManager;
        private readonly IMalotesService _maloteService;
        private readonly IEmpresaService _empresaService;
        #region Propriedades privadas
        /// <summary>
        /// Filter and result state. UnidadeDestino, DataInicial, DataFinal and atendimento feed
        /// CarregarFiltros, and ListaSolicitacao is replaced by each search.
        /// </summary>
        private TB_UNIDADE unidadeDestino;
        private TB_UNIDADE_ESTOQUE unidadeEstoque;
        private ObservableCollection<TB_SOLICITACAO_MALOTE> listaSolicitacao;
        private string solicitacoes;
        private DateTime? dataInicial;
        private DateTime? dataFinal;
        /// <summary>
        /// Attendance filter code set through GetAtendimento; "T" is turned into null (no filter)
        /// on the next search.
        /// </summary>
        private string atendimento;
        private bool isEnablePagina;
        /// <summary>
        /// Paging state shared with the view's pager. RegistrarCommands starts it at page 1 with 25
        /// rows per page, and CarregarFiltros writes TotalRegistros into it.
        /// </summary>
        private PaginacaoControl _pgControl = new PaginacaoControl();
        private RelayCommand _editarCmd;
        private BackgroundWorker thread;
        /// <summary>
        /// Id of the request waiting for the rejection modal's confirmation, set by the view before
        /// the modal opens.
        /// </summary>
        private string _idSolicitacao;
        private string _motivoRejeicao;
        #endregion

        [ImportingConstructor]
        public ConsultarSolicitacaoViewModel(IRegionManager regionManager,
            IEventAggregator eventAggregator,
            IMalotesService maloteService,
            IEmpresaService empresaService)
        {
            _regionManager = regionManager;
            _eventAggregator = eventAggregator;
            _maloteService = maloteService;
            _empresaService = empresaService;
            // Creates the commands and sets the default page size and date range before the view
            // binds to them.
            RegistrarCommands();
        }

        #region SetPropriedades
        public PaginacaoControl PgControl
        {
            get { return _pgControl; }
            set
            {
                _pgControl = value;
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
        public TB_UNIDADE_ESTOQUE UnidadeEstoque
        {
            get { return unidadeEstoque; }
            set
            {
                unidadeEstoque = value;
                RaisePropertyChanged(() => UnidadeEstoque);
            }
        }
        public ObservableCollection<TB_SOLICITACAO_MALOTE> ListaSolicitacao
        {
            get { return listaSolicitacao; }
            set
            {
                listaSolicitacao = value;
                RaisePropertyChanged(() => ListaSolicitacao);
            }
        }
        public string Solicitacoes
        {
            get { return solicitacoes; }
            set
            {
                solicitacoes = value;
                RaisePropertyChanged(() => Solicitacoes);
            }
        }
        public DateTime? DataInicial
        {
            get { return dataInicial; }
            set
            {
                dataInicial = value;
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
        public bool IsEnablePagina
        {
            get { return isEnablePagina; }
            set
            {
                isEnablePagina = value;
                RaisePropertyChanged(() => IsEnablePagina);
            }
        }
        public BackgroundWorker Thread
        {
            get { return thread; }
            set { thread = value; }
        }
        public string IdSolicitacao
        {
            get { return _idSolicitacao; }
            set
            {
                _idSolicitacao = value;
                RaisePropertyChanged(() => IdSolicitacao);
            }
        }
        public string MotivoRejeicao
        {
            get { return _motivoRejeicao; }
            set
            {
                _motivoRejeicao = value; 
                RaisePropertyChanged(() => MotivoRejeicao);
            }
        }

        #endregion

        #region Comandos
        public ICommand GetAtendimento { get; set; }
        public ICommand LimparCmd { get; set; }
        public ICommand RejeitarSolicitacaoCmd { get; set; }

        public AsyncCommand<string, string> PesquisarCmd { get; set; }

        /// <summary>
        /// Built on first access and then reused. CanEditar allows it only for a loaded request
        /// whose ST_ATENDIMENTO is "P".
        /// </summary>
        public RelayCommand EditarCmd 
        {
            get
            {
                return _editarCmd ?? (this._editarCmd = new RelayCommand(
                      this.Editar, this.CanEditar));
            }
        }

        public ICommand InicializarThreadCmd { get; set; }
        public ICommand RedirecionarConsultaEnvelopesCmd { get; set; }
        public ICommand RegularizarSolicitacaoCmd { get; set; }
        #endregion


        private void RegistrarCommands()
        {
            RejeitarSolicitacaoCmd = new DelegateCommand<object>(RejeitarSolicitacao);
            GetAtendimento = new DelegateCommand<object>(VerificarAtendimento);
            LimparCmd = new DelegateCommand<object>(LimparCampos);
            this.PesquisarCmd = new AsyncCommand<string, string>(this.Pesquisar);
            RedirecionarConsultaEnvelopesCmd = new DelegateCommand<string>(RedirecionarConsultaEnvelopes);
            RegularizarSolicitacaoCmd = new DelegateCommand<string>(RegularizarSolicitacao);

            PgControl.PaginaAtual = 1;
            PgControl.RegistrosPorPagina = 25;

            // Default range runs from the first day of the current month at midnight to the last
            // second of today. Run on the 15th at 14:20, it gives the 1st at 00:00:00 to the 15th
            // at 23:59:59.
            DataInicial = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            DataFinal = DateTime.Now.Date.AddDays(1).AddSeconds(-1);
        }

        private void RejeitarSolicitacao(object idSolicitacao)
        {
            MessageEventArgs mensagem;
            // The id arrives as the text of the button Tag and is parsed to match
            // CO_SEQ_SOLICMALOTE in the loaded rows.
            var solicitacao = ListaSolicitacao.FirstOrDefault(x => x.CO_SEQ_SOLICMALOTE == int.Parse(idSolicitacao.ToString()));
            if (solicitacao != null)
            {
                // The rejection time, the current user and the motive typed in the modal are
                // written onto the loaded entity before it goes to RejeitarMalote.
                solicitacao.DT_REJEICAO = DateTime.Now;
                solicitacao.CO_USUARIO_REJEICAO = UsuarioWPF.GetUser().CodUsuario;
                solicitacao.DS_MOTIVO_REJEICAO = MotivoRejeicao;

                _maloteService.RejeitarMalote(solicitacao);

                mensagem = new MessageEventArgs("Solicitação rejeitada com sucesso.",
                                                TipoBotao.Ok,
                                                TipoInformacao.Sucesso);
            }
            else
            {
                mensagem = new MessageEventArgs("Ocorreu um erro ao rejeitar a solicitação.",
                                                TipoBotao.Ok,
                                                TipoInformacao.Erro);
            }


            // Pending id and motive are cleared whatever the outcome, so the next rejection starts
            // empty. The message is then published and the list reloaded to show the new state.
            IdSolicitacao = null;
            MotivoRejeicao = null;
            _eventAggregator.GetEvent<MessageEvent>().Publish(mensagem);
            Pesquisar(string.Empty);
        }

        private void RedirecionarConsultaEnvelopes(string idSolicitacao)
        {
            // The id must belong to a loaded row, because the unit is read from the matched
            // request.
            var solicitacao = ListaSolicitacao.FirstOrDefault(x => x.CO_SEQ_SOLICMALOTE == int.Parse(idSolicitacao));

            // The envelope consult tab receives the request's unit and the situation filter
            // "DISPONIVEL" as its transfer objects.
            var transferObject = new Dictionary<string, object>
                { 
                    {"CoUnidade", solicitacao.CO_UNIDADE.ToString()},
                    {"Situacao", "DISPONIVEL"}
                };

            _eventAggregator.GetEvent<AdicionarTabEvent>()
                .Publish(new TabEventArgs { TransferObjects = transferObject, ViewType = typeof(ConsultaView), Header = "Envelopes -> Consultar" });

        }

        /// <summary>
        /// Resets unit, dates and results to their startup state. The atendimento filter and paging
        /// state are left as they were.
        /// </summary>
        private void LimparCampos(object str)
        {
            UnidadeDestino = null;
            DataInicial = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            DataFinal = DateTime.Now.Date.AddDays(1).AddSeconds(-1);
            ListaSolicitacao = null;
        }

        private void Editar(object idSolicitacao)
        {
            // First throws when no loaded row matches, so the id must come from a row of the
            // current ListaSolicitacao.
            var solicitacao = ListaSolicitacao.First(x => x.CO_SEQ_SOLICMALOTE == int.Parse(idSolicitacao.ToString()));
            // A request whose unit is inactive does not open the distribution tab, and
            // UnidadeValida has already told the user why.
            if(!UnidadeValida(solicitacao))
            {
                return;
            }

            // The whole request entity is handed to the distribution tab, not just its id.
            var transferObjets = new TabEventArgs { Header = "Distribuir Malotes", TransferObject = solicitacao, ViewType = typeof(DistribuicaoView) };

            _eventAggregator.GetEvent<AdicionarTabEvent>().Publish(transferObjets);
        }

        private bool CanEditar(object idSolicitacao)
        {
            if(idSolicitacao != null && ListaSolicitacao != null)
            {
                var solicitacao = ListaSolicitacao.FirstOrDefault(x => x.CO_SEQ_SOLICMALOTE == int.Parse(idSolicitacao.ToString()));
                if (solicitacao == null)
                {
                    return false;
                }
                else if (solicitacao.ST_ATENDIMENTO == "P")
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Runs through PesquisarCmd and after reject or regularize. The page actually queried is
        /// PgControl.PaginaAtual, which btnPesquisar_Click sets to 1 for new searches.
        /// </summary>
        private string Pesquisar(string str)
        {
            CarregarFiltros(1);
            return string.Empty;
        }

        private int CarregarFiltros(int numPag)
        {
            short? unidade = null;

            

            // Only a selected unit with a positive id filters the query; otherwise unidade stays
            // null.
            if (unidadeDestino != null && unidadeDestino.CO_SEQ_UNIDADE > 0)
                unidade = unidadeDestino.CO_SEQ_UNIDADE;

            // The field itself is overwritten, so after a search with "T" the stored filter stays
            // null until GetAtendimento sets it again.
            atendimento = atendimento == "T" ? null : atendimento;

            int totalRegistros = 0;

            

            // The service returns one page of rows sized by RegistrosPorPagina and reports the
            // full match count through totalRegistros.
            ListaSolicitacao = _maloteService.ListaSolicitacoesMalotes(out totalRegistros, unidade, atendimento, dataInicial, DataFinal, _pgControl.RegistrosPorPagina, _pgControl.PaginaAtual);
                

            // An empty page publishes the ERRO_005 resource message with TipoInformacao.Vazio, and
            // the list is still replaced by the empty collection.
            if (ListaSolicitacao.Count == 0)
            {
                _eventAggregator.GetEvent<MessageEvent>().Publish(new MessageEventArgs(String.Format(Resources.ERRO_005),
                                                                                             TipoBotao.Ok,
                                                                                             TipoInformacao.Vazio));
            }

            // Stores the total for the pager and returns the same value.
            return PgControl.TotalRegistros=totalRegistros;
        }

        private void VerificarAtendimento(object parameter)
        {
            atendimento = parameter.ToString();
        }

        



        internal void RegularizarSolicitacao(string idSolicitacao)
        {
            MessageEventArgs mensagem;
            var solicitacao = ListaSolicitacao.FirstOrDefault(x => x.CO_SEQ_SOLICMALOTE == int.Parse(idSolicitacao.ToString()));

            // The unit check comes before the service call, so requests of inactive units are
            // never regularized. The id must match a loaded row because UnidadeValida reads the
            // request.
            if (!UnidadeValida(solicitacao))
            {
                return;
            }

            // The service returns whether regularization succeeded, and that flag picks the
            // success or error message.
            var regularizou = _maloteService.RegularizarSolicitacao(solicitacao.CO_SEQ_SOLICMALOTE);

            if (solicitacao != null)
            {
                mensagem = regularizou
                       ? new MessageEventArgs("Solicitação regularizada com sucesso.", TipoBotao.Ok, TipoInformacao.Sucesso)
                       : new MessageEventArgs("Ocorreu um erro ao regularizar a solicitação.", TipoBotao.Ok,
                                              TipoInformacao.Erro);
            }
            else
            {
                mensagem = new MessageEventArgs("Ocorreu um erro ao regularizar a solicitação.",
                                                TipoBotao.Ok,
                                                TipoInformacao.Erro);
            }


            IdSolicitacao = null;
            MotivoRejeicao = null;
            _eventAggregator.GetEvent<MessageEvent>().Publish(mensagem);
            Pesquisar(string.Empty);
        }

        /// <summary>
        /// Rejects a request whose linked unit view exists and is inactive, and tells the user
        /// through the message event. A request with no VW_UNIDADE passes.
        /// </summary>
        private bool UnidadeValida(TB_SOLICITACAO_MALOTE solicitacao)
        {
            if (solicitacao.VW_UNIDADE != null && !solicitacao.VW_UNIDADE.ST_ATIVA)
            {
                _eventAggregator.GetEvent<MessageEvent>()
                    .Publish(new MessageEventArgs("A unidade da solicitação informada está inativada!",
                                                       TipoBotao.Ok, TipoInformacao.Vazio));

                return false;
            }

            return true;
        }


        /// <summary>
        /// Reads the worker's result as the record total. An empty list publishes ERRO_006, returns
        /// the pager to page 1 and disables paging; otherwise paging is enabled.
        /// </summary>
        private void thread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Result != null)
            {
                int totalRegistros = int.Parse(e.Result.ToString());

                if (ListaSolicitacao.Count== 0)
                {
                    MessageEventArgs msg = new MessageEventArgs(String.Format(Resources.ERRO_006),
                                                                TipoBotao.Ok,
                                                                TipoInformacao.Vazio);
                    _eventAggregator.GetEvent<MessageEvent>().Publish(msg);
                    PgControl.PaginaAtual = 1;
                    IsEnablePagina = false;
                }
                else
                {
                    IsEnablePagina = true;
                }
            }
        }
    }
}
