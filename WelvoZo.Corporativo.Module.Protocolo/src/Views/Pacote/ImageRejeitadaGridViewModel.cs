/*
 * Backs a paged grid of rejected images for the Agrupador inherited from the base view model.
 * Paginar fills ListImagensRejeitadas with the group's unreviewed rejected images, one page at a
 * time, using the shared paging control. VisualizarImg looks up its image in that list, so a page
 * must be loaded first; it then loads the image content and publishes AdicionarTabEvent to open a
 * viewer tab. DesreservarImg and the rejected cases of VisualizarImg report to the user by
 * publishing MessageEvent.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Input;
using C1.WPF;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Infrastructure.Command;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.Module.Protocolo.Base;
using WelvoZo.Corporativo.Module.Protocolo.Views.ImagensRejeitadas;
using WelvoZo.Corporativo.ServiceClient.ImgRejeitadaService;
using WelvoZo.ProverImagem.Model;
using WelvoZo.ProverImagem.Model.Pesquisa;
using WelvoZo.Util.Paginacao;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Pacote
{
    /// <summary>
    /// Under NonShared, each import gets a new instance, so paging state and the loaded list belong
    /// to one view.
    /// </summary>
    [Export(typeof(ImageRejeitadaGridViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ImageRejeitadaGridViewModel : EditarAgrupadorViewModelBase
    {
        private readonly IEventAggregator _eventAggregator;
        private readonly IRegionManager _regionManager;
        private readonly IImagemRejeitadaService _imgRejeitadaService;
       
        public AsyncCommand<string, string> PaginarCMD;

        /// <summary>
        /// Kept as a field so Paginar can pass it by ref, letting the service update or replace the
        /// paging state.
        /// </summary>
        private PaginacaoControl _pgControl = new PaginacaoControl();
        public PaginacaoControl PgControl
        { get { return _pgControl; } set { _pgControl = value; RaisePropertyChanged(() => PgControl); } }

        private ObservableCollection<TB_IMAGEM_REJEITADA> _listImagensRejeitadas;
        public ObservableCollection<TB_IMAGEM_REJEITADA> ListImagensRejeitadas { get { return _listImagensRejeitadas; }  set { _listImagensRejeitadas = value; RaisePropertyChanged(() => ListImagensRejeitadas); } }

        private bool _canRefreshGrid = true;

        public bool CanRefreshGrid { get { return _canRefreshGrid; } set  { _canRefreshGrid = value; RaisePropertyChanged(() => CanRefreshGrid); } }

        public ICommand VisualizarImgCmd { get; set; }

        public ICommand DesreservarImgCmd { get; set; }
       

        [ImportingConstructor]
        public ImageRejeitadaGridViewModel(IRegionManager regionManager,
            IEventAggregator eventAggregator, IImagemRejeitadaService service)
        {
            _eventAggregator = eventAggregator;
            _regionManager = regionManager;
            _imgRejeitadaService = service;

            // Paging starts on page 1 with 25 rows per page.
            _pgControl.PaginaAtual = 1;
            _pgControl.RegistrosPorPagina = 25;

            // Paginar runs through AsyncCommand; its string result is always empty.
            PaginarCMD = new AsyncCommand<string, string>(Paginar);
            VisualizarImgCmd = new DelegateCommand<object>(VisualizarImg);
            DesreservarImgCmd = new DelegateCommand<object>(DesreservarImg);
        }

        #region Métodos
        public void DesreservarImg(object codigo)
        {
            // The command parameter is converted to a long image code, and the service's boolean
            // result picks the success or error message.
            if (_imgRejeitadaService.DesreservarImagem(Convert.ToInt64(codigo)))
            {
                var msg = new MessageEventArgs("A reserva da imagem foi cancelada com sucesso.", Corporativo.Controls.Enums.TipoBotao.Ok, Corporativo.Controls.Enums.TipoInformacao.Sucesso);
                _eventAggregator.GetEvent<MessageEvent>().Publish(msg);
                return;
            }

            var err = new MessageEventArgs("Problema para cancelar a reserva da imagem.", Corporativo.Controls.Enums.TipoBotao.Ok, Corporativo.Controls.Enums.TipoInformacao.Error);
            _eventAggregator.GetEvent<MessageEvent>().Publish(err);
        }

        public void VisualizarImg(object codigo)
        {
            // First throws if the list is null or holds no image with this code, for example when
            // the code belongs to a page that is no longer loaded.
            var img = ListImagensRejeitadas.First(x => x.CO_SEQ_IMAGEM == Convert.ToInt64(codigo));

            // A set review date means the image is finished, so no tab is opened.
            if (img.DT_REVISAO != null)
            {
                var msg = new MessageEventArgs("Essa imagem já foi revisada. Por favor escolha outra.", Corporativo.Controls.Enums.TipoBotao.Ok, Corporativo.Controls.Enums.TipoInformacao.Sucesso);
                _eventAggregator.GetEvent<MessageEvent>().Publish(msg);
                return;
            }

            // Opening is allowed when no reviewer is assigned or the assigned reviewer is the
            // current user; any other reviewer falls through to the message below.
            if (img.CO_USUARIO_REVISOR == null || img.CO_USUARIO_REVISOR == UsuarioWPF.GetUser().CodUsuario)
            {
                // The image content is stored on the list item itself, so the tab gets the item
                // with its image through TransferObject.
                img.BL_IMAGEM = _imgRejeitadaService.RequestRejectImage(img.CO_SEQ_IMAGEM);
                CanRefreshGrid = true;
                var eventObj = new TabEventArgs { Header = "Visualizar Imagem Digitalizada", TransferObject = img, ViewType = typeof(ImageDigitalizadaView) };

                _eventAggregator.GetEvent<AdicionarTabEvent>().Publish(eventObj);
                return;
            }

            var mse = new MessageEventArgs("Essa imagem já está sendo revisada por outra pessoa.", Corporativo.Controls.Enums.TipoBotao.Ok, Corporativo.Controls.Enums.TipoInformacao.Sucesso);
            _eventAggregator.GetEvent<MessageEvent>().Publish(mse);
        }

        public string Paginar(string pgAtual)
        {
            // With a group code of zero or less, no query runs and the current list stays as it
            // is.
            if (Agrupador.CO_SEQ_GRUPO > 0)
            {
                var img = new ImagemRejeitada();
                img.NuPacote = (long)Agrupador.CO_SEQ_GRUPO;
                // Only images not yet reviewed are asked for, filtered by the group's code as
                // package number.
                img.Revisada = false;

                ListImagensRejeitadas = _imgRejeitadaService.FiltrarImagemRejeitada(img, ref _pgControl);
            }
            return string.Empty;
        }

        #endregion
    }
}
