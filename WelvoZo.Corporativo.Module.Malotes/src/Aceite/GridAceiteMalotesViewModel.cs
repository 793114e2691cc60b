/*
 * Drives the pending-envelope tab of the accept screen. The filter command calls the tramite
 * service on a worker, filling ListaTramite and updating the shared paging control by reference.
 * Its completion clears the busy flag, warns about an empty result, and asks the parent to refresh
 * its tab index. Accepting passes the chosen row to the parent AceiteViewModel. A later
 * MaloteItemCloseEvent carrying this instance's Guid removes that row once the items were saved.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using WelvoZo.Corporativo.Infrastructure.Command;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Module.Malotes.Base;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.ServiceClient.TramitacaoService;
using WelvoZo.Util.Paginacao;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using MessageBox = Microsoft.Windows.Controls.MessageBox;

namespace WelvoZo.Corporativo.Module.Malotes.Views.Aceite
{
    /// <summary>
    /// Aba "Envelopes" do aceite: lista paginada dos envelopes pendentes de recebimento
    /// (ParametroTramite vem da pesquisa do AceiteViewModel). Aceitar um envelope abre os
    /// itens do malote pela tela pai; salvos os itens, o envelope sai da lista e a janela fecha.
    /// </summary>
    [Export(typeof(GridAceiteMalotesViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class GridAceiteMalotesViewModel : AceiteViewModelBase
    {
        private readonly ITramitacaoService _tramiteService;
        private ObservableCollection<TB_TRAMITE> _listaTramite;
        /// <summary>
        /// Searches start at page 1 with 25 rows per page. The field is passed by ref to
        /// FilterPendent so the service can update it, and TotalRegistrosEnvelopes reads its total.
        /// </summary>
        private PaginacaoControl _pgControl = new PaginacaoControl { PaginaAtual = 1, RegistrosPorPagina = 25 };
        private Tramite _parametroTramite = new Tramite();
        private bool _canApresentarMensagem;
        private bool _isBusy;

        [ImportingConstructor]
        public GridAceiteMalotesViewModel(ITramitacaoService tramiteService, IEventAggregator eventAggregator)
        {
            _tramiteService = tramiteService;
            FiltrarTramitesMalotes = new AsyncCommand<string, string>(FiltrarTramites_Cmd);
            FiltrarTramitesMalotes.WorkedCompleted += FiltrarTramitesMalotes_WorkedCompleted;
            AceitarMaloteCmd = new DelegateCommand<object>(AceitarMalote);
            // Only events whose GUID matches this view model's Guid reach OnMaloteItemClose, so
            // another open accept screen does not remove rows here. The false argument keeps only
            // a weak reference to the handler.
            eventAggregator.GetEvent<MaloteItemCloseEvent>()
                .Subscribe(OnMaloteItemClose, ThreadOption.PublisherThread, false, p => p.GUID == Guid);
        }

        public ObservableCollection<TB_TRAMITE> ListaTramite
        {
            get { return _listaTramite; }
            set
            {
                _listaTramite = value;
                RaisePropertyChanged(() => ListaTramite);
            }
        }

        /// <summary>
        /// Total de envelopes da última pesquisa, como o serviço o devolve na paginação.
        /// </summary>
        public int TotalRegistrosEnvelopes
        {
            get { return PgControl.TotalRegistros; }
        }

        public PaginacaoControl PgControl
        {
            get { return _pgControl; }
            // This setter raises no PropertyChanged, so the view copies PgControl into the grid
            // itself when filtering completes.
            set { _pgControl = value; }
        }

        public Tramite ParametroTramite
        {
            get { return _parametroTramite; }
            set
            {
                _parametroTramite = value;
                RaisePropertyChanged(() => ParametroTramite);
            }
        }

        public bool CanApresentaMensagem
        {
            get { return _canApresentarMensagem; }
            set
            {
                _canApresentarMensagem = value;
                RaisePropertyChanged(() => CanApresentaMensagem);
            }
        }

        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                _isBusy = value;
                RaisePropertyChanged(() => IsBusy);
            }
        }

        public AsyncCommand<string, string> FiltrarTramitesMalotes { get; set; }

        public ICommand AceitarMaloteCmd { get; set; }

        private string FiltrarTramites_Cmd(string str)
        {
            IsBusy = true;
            // The list names related data for the service to load with each tramite. The command's
            // string argument is only returned, so the page fetched comes from
            // _pgControl.PaginaAtual, set by the view before Execute.
            ListaTramite = _tramiteService.FilterPendent(ParametroTramite, ref _pgControl, new ObservableCollection<string>
            {
                "VW_UNIDADE_DESTINO",
                "VW_UNIDADE_ORIGEM",
                "VW_USUARIO",
                "TB_MALOTES"
            });
            return str;
        }

        private void FiltrarTramitesMalotes_WorkedCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            IsBusy = false;
            var parentViewModel = ParentViewModel as AceiteViewModel;
            if (parentViewModel != null)
            {
                // Index 0 limits the message to when this tab is showing. A null list shows no
                // message.
                if (parentViewModel.TabSelectedIndex == 0 && ListaTramite != null && ListaTramite.Count == 0)
                {
                    MessageBox.Show("Não foram encontrados registros", "Malotes", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
                parentViewModel.TabIndexCmd.Execute(null);
            }
        }

        /// <summary>
        /// Passa o trâmite e o envelope escolhidos à tela de aceite, que abre os itens do malote.
        /// </summary>
        private void AceitarMalote(object coTramite)
        {
            // The id must be text of a long. An id not found in the current page gives null, and
            // the method returns without touching the parent.
            var tramite = ListaTramite.FirstOrDefault(p => p.CO_SEQ_TRAMITE == long.Parse(coTramite.ToString()));
            var parentViewModel = ParentViewModel as AceiteViewModel;
            if (tramite == null || parentViewModel == null)
            {
                return;
            }
            // The parent's CanEdit, CoTramite and CoMalote are set before AceitarItem is called,
            // so that call sees this envelope's values.
            parentViewModel.CanEdit = true;
            parentViewModel.CoTramite = tramite.CO_SEQ_TRAMITE;
            parentViewModel.CoMalote = tramite.CO_MALOTE;
            parentViewModel.AceitarItem();
        }

        private void OnMaloteItemClose(MaloteItemCloseEventArgs e)
        {
            // When the items window closed without a completed operation, the row stays and the
            // items window is not closed here.
            if (!(bool)e.OperacaoRealizada)
            {
                return;
            }
            // If no row has that code, Remove gets null and changes nothing. The direct cast on
            // the next line, unlike the as-casts above, requires ParentViewModel to be an
            // AceiteViewModel.
            ListaTramite.Remove(ListaTramite.FirstOrDefault(p => p.CO_SEQ_TRAMITE == (long)e.CoTramiteMalote));
            ((AceiteViewModel)ParentViewModel).FecharItensMalote();
        }
    }
}
