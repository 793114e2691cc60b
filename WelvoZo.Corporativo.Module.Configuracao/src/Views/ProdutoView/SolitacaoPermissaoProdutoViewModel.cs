/*
 * Backs a screen where product permission requests are listed, inspected and answered.
 * RegistrarCommands runs from the constructor: it sets paging to page 1 with 25 rows, sets the
 * date filter to the current month, and wires the commands. PreencheGridCmd loads the requests
 * that match the date range and the Atendido status through IProdutoService into
 * ListPermissaoProduto. PreencheDetalhesCmd picks one row by id, keeps that id in CoSeqPermissao
 * and copies the row's fields into display properties. The grant and deny commands then update
 * that same row from the loaded list, save it and publish a result message through the event
 * aggregator.
 */
using System.ComponentModel.Composition;
using WelvoZo.Corporativo.Infrastructure.Base;
using System.Windows.Input;
using System.Collections.ObjectModel;
using WelvoZo.Corporativo.ServiceClient;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Controls.EventsArgs;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.ServiceClient.ProdutoService;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Enums;
using WelvoZo.Corporativo.Infrastructure.Command;
using System;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Util.Extensions;
using WelvoZo.Util.Paginacao;
using WelvoZo.Corporativo.POCO.Pesquisa;
using System.Linq;
namespace WelvoZo.Corporativo.Module.Configuracao.Views.ProdutoView
{
    /// <summary>
    /// NonShared makes MEF build a new view model for each import, so filter, list and selection
    /// state are not shared between screens.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export(typeof(SolitacaoPermissaoProdutoViewModel))]
    public class SolitacaoPermissaoProdutoViewModel:CLViewModelBase
    {
           
        #region Dependency Injection

        private readonly IEventAggregator _eventAggregator;
        private readonly IRegionManager _regionManager;
        private readonly IProdutoService _produtoService;

        #endregion
        #region Private Properties

        private ICommand _aceitaSolicitacaoProdutoCmd;
        private ICommand _preencheDetalhesCmd;
        private ICommand _reijeitaSolicitacaoProdutoCmd;
        /// <summary>
        /// Id of the request last opened by PreencheDetalhes; the grant and deny commands look the
        /// row up again by this id in ListPermissaoProduto.
        /// </summary>
        private int _coSeqPermissao;
        private string _motivacaoRejeicao;
        private ICommand _limparCmd;
        private string _nomeProdutoSolicitado;
        private string _nomeUsuarioSolicitante;
        private string _unidadeUsuarioSolicitante;
        private string _tipoPermissao;
        private string _detalhesSolicitacao;
        private string _dataInicioPermissao;
        private string _dataFimPermissao;
        private DateTime? _dataInicial;
        private DateTime? _dataFinal;
        private string _dataSolicitacao;
        /// <summary>
        /// Status filter for the grid query, copied into the filter's Status; LimparCampos sets it
        /// back to null.
        /// </summary>
        private bool? _atendido;
        /// <summary>
        /// True while the selected request is still unanswered (ST_PERMISSAO null), false once it
        /// has been granted or denied.
        /// </summary>
        private bool? _autorizacao;
        /// <summary>
        /// True only for a denied request, the one case where a justification from the answering
        /// user is shown.
        /// </summary>
        private bool _isResposta;
        private string _statusResposta;
        private string _justificativaResposta;

        #endregion

        #region Public Properties
        
