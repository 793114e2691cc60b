/*
 * View model for the package (group) entries of the malote, and a new instance is created per
 * import. ListaAgrupadorPacote projects the PACOTE-type items of the inherited MaloteItens onto
 * their TB_AGRUPADOR. InsereGrupo normalizes a typed group number, validates it against the
 * current user's unit, rejects duplicates and adds a new item through the base
 * AdicionarMaloteItem. RemoverGrupo removes the first item with a given group code. Feedback is
 * published as MessageEvent through the event aggregator, and MaloteItensChanged re-notifies the
 * list so the grid refreshes.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.Module.Malotes.Base;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.ServiceClient.AgrupadorService;
using WelvoZo.Corporativo.ServiceClient.LogTipificadorService;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using WelvoZo.Corporativo.ServiceClient.MaloteService;

namespace WelvoZo.Corporativo.Module.Malotes.Views.PrepararMaloteView
{

    [Export(typeof(GruposGridViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class GruposGridViewModel : PrepararMaloteViewModelBase
    {
        #region Atributos

        private readonly IEventAggregator _eventAggregator;
        private readonly IRegionManager _regionManager;
        private readonly IMalotesService _malotesService;
        private readonly IAgrupadorService _agrupadorService;

        #endregion

        #region Propriedades

        public IEventAggregator EventAggregator
        {
            get { return _eventAggregator; }
        }

        /// <summary>
        /// Starts collapsed, and the setter notifies bound elements on every assignment.
        /// </summary>
        private Visibility visibilidade = Visibility.Collapsed;

        public Visibility Visibilidade
        {
            get { return visibilidade; }
            set
            {
                visibilidade = value;
                RaisePropertyChanged(() => Visibilidade);
            }
        }

        private ObservableCollection<TB_AGRUPADOR> _listaAgrupadorPacote = new ObservableCollection<TB_AGRUPADOR>();

        public ObservableCollection<TB_AGRUPADOR> ListaAgrupadorPacote
        {
            // Rebuilt from MaloteItens on each read. A PACOTE item whose TB_AGRUPADOR is null adds
            // a null entry.
            get
            {
                var ListAgrupador = new ObservableCollection<TB_AGRUPADOR>();
                foreach (var i in MaloteItens.Where(p => p.CO_TIPOITEM_MALOTE == (int) POCO.Enums.TipoItemMalote.PACOTE))
                    ListAgrupador.Add(i.TB_AGRUPADOR);

                return ListAgrupador;
            }
            set
            {
                _listaAgrupadorPacote = value;
                RaisePropertyChanged(() => ListaAgrupadorPacote);
            }
        }

        #endregion

        #region Construtores

        [ImportingConstructor]
        public GruposGridViewModel(IRegionManager regionManager, IEventAggregator eventAggregator,
                                   IAgrupadorService agrupadorService, IMalotesService maloteService)
        {
            _eventAggregator = eventAggregator;
            _regionManager = regionManager;
            _agrupadorService = agrupadorService;
            _malotesService = maloteService;

            MaloteItensChanged += GruposGridViewModel_MaloteItensChanged;
        }

        #endregion

        #region Métodos

        /// <summary>
        /// A null numeroGrupo throws at Contains. exibirAlerta controls only the success message,
        /// because errors are always published.
        /// </summary>
        public void InsereGrupo(string numeroGrupo, bool? exibirAlerta)
        {
            // Any dash makes the last two characters drop off, for example "PC1234-5" becomes
            // "PC1234". A one-character input "-" throws ArgumentOutOfRangeException because the
            // length becomes -1.
            if (numeroGrupo.Contains("-"))
                numeroGrupo = numeroGrupo.Substring(0, numeroGrupo.Length - 2);

            int codigoAgrupador;
            // After upper-casing, the code strips dashes and the PC/PA prefixes before parsing, so
            // "PC1234" becomes 1234. Input such as "ab12" fails and publishes the invalid-number
            // error.
            if (!int.TryParse(
                numeroGrupo.ToUpper().Replace("-", "").Replace("PC", "").Replace("PA", ""), out codigoAgrupador))
            {
                var messageEvent = new MessageEventArgs("Número de grupo inválido!",
                                                  Controls.Enums.TipoBotao.OK,
                                                  Controls.Enums.TipoInformacao.ERRO);
                _eventAggregator.GetEvent<MessageEvent>().Publish(messageEvent);
                return;

            }

            // Validation is scoped to the logged-in user's unit, and the returned group's
            // CO_SEQ_GRUPO is read right away.
            var agrupador = _malotesService.ValidarGrupoMalote(codigoAgrupador, UsuarioWPF.Unidade.CO_SEQ_UNIDADE);

            // Duplicates are detected by CO_SEQ_GRUPO among items that already carry a group, so
            // document items never match.
            if (MaloteItens.Where(n => n.TB_AGRUPADOR != null && n.TB_AGRUPADOR.CO_SEQ_GRUPO == agrupador.CO_SEQ_GRUPO).FirstOrDefault() != null)
            {
                var messageEvent = new MessageEventArgs("O item informado já foi adicionado!",
                                     Controls.Enums.TipoBotao.OK,
                                     Controls.Enums.TipoInformacao.ERRO);
                EventAggregator.GetEvent<MessageEvent>().Publish(messageEvent);
                return;
            }

            // The new item is typed as PACOTE so the ListaAgrupadorPacote filter picks it up, and
            // it records the current user as registrant.
            var maloteItem = new TB_MALOTE_ITENS();

            maloteItem.CO_TIPOITEM_MALOTE = (byte)POCO.Enums.TipoItemMalote.PACOTE;
            maloteItem.TB_AGRUPADOR = agrupador;
            maloteItem.CO_USUARIO_CADASTRO = UsuarioWPF.GetUser().CodUsuario;
            AdicionarMaloteItem(maloteItem);

            // Both null and false suppress the success message.
            if (exibirAlerta == true)
            {
                var messageEvent = new MessageEventArgs("O item foi inserido com sucesso!",
                                    Controls.Enums.TipoBotao.OK,
                                    Controls.Enums.TipoInformacao.OK);
                EventAggregator.GetEvent<MessageEvent>().Publish(messageEvent);
            }
        }

        /// <summary>
        /// Mirrors RemoverDocumento but matches on the group code. Items without TB_AGRUPADOR are
        /// skipped before long.Parse is reached. A null item does nothing, while an unmatched code
        /// publishes an error.
        /// </summary>
        public void RemoverGrupo(object item)
        {
            if (item != null)
            {
                var pt = MaloteItens.Where(p => p.TB_AGRUPADOR != null && p.TB_AGRUPADOR.CO_SEQ_GRUPO == long.Parse(item.ToString())).FirstOrDefault();
                if (pt != null)
                    RemoverMaloteItem(pt);
                else
                {
                    var messageEvent = new MessageEventArgs("Não foi possível excluir o item!",
                                                  Controls.Enums.TipoBotao.OK,
                                                  Controls.Enums.TipoInformacao.ERRO);
                    _eventAggregator.GetEvent<MessageEvent>().Publish(messageEvent);
                }
            }
        }

        //Metodo que bate nos eventos de alteração da MaloteItens
        void GruposGridViewModel_MaloteItensChanged(object sender, System.EventArgs e)
        {
            // Makes the binding re-read ListaAgrupadorPacote, which rebuilds the list from the
            // current MaloteItens.
            RaisePropertyChanged(() => ListaAgrupadorPacote);
        }

        #endregion

    }
}
