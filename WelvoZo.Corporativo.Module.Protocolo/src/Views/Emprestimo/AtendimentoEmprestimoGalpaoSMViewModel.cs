/*
 * Lists loan items under service at a new unit, loaded from the loan service when the view model
 * is built and again on refresh, and records what the operator does with each one. Each action
 * builds a TB_EVENTO_ITEM stamped with the current user and local time, saves it through the
 * service, publishes a success message and reloads the whole list. The not-found action also
 * carries the reason and justification chosen in the dialog, which live on this view model between
 * calls.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.Infrastructure.VO;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Enums;
using WelvoZo.Corporativo.ServiceClient.EmprestimoService;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Emprestimo
{
    /// <summary>
    /// One loan item waiting at the Santa Maria warehouse: the service row, with its box and pallet
    /// as the screen shows them.
    /// </summary>
    public class ItemAtendimentoGalpao : EmprestimoAtendimentoVO
    {
        /// <summary>
        /// The commands receive the whole item and read its key, group and type from this row.
        /// </summary>
        public RecuperarEmprestimosEmAtendimentoNovaUnidade_Result Atendimento { get; set; }
    }

    /// <summary>
    /// Loan service at the Santa Maria warehouse: the items being served, with where each lies; an
    /// item can be marked not found (with a reason), taken out of its group, or put in transit.
    /// </summary>
    [Export(typeof(AtendimentoEmprestimoGalpaoSMViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class AtendimentoEmprestimoGalpaoSMViewModel : CLViewModelBase
    {
        private readonly IEventAggregator _eventAggregator;
        private readonly IEmprestimoService _emprestimoService;
        private ObservableCollection<ItemAtendimentoGalpao> _itens = new ObservableCollection<ItemAtendimentoGalpao>();
        /// <summary>
        /// Starts as an empty object rather than null, so a not-found entry saved with no reason
        /// chosen reads this object's fields.
        /// </summary>
        private TA_INCONSISTENCIA_LOCALIZACAO _inconsistenciaSelecionada = new TA_INCONSISTENCIA_LOCALIZACAO();
        private string _textoJustificativa;

        [ImportingConstructor]
        public AtendimentoEmprestimoGalpaoSMViewModel(IEventAggregator eventAggregator, IEmprestimoService emprestimoService)
        {
            _eventAggregator = eventAggregator;
            _emprestimoService = emprestimoService;

            AtualizarCmd = new DelegateCommand(CarregarItens);
            ItemEmprestimoNaoLocalizadoCmd = new DelegateCommand<object>(ItemNaoLocalizado);
            RemoverItemAgrupadorCmd = new DelegateCommand<object>(RemoverItemAgrupador);
            AdicionarItemEmTransitoCmd = new DelegateCommand<object>(AdicionarItemEmTransito);

            // Reasons are loaded once; the item list is loaded here and again after every action.
            Inconsistencias = _emprestimoService.ListarInconsistencias();
            CarregarItens();
        }

        public ICommand AtualizarCmd { get; private set; }
        public ICommand ItemEmprestimoNaoLocalizadoCmd { get; private set; }
        public ICommand RemoverItemAgrupadorCmd { get; private set; }
        public ICommand AdicionarItemEmTransitoCmd { get; private set; }

        public ObservableCollection<ItemAtendimentoGalpao> Itens
        {
            get { return _itens; }
            set { _itens = value; RaisePropertyChanged(() => Itens); }
        }

        public ObservableCollection<TA_INCONSISTENCIA_LOCALIZACAO> Inconsistencias { get; private set; }

        public TA_INCONSISTENCIA_LOCALIZACAO InconsistenciaSelecionada
        {
            get { return _inconsistenciaSelecionada; }
            set { _inconsistenciaSelecionada = value; RaisePropertyChanged(() => InconsistenciaSelecionada); }
        }

        public string TextoJustificativa
        {
            get { return _textoJustificativa; }
            set { _textoJustificativa = value; RaisePropertyChanged(() => TextoJustificativa); }
        }

        /// <summary>
        /// Loan item chosen for the not-found dialog.
        /// </summary>
        public int IdItemSelecionado { get; set; }

        private void CarregarItens()
        {
            // The collection is replaced rather than cleared, so the setter raises Itens. The box
            // shows DS_CAIXA and falls back to DS_CAIXA_ADMINISTRATIVA only when DS_CAIXA is null.
            Itens = new ObservableCollection<ItemAtendimentoGalpao>(
                _emprestimoService.FilterEmprestimosEmAtendimentoNovaUnidade().Select(a => new ItemAtendimentoGalpao
                {
                    Atendimento = a,
                    CaixaFormatada = a.DS_CAIXA ?? a.DS_CAIXA_ADMINISTRATIVA,
                    PalletFormatado = a.DS_PALLET
                }));
        }

        private TB_EVENTO_ITEM NovoEvento(int coEmprestimoItem, EventoItemEmprestimo evento)
        {
            // Every event shares these four fields; the time comes from the local clock at the
            // moment the event is built.
            return new TB_EVENTO_ITEM
            {
                CO_EMPRESTIMO_ITEM = coEmprestimoItem,
                CO_EVENTO = (byte)evento,
                CO_USUARIO = UsuarioWPF.GetUser().CodUsuario,
                DT_EVENTO = DateTime.Now
            };
        }

        private void ItemNaoLocalizado(object coEmprestimoItem)
        {
            // The command parameter must be a boxed int; any other type makes the cast throw.
            TB_EVENTO_ITEM evento = NovoEvento((int)coEmprestimoItem, EventoItemEmprestimo.NAO_ENCONTRADO);
            evento.CO_INCONSISTENCIA_LOCALIZACAO = InconsistenciaSelecionada.CO_SEQ_INCONSISTENCIA_LOCALIZACAO;
            evento.DS_INCONSISTENCIA = InconsistenciaSelecionada.DS_INCONSISTENCIA_LOCALIZACAO;
            // Reason and justification are not reset after saving, so the next not-found entry
            // starts from them.
            evento.DS_OBSERVACAO = TextoJustificativa;
            _emprestimoService.SaveItemEvent(evento);
            Concluir("Item registrado como não localizado.");
        }

        /// <summary>
        /// The item is taken out of the group that holds it (CO_GRUPO_PAI) as it is recovered.
        /// </summary>
        private void RemoverItemAgrupador(object item)
        {
            var atendimento = ((ItemAtendimentoGalpao)item).Atendimento;
            // A TB_AGRUPADOR is built only to obtain NUMERO_FORMATADO for the item's group key and
            // group type; a null CO_ITEM becomes 0 first.
            string nuGrupoFilho = new TB_AGRUPADOR { CO_SEQ_GRUPO = (int)atendimento.CO_ITEM.GetValueOrDefault(), CO_TIPO_GRUPO = atendimento.CO_TIPO_GRUPO }.NUMERO_FORMATADO;
            // The recovery event and the removal from the parent group CO_GRUPO_PAI go to the
            // service in one call.
            _emprestimoService.SaveItemEventMobileAndRemoveGroup(NovoEvento(atendimento.CO_EMPRESTIMO_ITEM, EventoItemEmprestimo.RECUPERACAO_ITEM), atendimento.CO_GRUPO_PAI, nuGrupoFilho);
            Concluir("Item removido do agrupador.");
        }

        private void AdicionarItemEmTransito(object item)
        {
            var atendimento = ((ItemAtendimentoGalpao)item).Atendimento;
            // Only the event is saved; the item's group is not touched here.
            _emprestimoService.SaveItemEvent(NovoEvento(atendimento.CO_EMPRESTIMO_ITEM, EventoItemEmprestimo.EM_TRANSITO));
            Concluir("Item adicionado ao evento Em Trânsito.");
        }

        private void Concluir(string mensagem)
        {
            // Message first, then the reload, so the grid shows what the service returns after the
            // change.
            _eventAggregator.GetEvent<MessageEvent>().Publish(new MessageEventArgs(mensagem, TipoBotao.OK, TipoInformacao.SUCESSO));
            CarregarItens();
        }
    }
}