        /// <summary>
        /// Runs Preenche, which loads the grid and hands back its string argument unchanged.
        /// </summary>
        public AsyncCommand<string,string> PreencheGridCmd {get;set;}
        public ICommand AceitaSolicitacaoProdutoCmd { get { return _aceitaSolicitacaoProdutoCmd; } set { _aceitaSolicitacaoProdutoCmd = value; } }
        public ICommand PreencheDetalhesCmd { get { return _preencheDetalhesCmd; } set { _preencheDetalhesCmd = value; } }
        public ICommand ReijeitaSolicitacaoProdutoCmd { get { return _reijeitaSolicitacaoProdutoCmd; } set { _reijeitaSolicitacaoProdutoCmd = value; } }
        public int CoSeqPermissao { get { return _coSeqPermissao; } set { _coSeqPermissao = value; } }
        //ATUALIZA O BINDING
        public string MotivoRejeicao { get { return _motivacaoRejeicao; } set { _motivacaoRejeicao = value; RaisePropertyChanged(() => MotivoRejeicao); } }
        public ICommand LimparCmd { get { return _limparCmd; } set { _limparCmd = value; } }
        public PaginacaoControl PgControl { get { return _pgControl; } set { _pgControl = value; RaisePropertyChanged(() => PgControl); } }
        public string NomeProdutoSolicitado { get { return _nomeProdutoSolicitado; } set { _nomeProdutoSolicitado = value; RaisePropertyChanged(() => NomeProdutoSolicitado); } }
        public string NomeUsuarioSolicitante { get { return _nomeUsuarioSolicitante; } set { _nomeUsuarioSolicitante = value; RaisePropertyChanged(() => NomeUsuarioSolicitante); } }
        public string UnidadeUsuarioSolicitante { get { return _unidadeUsuarioSolicitante; } set { _unidadeUsuarioSolicitante = value; RaisePropertyChanged(() => UnidadeUsuarioSolicitante); } }
        public string TipoPermissao { get { return _tipoPermissao; } set { _tipoPermissao = value; RaisePropertyChanged(() => TipoPermissao); } }
        public string DetalhesSolicitacao { get { return _detalhesSolicitacao; } set { _detalhesSolicitacao = value; RaisePropertyChanged(() => DetalhesSolicitacao); } }
        public string DataInicioPermissao { get { return _dataInicioPermissao; } set { _dataInicioPermissao = value; RaisePropertyChanged(() => DataInicioPermissao); } }
        public string DataFimPermissao { get { return _dataFimPermissao; } set { _dataFimPermissao = value; RaisePropertyChanged(() => DataFimPermissao); } }
        public DateTime? DataInicial { get { return _dataInicial; } set { _dataInicial = value; RaisePropertyChanged(() => DataInicial); } }
        public DateTime? DataFinal { get { return _dataFinal; } set { _dataFinal = value; RaisePropertyChanged(() => DataFinal); } }
        public string DataSolicitacao { get { return _dataSolicitacao; } set { _dataSolicitacao = value; RaisePropertyChanged(() => DataSolicitacao); } }
        public bool? Atendido { get { return _atendido; } set { _atendido = value; RaisePropertyChanged(() => Atendido); } }
        public bool? Autorizacao { get { return _autorizacao; } set { _autorizacao = value; RaisePropertyChanged(() => Autorizacao); } }
        public bool IsResposta { get { return _isResposta; } set { _isResposta = value; RaisePropertyChanged(() => IsResposta);}}
        public string StatusResposta { get { return _statusResposta; } set { _statusResposta = value; RaisePropertyChanged(() => StatusResposta); } }
        public string JustificativaResposta { get { return _justificativaResposta; } set { _justificativaResposta = value; RaisePropertyChanged(() => JustificativaResposta); } }

        /// <summary>
        /// Kept as a field because FilterPermissionsPaged takes it by ref; PgControl is reassigned
        /// afterwards so the binding is notified.
        /// </summary>
        private PaginacaoControl _pgControl = new PaginacaoControl();
        private ObservableCollection<RL_PERMISSAO_PRODUTO> _listPermissaoProduto;
        public  ObservableCollection<RL_PERMISSAO_PRODUTO> ListPermissaoProduto
        {
            get { return _listPermissaoProduto; }
            set { _listPermissaoProduto = value; RaisePropertyChanged(() => ListPermissaoProduto); }
        }

        #endregion
      
        #region Construtor
        /// <summary>
        /// MEF supplies the service, region manager and event aggregator; the commands and default
        /// filter are ready once construction ends.
        /// </summary>
        [ImportingConstructor]
        public SolitacaoPermissaoProdutoViewModel(IProdutoService produtoService,  IRegionManager regionManager, IEventAggregator eventAggregator)
        {

            //Salvar parâmetros no construtor
            _produtoService = produtoService;
            _regionManager = regionManager;
            _eventAggregator = eventAggregator;

            //Método

            RegistrarCommands();
        }


        #endregion

        #region CommandsMethods

