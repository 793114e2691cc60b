/*
 * Keeps the envelopes of the current group in ListMalotes and reloads them through the paging
 * command whenever the group changes. The user can add envelopes one at a time after a chain of
 * unit, seal and routing checks, drop them from the list, or open one in a new tab.
 * CadastrarLacreTramitarMalotes then sends the whole list to the routing service, writes a log
 * entry and keeps the service's answer in TramiteRetorno. Most methods share ListMalotes as their
 * only working state, so whatever it holds when registration runs is what gets routed and logged.
 */
using Microsoft.Practices.Prism.ViewModel;
using WelvoZo.Corporativo.Infrastructure.Events;
using Microsoft.Practices.Prism.Events;
using System.ComponentModel.Composition;
using WelvoZo.Corporativo.ServiceClient.AgrupadorService;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Pesquisa;
using System.Collections.ObjectModel;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.ServiceClient.MaloteService;
using WelvoZo.Corporativo.ServiceClient.TramitacaoService;
using WelvoZo.Corporativo.Infrastructure.Command;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Controls.EventsArgs;
using Microsoft.Windows.Controls;
using WelvoZo.Util.Paginacao;
using Microsoft.Practices.Prism.Regions;
using System;
using System.Linq;
using WelvoZo.Corporativo.ServiceClient.LogGeralService;
using System.Configuration;
using System.Windows;
using System.Windows.Threading;
using MessageBox = Microsoft.Windows.Controls.MessageBox;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Pacote
{
    [Export(typeof(MaloteGridViewModel)), PartCreationPolicy(CreationPolicy.NonShared)]
    public class MaloteGridViewModel : Base.EditarAgrupadorViewModelBase
    {
        #region Construtores

        private readonly IEventAggregator _eventAggregator;
        private readonly IRegionManager _regionManager;
        private readonly IMalotesService _maloteService;
        private readonly ITramitacaoService _tramitacaoService;
        private readonly ILogGeralService _logGeralService;
        /// <summary>
        /// Public field rather than property; the view subscribes to its completion event. Its
        /// string argument is ignored by Paginar.
        /// </summary>
        public WelvoZo.Corporativo.Infrastructure.Command.AsyncCommand<string, string> PaginarCMD;
        private ObservableCollection<TB_MALOTES> _listMalotes = new ObservableCollection<TB_MALOTES>();

        public ObservableCollection<TB_MALOTES> ListMalotes
        {
            get { return _listMalotes; }
            // The null check looks at the old field before it is replaced, so assigning null still
            // leaves the list null; ExisteMalote guards against that case.
            set { if (_listMalotes == null) _listMalotes = new ObservableCollection<TB_MALOTES>(); _listMalotes = value; RaisePropertyChanged(() => ListMalotes); }
        }
        #endregion
        #region Propriedades


        #endregion
        #region Public

        [ImportingConstructor]
        public MaloteGridViewModel(IRegionManager regionManager, IEventAggregator eventAggregator, IMalotesService maloteService, ITramitacaoService tramitacaoService, ILogGeralService logGeralService)
        {

            this._eventAggregator = eventAggregator;
            this._regionManager = regionManager;
            this._maloteService = maloteService;
            this._tramitacaoService = tramitacaoService;
            this._logGeralService = logGeralService;
            // Any change of group triggers a reload of its envelopes.
            this.AgrupadorChanged += new EventHandler(MaloteGridViewModel_AgrupadorChanged);

            PaginarCMD = new WelvoZo.Corporativo.Infrastructure.Command.AsyncCommand<string, string>(Paginar);
            #region DelegateCommands
            VisualizarMaloteCmd = new Microsoft.Practices.Prism.Commands.DelegateCommand<object>(VisualizarMalote);
            RemoverMaloteCmd = new Microsoft.Practices.Prism.Commands.DelegateCommand<object>(RemoverMalote);
            #endregion
        }


        public void VisualizarMalote(object codigo)
        {
            // A null code does nothing.
            if (codigo != null)
            {
                TB_MALOTES malote = _maloteService.LoadById(long.Parse(codigo.ToString()));

                TabEventArgs args = new TabEventArgs();
                // Builds the key for the query view from the type padded to two digits followed by
                // the number, e.g. type 3 and number 12345 give "0312345".
                args.TransferObject = (malote.NU_TIPO_MALOTE.ToString("D2") + malote.NU_MALOTE.ToString());
                args.ViewName = "WelvoZo.Corporativo.Module.Malotes.Views.PrepararMaloteView.ConsultaView";
                args.Header = "Envelopes -> Consultar";
                
                // Publishing the tab event asks whatever listens for it to open the named view in
                // a new tab.
                _eventAggregator.GetEvent<AdicionarTabEvent>().Publish(args);
            }
        }

        /// <summary>
        /// Loads the group's envelopes only when a group with a positive id is set; otherwise the
        /// list keeps its current content. The page argument is not used, and the method always
        /// returns an empty string.
        /// </summary>
        public string Paginar(string pgAtual)
        {
            if (this.Agrupador != null && this.Agrupador.CO_SEQ_GRUPO > 0)
            {
                WelvoZo.Corporativo.POCO.Pesquisa.Malote filtro = new WelvoZo.Corporativo.POCO.Pesquisa.Malote();
                // Envelopes are matched to the group through the seal code, which is the group's
                // id.
                filtro.CodigoLacre = this.Agrupador.CO_SEQ_GRUPO;

                PaginacaoControl pgControl = new PaginacaoControl();
                // A fresh paging control asking for page 1 with up to 1000 rows, so a single call
                // returns at most 1000 envelopes; it is not the control the view shows.
                pgControl.PaginaAtual = 1;
                pgControl.RegistrosPorPagina = 1000;
                ObservableCollection<string> includePaths = new ObservableCollection<string>();
              
                // Unit view data is loaded together with each envelope.
                includePaths.Add("VW_UNIDADE");

                this.ListMalotes = _maloteService.Filter(filtro, ref pgControl, includePaths);
            }
            return string.Empty;
        }
        private void CarregarMalotes()
        {
            // Null is fine here because Paginar ignores its argument.
            this.PaginarCMD.Execute(null);
        }
        #endregion

        #region Commands

        public System.Windows.Input.ICommand VisualizarMaloteCmd { get; set; }
        public System.Windows.Input.ICommand RemoverMaloteCmd { get; set; }
        #endregion
        #region Atuadores
        #region EventHandlers
        private void MaloteGridViewModel_AgrupadorChanged(object sender, EventArgs e)
        {
            if (this.Agrupador != null)
            {
                this.CarregarMalotes();
            }

        }
        /// <summary>
        /// Remove o malote da grid.
        /// </summary>
        /// <param name="obj"></param>
        private void RemoverMalote(object obj)
        {
            if (obj != null)
            {
                // The id is parsed as an int; when no row matches, FirstOrDefault yields null and
                // Remove leaves the list unchanged. A non-numeric id throws.
                ListMalotes.Remove(ListMalotes.FirstOrDefault(p => p.CO_SEQ_MALOTE.Equals(int.Parse(obj.ToString()))));
            }
        }
        #endregion
        #region addMalotegrid
        /// <summary>
        /// Answer of the last registration call; it is null before any call and after an early
        /// return for an inactive unit.
        /// </summary>
        public TramitacaoTOB TramiteRetorno { get; private set; }

        /// <summary>
        /// Adiciona o malote na grid de envelopes do lacre.
        /// </summary>
        public void AdicionarMalote(Int64 nuMalote, byte tipoMalote, bool canApresentaMensagemDocumentoInserido)
        {
            // Only users whose unit belongs to the company set in "EmpresaSolrevia" may add
            // envelopes; a missing or non-numeric setting throws here.
            if (UsuarioWPF.Unidade.CO_EMPRESA != Int16.Parse(ConfigurationManager.AppSettings["EmpresaSolrevia"].ToString()))
            {
                MessageBox.Show("Funcionalidade de adição de envelopes disponível apenas para usuários da CEINP", "Envelopes", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // An inactive user unit blocks adding envelopes.
            if (UsuarioWPF.Unidade.ST_ATIVA == false)
            {
                MessageBox.Show("A unidade vinculada ao usuário está inativada!", "Envelopes", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // Looks up the envelope by number and type, loading its unit and routings, which the
            // checks below need.
            TB_MALOTES malote =
                _maloteService.Load(new WelvoZo.Corporativo.POCO.Pesquisa.Malote { Numero = nuMalote, TipoMalote = tipoMalote }, new ObservableCollection<string> { "VW_UNIDADE", "TB_TRAMITE" });

            if (malote != null)
            {
                // An envelope already tied to a seal cannot be added again.
                if (malote.CO_LACRE != null)
                {
                    MessageBox.Show("Envelope informado já está vinculado a um lacre", "Envelopes", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }

                if (malote.TB_TRAMITE.Any())
                {
                    // The last routing must end either at the user's unit or at the unit set in
                    // "UnidadeSECAM"; a missing or non-numeric setting throws.
                    if (malote.TB_TRAMITE.Last().CO_UNIDADE_DESTINO != UsuarioWPF.UnidadeUsuario
                        &&
                        malote.TB_TRAMITE.Last().CO_UNIDADE_DESTINO != Int16.Parse(ConfigurationManager.AppSettings["UnidadeSECAM"].ToString()))
                    {
                        MessageBox.Show("Envelope informado não apresenta trâmite para unidade do usuário logado.", "Envelopes", MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                    
                    //Envelopes recem enviados pela agencia geram o segundo trâmite (de confirmação) na sua chegada ao seu destino
                    if (malote.TB_TRAMITE.Count > 1)
                    {
                        // Together with the check above, only an envelope with exactly one routing
                        // gets past this branch.
                        MessageBox.Show("Envelope informado não pode ser adicionado ao lacre pois já possui trâmites", "Envelopes", MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                }
                else if (!malote.CO_UNIDADE.HasValue)
                {
                    // An envelope with no routing must at least have an origin unit.
                    MessageBox.Show("Envelope informado não apresenta trâmite e unidade de origem.", "Envelopes", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }

                // Duplicates are detected by CO_SEQ_MALOTE, so the same envelope cannot appear
                // twice in the grid.
                if (ListMalotes.All(a => a.CO_SEQ_MALOTE != malote.CO_SEQ_MALOTE)) //se o malote não está adicionado na grid
                {
                    ListMalotes.Add(malote);
                    // The success message is published only when the caller asks for it.
                    if (canApresentaMensagemDocumentoInserido)
                        _eventAggregator.GetEvent<WelvoZo.Corporativo.Controls.Event.MessageEvent>()
                                    .Publish(new MessageEventArgs("Envelope vinculado com sucesso!", TipoBotao.Ok, TipoInformacao.Informacao));
                    // With no parent the envelope is added and nothing else happens; otherwise the
                    // parent must be a PesquisarPacoteViewModel, or the cast throws, and it
                    // switches to the envelope tab and clears the typed number.
                    if (ParentViewModel == null)
                        return;

                    ((PesquisarPacoteViewModel)ParentViewModel).SetActiveTab(typeof(MaloteGridView));
                    ((PesquisarPacoteViewModel)ParentViewModel).NumeroItem = string.Empty;
                }
                else
                {
                    MessageBox.Show("Este envelope já foi adicionado", "Envelopes", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
            }
            else
            {
                // Reached when no envelope has that number and type.
                MessageBox.Show("O envelope não foi encontrado", "Envelopes", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
        }

        public bool ExisteMalote()
        {
            // False both for a null list and for an empty one.
            if (this.ListMalotes != null && this.ListMalotes.Any())
            {
                return true;
            }
            return false;
        }
        
        //Vincula os malotes ao lacre.
        public void VincularMalotesAoLacreById(int CO_SEQ_GRUPO)
        {
            foreach (TB_MALOTES item in ListMalotes)
            {
                // Each envelope is saved by its own call, so an exception midway leaves the
                // earlier ones already linked.
                item.CO_LACRE = CO_SEQ_GRUPO;
                this._maloteService.AtualizarMalote(item);
            }
        }

        //Cadastra o agrupador e realiza a tramitação dos malotes do agrupador.
        public bool CadastrarLacreTramitarMalotes(TB_AGRUPADOR agrupador)
        {
            // Cleared first so callers never read the answer of an earlier call after this one
            // fails.
            TramiteRetorno = null;

            Core.Security.CLIdentity usuario = UsuarioWPF.GetUser();

            if (UsuarioWPF.Unidade.ST_ATIVA == false)
            {
                // The message is queued on the UI dispatcher and the method returns false at once
                // without waiting for it.
                System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    MessageBox.Show("A unidade vinculada ao usuário está inativada!", "Envelopes", MessageBoxButton.OK, MessageBoxImage.Warning);
                }
                ));

                return false;
            }

            // The log save is queued on the UI dispatcher, so it may run after the routing call
            // below; LogDeMalotes reads ListMalotes at that moment and gives null text when the
            // list is empty.
            System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                _logGeralService.Save(new TB_LOG_GERAL()
                {
                    CO_USUARIO_ALT = usuario.CodUsuario,
                    DT_ALTERAÇÃO = DateTime.Now,
                    DS_INFORMACAO = LogDeMalotes(agrupador)
                });
            }
            ));


            // Sends the group, every envelope currently in the list, the user's unit and the user
            // code converted to int in one call.
            TramiteRetorno = _tramitacaoService.CadastrarLacreSolrevia(agrupador, this.ListMalotes, usuario.Unidade, Convert.ToInt32(usuario.CodUsuario));

            // An IdErro of 0 means success; any other value shows the service's message
            // asynchronously and returns false.
            if (TramiteRetorno.IdErro == 0)
                return true;
            else { System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() => { MessageBox.Show(TramiteRetorno.Messagem, "Envelopes", MessageBoxButton.OK, MessageBoxImage.Warning); })); return false; }
        }

        //verifica se existe malote e retorna como string.
        public string LogDeMalotes(TB_AGRUPADOR agrupador)
        {
            // Returns null when there are no envelopes, so no text is built for an empty list.
            if (this.ExisteMalote())
            {
                string log = string.Format("Log de tentativa de registro do Lacre {0}, vindo da unidade {1}, cadastrado pelo usuário {2}. Malotes neste lacre: "
                    , agrupador.NUMERO_FORMATADO, agrupador.CO_UNIDADE_ORIGEM, UsuarioWPF.GetUser().Login);
                foreach (TB_MALOTES malote in ListMalotes)
                {
                    // Each envelope adds its formatted number and batch, e.g. two envelopes append
                    // two "number, Lote: batch. " pieces after the header.
                    log += string.Format("{0}, Lote: {1}. ", malote.NUMERO_FORMATADO, malote.NU_LOTE);
                }

                return log;
            }
            return null;
        }

        #endregion
        #endregion
    }
}
