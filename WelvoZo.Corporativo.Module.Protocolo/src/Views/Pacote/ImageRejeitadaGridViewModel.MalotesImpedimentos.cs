/*
 * Backs a grid of pending envelope items (TB_MALOTES_IMPEDIMENTOS). It loads them a page at a time
 * from the impediments service and lets the user view an item's images or release an envelope
 * reservation. Paging state lives in PgControl, which the constructor sets to page 1. Paginar
 * writes the requested page into PgControl and replaces ListMalotesImpedimentos with the service
 * result. VisualizarImg loads an item with its images and opens a report window. DesreservarImg
 * clears the current user's reservation, saves the envelope and reloads the list through Paginar,
 * and user messages go out as MessageEvent publications.
 */
using Microsoft.Practices.Prism.ViewModel;
using WelvoZo.Corporativo.ServiceClient.CarteiraService;
using WelvoZo.Corporativo.Infrastructure.Events;
using Microsoft.Practices.Prism.Events;
using System.ComponentModel.Composition;
using WelvoZo.Corporativo.ServiceClient.AgrupadorService;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Pesquisa;
using System.Collections.ObjectModel;
using WelvoZo.Corporativo.ServiceClient.GenericService;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.POCO.Relatorios;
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

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Pacote
{
    /// <summary>
    /// NonShared: each grid has its own paging state and list of pending items.
    /// </summary>
    [Export(typeof(ImageRejeitadaGridViewModel)), PartCreationPolicy(CreationPolicy.NonShared)]
    public class ImageRejeitadaGridViewModel : Base.EditarAgrupadorViewModelBase
    {
        #region Construtores

        private readonly IEventAggregator _eventAggregator;
        private readonly IRegionManager _regionManager;
        private readonly IMalotesService _maloteService;
        private readonly IMalotesImpedimentosService _impedimentosService;
        /// <summary>
        /// The view runs Paginar through this command; its string argument becomes
        /// PgControl.NuPagina, and its string result is always empty.
        /// </summary>
        public WelvoZo.Corporativo.Infrastructure.Command.AsyncCommand<string, string> PaginarCMD;


        /// <summary>
        /// Starts as an empty collection, so the grid has something to bind to before the first
        /// page is loaded.
        /// </summary>
        private ObservableCollection<TB_MALOTES_IMPEDIMENTOS> _listMalotesImpedimentos = new ObservableCollection<TB_MALOTES_IMPEDIMENTOS>();

        public ObservableCollection<TB_MALOTES_IMPEDIMENTOS> ListMalotesImpedimentos
        {
            get { return _listMalotesImpedimentos; }
            // The setter replaces the whole collection and raises PropertyChanged, so the bound
            // grid picks up each page Paginar assigns.
            set { if (_listMalotesImpedimentos == null) _listMalotesImpedimentos = new ObservableCollection<TB_MALOTES_IMPEDIMENTOS>(); _listMalotesImpedimentos = value; RaisePropertyChanged(() => ListMalotesImpedimentos); }
        }

        #endregion


        #region Propriedades
        [ImportingConstructor]
        public ImageRejeitadaGridViewModel(IRegionManager regionManager, IEventAggregator eventAggregator, IMalotesImpedimentosService impedimentosService, IMalotesService maloteService)
        {

            this._eventAggregator = eventAggregator;
            this._regionManager = regionManager;
            this._maloteService = maloteService;
            this._impedimentosService = impedimentosService;

            // Paging runs asynchronously; the view waits for WorkedCompleted to hide the busy
            // indicator.
            PaginarCMD = new WelvoZo.Corporativo.Infrastructure.Command.AsyncCommand<string, string>(Paginar);

            #region setando a classe de paginação conforme a página passada 
            // Starts on page 1 with the page size taken from the CL_NU_REGISTROS_POR_PAGINA
            // resource.
            PgControl = new PaginacaoControl();
            PgControl.PaginaAtual = 1;
            PgControl.RegistrosPorPagina = Properties.Resource.CL_NU_REGISTROS_POR_PAGINA;
            #endregion

            #region DelegateCommands
            VisualizarImgCmd = new Microsoft.Practices.Prism.Commands.DelegateCommand<object>(VisualizarImg);
            VisualizarImgDigitadasCmd = new Microsoft.Practices.Prism.Commands.DelegateCommand<object>(VisualizarImgDigitadasAsync);            
            DesreservarImgCmd = new Microsoft.Practices.Prism.Commands.DelegateCommand<object>(DesreservarImg);
            #endregion
        }
        #endregion
        #region Commands

        public System.Windows.Input.ICommand VisualizarImgCmd { get; set; }
        public System.Windows.Input.ICommand VisualizarImgDigitadasCmd { get; set; }
        public System.Windows.Input.ICommand DesreservarImgCmd { get; set; }
        #endregion
        #region Atualizadores
        public void VisualizarImg(object codigo)
        {
            // A null argument does nothing. Otherwise long.Parse turns it into the item's
            // CO_SEQ_MALOTE_IMPEDIMENTO key, and it throws on non-numeric text.
            if (codigo != null)
            {
                // First() throws if no pending item has this id.
                TB_MALOTES_IMPEDIMENTOS malote = _impedimentosService.Load(new MalotesImpedimentos { CO_SEQ_MALOTE_IMPEDIMENTO = long.Parse(codigo.ToString()) }, new ObservableCollection<string> { "TB_IMAGENS" }).First();

                // With no images the user only gets a warning and no report window opens.
                if (malote.TB_IMAGENS == null || malote.TB_IMAGENS.Count() == 0)
                    _eventAggregator.GetEvent<MessageEvent>()
                                    .Publish(new MessageEventArgs("Não foi encontrada nenhuma imagem associada a este malote.", TipoBotao.Ok, TipoInformacao.Alerta));
                else
                {
                    // The window gets the loaded item together with its TB_IMAGENS, which Load was
                    // asked to include. Show opens it without blocking the grid.
                    RelatorioWindow _relatorioView = new RelatorioWindow(malote);
                    _relatorioView.Show();
                }
            }
        }

        public void VisualizarImgDigitadasAsync(object codigo)
        {
        }

        /// <summary>
        /// The reservation is released only by the user who holds it; for anyone else the grid is
        /// left unchanged.
        /// </summary>
        public void DesreservarImg(object codigo)
        {
            if (codigo != null)
            {
                // Here the argument is an envelope key (TB_MALOTES), parsed with long.Parse in the
                // same way, and not a pending-item key.
                TB_MALOTES malote = _maloteService.LoadById(long.Parse(codigo.ToString()));
                // An envelope with no reservation also fails this test and gets the
                // reserved-by-another-user message.
                if (malote.CO_SEQ_USUARIO_RESERVA != UsuarioWPF.GetUser().CodUsuario)
                {
                    _eventAggregator.GetEvent<MessageEvent>()
                                    .Publish(new MessageEventArgs("O Malote foi reservado por outro usuário."
                                                                    + Environment.NewLine
                                                                    + "Recarregue a tela para atualizar.", TipoBotao.Ok, TipoInformacao.Informacao));
                }
                else
                {
                    // Both the reserving user and the reservation date are cleared before
                    // AtualizarMalote persists the record, so the envelope is left with no
                    // reservation.
                    malote.CO_SEQ_USUARIO_RESERVA = null;
                    malote.DT_RESERVA = null;
                    this._maloteService.AtualizarMalote(malote);
                    // Reloads on the calling thread through Paginar with a null page, bypassing
                    // the async command and the busy indicator.
                    this.Paginar(null);
                }
            }
        }
        #endregion
        #region Metodos Privados

        /// <summary>
        /// PgControl keeps the page number and page size between calls, and Paginar changes it on
        /// every call.
        /// </summary>
        public PaginacaoControl PgControl { get; set; }
        /// <summary>
        /// Realiza a paginação 
        /// </summary>
        public string Paginar(string pgAtual)
        {
            // Stores the requested page as text; the reload after a release passes null here.
            PgControl.NuPagina = pgAtual;
            // The service applies PgControl and the SemImagem, ImagemRejeitada and Provisorio
            // flags. Its result replaces the list rather than being merged into it.
            this.ListMalotesImpedimentos = _impedimentosService.LoadByImpedimentos(PgControl,SemImagem,ImagemRejeitada,Provisorio);
            return string.Empty;
        }
        #endregion
    }
}