        private void LimparCampos()
        {
          // First day of the current month at 00:00, e.g. day 17 of a month gives day 1 of that
          // same month.
          DataInicial  = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
          // Midnight tomorrow minus one second is 23:59:59 today, so the end of the range covers
          // all of the current day.
          DataFinal = DateTime.Now.Date.AddDays(1).AddSeconds(-1);
          Atendido = null;
          // Clearing the list empties the grid; paging in PgControl is left as it was.
          ListPermissaoProduto = null;
        }

        #endregion

        #region Métodos Privados

        private void RegistrarCommands()
        {
              //Paginacao
            PgControl.PaginaAtual = 1;
            // Page 1 of 25 rows is the starting point; FilterPermissionsPaged receives these
            // values through _pgControl.
            PgControl.RegistrosPorPagina = 25;
            //Registrar Commands
            PreencheGridCmd = new AsyncCommand<string,string>(Preenche);
            PreencheDetalhesCmd = new DelegateCommand<object>(PreencheDetalhes);
            AceitaSolicitacaoProdutoCmd = new DelegateCommand<object>(AceitaSolicitacaoPermissaoProduto);
            ReijeitaSolicitacaoProdutoCmd = new DelegateCommand<object>(ReijeitaSolicitacaoPermissaoProduto);
            LimparCmd = new DelegateCommand(LimparCampos);

            // Same default range as LimparCampos: the first of the current month up to 23:59:59
            // today.
            DataInicial = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            DataFinal = DateTime.Now.Date.AddDays(1).AddSeconds(-1);
        }
        string Preenche(string str)
        {
             PreencheGrid();
             return str;
        }
        private void PreencheGrid()
        {
            // The filter is built fresh on each load from the bound Atendido, DataInicial and
            // DataFinal values; Atendido passes through as is, null included.
            PermissaoProduto objFilter = new PermissaoProduto();
            objFilter.Status = Atendido;
            objFilter.DataSolicitacaoInicial = DataInicial;
            objFilter.DataSolicitacaoFinal = DataFinal;
            
            // Names of related entities passed with the query; PreencheDetalhes later reads
            // TB_PRODUTO, TB_UNIDADE and VW_USUARIO_SOLICITANTE from each row.
            ObservableCollection<string> listInclude = new ObservableCollection<string>();
            listInclude.Add("TB_PRODUTO");
            listInclude.Add("TB_UNIDADE");
            listInclude.Add("VW_USUARIO_PERMISSIONARIO");
            listInclude.Add("VW_USUARIO_SOLICITANTE");
            

            //Istanciar o serviço e chamar o método
            ListPermissaoProduto = _produtoService.FilterPermissionsPaged(objFilter,ref _pgControl,listInclude);
            
            // An empty result still replaces the list and the paging state; the message only tells
            // the user that nothing matched.
            if (ListPermissaoProduto.Count == 0)
            {
                MessageEventArgs em = new MessageEventArgs("Não foram encontrados registros!", TipoBotao.Ok, TipoInformacao.Erro);
                _eventAggregator.GetEvent<MessageEvent>().Publish(em);
            }

            // Reassigning through the property raises PropertyChanged, so the pager shows what the
            // service wrote into _pgControl.
            PgControl = _pgControl;
            
        }
        //Detalhes da perimissao do item selecionado
        private void PreencheDetalhes(object obj)
        {
            // This new instance is replaced by the lookup below before it is read.
            RL_PERMISSAO_PRODUTO objPermissao = new RL_PERMISSAO_PRODUTO();
            DetalhesSolicitacao = string.Empty;
            // The id arrives as the command parameter's text; a non-numeric parameter throws
            // here. It is then kept in CoSeqPermissao for the grant and deny commands.
            CoSeqPermissao = int.Parse(obj.ToString());

            // The row must be in the list loaded by PreencheGrid; the lines below read its members
            // without a null check.
            objPermissao = ListPermissaoProduto.FirstOrDefault(n => n.CO_SEQ_PERMISSAO == CoSeqPermissao);

            DetalhesSolicitacao = objPermissao.DS_JUSTIFICATIVA_SOLICITANTE;
            // The dates are turned into text with ToString and bound as strings.
            DataInicioPermissao = objPermissao.DT_INICIO_PERMISSAO.ToString();
            // The stored TP_PERMISSAO value is converted to TipoPermissaoProduto and then into its
            // display text.
            TipoPermissao = objPermissao.TP_PERMISSAO.ToEnum<TipoPermissaoProduto>().ToStringValue();
            DataFimPermissao = objPermissao.DT_FIM_PERMISSAO.ToString();
            NomeProdutoSolicitado = objPermissao.TB_PRODUTO.NO_PRODUTO;
            // Only the requester view is checked for null; a missing requester shows as an empty
            // name.
            NomeUsuarioSolicitante = (objPermissao.VW_USUARIO_SOLICITANTE) == null ? string.Empty : objPermissao.VW_USUARIO_SOLICITANTE.DS_NOME;
            UnidadeUsuarioSolicitante = objPermissao.TB_UNIDADE.DS_NOME_UNIDADE;

            DataSolicitacao = objPermissao.DT_SOLICITACAO.ToString();
            //Se permissão estiver em aberto deve ser permitido aceitar ou rejeitar
            if (objPermissao.ST_PERMISSAO == null)
            {
                // Open request: Autorizacao true marks it as still answerable, and IsResposta,
                // StatusResposta and JustificativaResposta keep whatever the previous selection
                // left in them.
                Autorizacao = true;
                return;
            }
            Autorizacao = false;
            //Se solitação aprovada
            if ((bool)objPermissao.ST_PERMISSAO)
            {
                // Granted: only the status text is shown, with no justification.
                IsResposta = false;
                StatusResposta = "Concedido";
                return;
            }

            //Se solicitação rejeitada
            IsResposta = true;
            // Denied: the justification stored by ReijeitaSolicitacaoPermissaoProduto is shown
            // next to the status.
            StatusResposta = "Negado";
            JustificativaResposta = objPermissao.DS_JUSTIFICATIVA_PERMISSIONARIO;

        }
        //Aceitar solicitação
        void AceitaSolicitacaoPermissaoProduto(object obj)
        {
            // Acts on the request last chosen in PreencheDetalhes; if no detail was opened since
            // the grid was loaded, or Limpar dropped the list, nothing is answered.
            RL_PERMISSAO_PRODUTO objPermissao = ListPermissaoProduto?.FirstOrDefault(n => n.CO_SEQ_PERMISSAO == CoSeqPermissao);
            if (objPermissao == null)
                return;
            // Records the logged-in user as the one who answered the request.
            objPermissao.CO_USUARIO_PERMISSIONARIO = UsuarioWPF.GetUser().CodUsuario;
            objPermissao.ST_PERMISSAO = true;
            // The success message is published only after SavePermission returns; an exception
            // from the service skips it.
            _produtoService.SavePermission(objPermissao);
            MessageEventArgs em = new MessageEventArgs("Permissão Concedida com sucesso.", TipoBotao.Ok, TipoInformacao.Sucesso);
            _eventAggregator.GetEvent<MessageEvent>().Publish(em);
        }
        //Rejeitar solicitação
        public void ReijeitaSolicitacaoPermissaoProduto(object obj)
        {
            // Same lookup as for granting: the row last chosen in the details, or nothing when the
            // list is null or has no row with that id.
            RL_PERMISSAO_PRODUTO objPermissao = ListPermissaoProduto?.FirstOrDefault(n => n.CO_SEQ_PERMISSAO == CoSeqPermissao);
            if (objPermissao == null)
                return;

            // The bound MotivoRejeicao text becomes the denial justification, which
            // PreencheDetalhes later shows as JustificativaResposta.
            objPermissao.DS_JUSTIFICATIVA_PERMISSIONARIO = MotivoRejeicao;
            objPermissao.CO_USUARIO_PERMISSIONARIO = UsuarioWPF.GetUser().CodUsuario;
            objPermissao.ST_PERMISSAO = false;
            // DateTime.Today stores the answer date with its time set to 00:00.
            objPermissao.DT_PERMISSAO = DateTime.Today;

            _produtoService.SavePermission(objPermissao);

            // Reported through the same MessageEvent the grid load uses, but as a success rather
            // than an error.
            MessageEventArgs em = new MessageEventArgs("Permissão negada com sucesso.", TipoBotao.Ok, TipoInformacao.Sucesso);
            _eventAggregator.GetEvent<MessageEvent>().Publish(em);
        }

        #endregion

    }
}
