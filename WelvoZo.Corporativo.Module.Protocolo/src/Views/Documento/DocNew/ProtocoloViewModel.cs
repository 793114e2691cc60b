/*
 * Shows a document's images as thumbnails, with one of them selected. Carregar first empties the
 * viewer. It then takes the images an integration passes in, or reads the document's stored image
 * links and fetches each image's bytes on a BackgroundWorker. Back on the UI thread it fills
 * CodImagens and ImagemGrid and selects the first entry. CriarImagem turns each byte array into a
 * frozen bitmap, or null when the bytes are not a picture. Rotacionar and Remover act on
 * ImagemSelecionada and call the image-document service only for a stored image of a saved
 * document, and Limpar disposes the entries and replaces both collections.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Microsoft.Practices.Prism.Commands;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.Infrastructure.VO;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.ServiceClient.DistribuirImageService;
using WelvoZo.Corporativo.ServiceClient.ImagemDocumentoService;
using WelvoZo.ProverImagem.Model;
using WelvoZo.Util.Paginacao;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Documento.DocNew
{
    /// <summary>
    /// Image viewer of a document: lists the document's images (or the images an integration
    /// brings) as thumbnails and shows the selected one; stored images can be rotated or removed.
    /// </summary>
    [Export(typeof(ProtocoloViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ProtocoloViewModel : CLViewModelBase
    {
        /// <summary>
        /// Lists a document's image links, and rotates or removes a stored image of a document.
        /// </summary>
        private readonly IImagemDocumentoService _imagemDocumentoService;
        /// <summary>
        /// Fetches an image's bytes by its code, for the current user.
        /// </summary>
        private readonly IDistribuirImageService _distribuirImageService;

        /// <summary>
        /// 0 when no document is loaded, and then Carregar, Rotacionar and Remover make no service
        /// call.
        /// </summary>
        private long _coDocumento;
        private ObservableCollection<long> _codImagens = new ObservableCollection<long>();
        /// <summary>
        /// One entry per loaded image, numbered from 1 in load order through NuOrdem.
        /// </summary>
        private ObservableCollection<ImagemWPF> _imagemGrid = new ObservableCollection<ImagemWPF>();
        private ImagemWPF _imagemSelecionada;
        private bool _isBusy;
        private bool _showCrop = true;
        private bool _showTipificar = true;
        private Visibility _visibilityRotate = Visibility.Visible;
        private Visibility _visibilityTransfer = Visibility.Visible;
        private Visibility _visibilityRemove = Visibility.Visible;
        private Visibility _visibilityFinalize = Visibility.Visible;
        private Visibility _visibilityMetadado = Visibility.Collapsed;

        public long CoDocumento
        {
            get { return _coDocumento; }
            set { _coDocumento = value; RaisePropertyChanged(() => CoDocumento); }
        }

        /// <summary>
        /// Codes of the images to show; ImagemGrid holds the ones already loaded.
        /// </summary>
        public ObservableCollection<long> CodImagens
        {
            get { return _codImagens; }
            set { _codImagens = value; RaisePropertyChanged(() => CodImagens); }
        }

        public ObservableCollection<ImagemWPF> ImagemGrid
        {
            get { return _imagemGrid; }
            set { _imagemGrid = value; RaisePropertyChanged(() => ImagemGrid); }
        }

        public ImagemWPF ImagemSelecionada
        {
            get { return _imagemSelecionada; }
            set { _imagemSelecionada = value; RaisePropertyChanged(() => ImagemSelecionada); }
        }

        public bool IsBusy
        {
            get { return _isBusy; }
            set { _isBusy = value; RaisePropertyChanged(() => IsBusy); }
        }

        public bool ShowCrop
        {
            get { return _showCrop; }
            set { _showCrop = value; RaisePropertyChanged(() => ShowCrop); }
        }

        public bool ShowTipificar
        {
            get { return _showTipificar; }
            set { _showTipificar = value; RaisePropertyChanged(() => ShowTipificar); }
        }

        public Visibility VisibilityRotate
        {
            get { return _visibilityRotate; }
            set { _visibilityRotate = value; RaisePropertyChanged(() => VisibilityRotate); }
        }

        public Visibility VisibilityTransfer
        {
            get { return _visibilityTransfer; }
            set { _visibilityTransfer = value; RaisePropertyChanged(() => VisibilityTransfer); }
        }

        public Visibility VisibilityRemove
        {
            get { return _visibilityRemove; }
            set { _visibilityRemove = value; RaisePropertyChanged(() => VisibilityRemove); }
        }

        public Visibility VisibilityFinalize
        {
            get { return _visibilityFinalize; }
            set { _visibilityFinalize = value; RaisePropertyChanged(() => VisibilityFinalize); }
        }

        public Visibility VisibilityMetadado
        {
            get { return _visibilityMetadado; }
            set { _visibilityMetadado = value; RaisePropertyChanged(() => VisibilityMetadado); }
        }

        public ICommand RotacionarCmd { get; set; }
        public ICommand RemoverCmd { get; set; }

        [ImportingConstructor]
        public ProtocoloViewModel(IImagemDocumentoService imagemDocumentoService, IDistribuirImageService distribuirImageService)
        {
            _imagemDocumentoService = imagemDocumentoService;
            _distribuirImageService = distribuirImageService;

            RotacionarCmd = new DelegateCommand(Rotacionar);
            RemoverCmd = new DelegateCommand(Remover);
        }

        /// <summary>
        /// Loads the images named by the arguments: the integration's images when given,
        /// otherwise the stored images of the document. The service is called on a worker; the
        /// list is filled back on the UI thread.
        /// </summary>
        public void Carregar(ProtocoloViewArgs args)
        {
            // The previous document's entries are disposed and CoDocumento returns to 0 before the
            // new load starts.
            Limpar();

            // Null arguments leave both sources empty, so the worker returns an empty list and the
            // viewer stays blank with nothing selected.
            List<ImagemVO> imagensIntegracao = args == null ? null : args.Imagens;
            // A Documento of any other type leaves CoDocumento at the 0 that Limpar set.
            TB_DOCUMENTOS documento = args == null ? null : args.Documento as TB_DOCUMENTOS;
            if (documento != null)
                CoDocumento = documento.CO_SEQ_DOCUMENTO;

            // IsBusy stays true until RunWorkerCompleted, whether the work succeeds or fails.
            IsBusy = true;
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += (s, e) =>
            {
                List<ImagemVO> imagens = new List<ImagemVO>();
                // A non-empty integration list wins even when a document code is set. An empty
                // list falls through to the stored images.
                if (imagensIntegracao != null && imagensIntegracao.Count > 0)
                {
                    imagens.AddRange(imagensIntegracao);
                }
                else if (CoDocumento > 0)
                {
                    // Asks for page 1 with 10000 records per page, so one call covers the
                    // document's links.
                    PaginacaoControl paginacao = new PaginacaoControl { PaginaAtual = 1, RegistrosPorPagina = 10000 };
                    RL_IMAGEM_DOCUMENTO[] rls = _imagemDocumentoService.Filter(
                        new ProverImagem.Model.Pesquisa.ImagemDocumento { CodigoDocumento = CoDocumento }, ref paginacao, new[] { "TB_IMAGEM" });
                    // Sorts by DT_TIPIFICACAO, then by CO_IMAGEM when dates are equal, and this
                    // order becomes NuOrdem. Example: codes 12 and 5 on the same date come out as
                    // 5 then 12, numbered 1 and 2.
                    foreach (RL_IMAGEM_DOCUMENTO rl in rls.OrderBy(r => r.DT_TIPIFICACAO).ThenBy(r => r.CO_IMAGEM))
                    {
                        // The bytes are fetched one image at a time on the worker thread.
                        imagens.Add(new ImagemVO
                        {
                            Codigo = rl.CO_IMAGEM,
                            Conteudo = _distribuirImageService.RequestImageByIdAndUser(rl.CO_IMAGEM, UsuarioWPF.InformacoesUsuarioConsulta)
                        });
                    }
                }
                // The list reaches RunWorkerCompleted through e.Result. Carregar touches the
                // collections only there, on the UI thread.
                e.Result = imagens;
            };
            worker.RunWorkerCompleted += (s, e) =>
            {
                IsBusy = false;
                // A failure in the service calls arrives as e.Error. It is shown and nothing is
                // added, which leaves the viewer empty.
                if (e.Error != null)
                {
                    MessageBox.Show(e.Error.Message, "Imagens", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // Numbering starts at 1. The first image gets NuOrdem 1, the second 2, and so on.
                int ordem = 0;
                foreach (ImagemVO imagem in (List<ImagemVO>)e.Result)
                {
                    // An image without a code is still shown, with Id 0, but it is left out of
                    // CodImagens.
                    if (imagem.Codigo.HasValue)
                        CodImagens.Add(imagem.Codigo.Value);
                    // ThumbnailImage0 is null when the bytes are not a decodable picture, and
                    // Rotacionar then ignores the entry.
                    ImagemGrid.Add(new ImagemWPF
                    {
                        Id = imagem.Codigo ?? 0,
                        NuOrdem = ++ordem,
                        ByteOriginal = imagem.Conteudo,
                        ThumbnailImage0 = CriarImagem(imagem.Conteudo)
                    });
                }
                // Selects the first entry, or null when the list is empty.
                ImagemSelecionada = ImagemGrid.FirstOrDefault();
            };
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Decodes the first frame of the bytes (JPEG, PNG, TIFF, BMP ...); other content, such
        /// as a PDF, gives no picture.
        /// </summary>
        private static BitmapSource CriarImagem(byte[] conteudo)
        {
            // Null or empty content gives no picture, the same as an undecodable format.
            if (conteudo == null || conteudo.Length == 0)
                return null;
            try
            {
                using (MemoryStream stream = new MemoryStream(conteudo))
                {
                    // OnLoad reads all pixels at creation, so the bitmap stays usable after the
                    // using block disposes the stream.
                    BitmapDecoder decoder = BitmapDecoder.Create(stream, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
                    // Only the first frame is kept, so a multi-page TIFF shows its first page.
                    BitmapSource imagem = decoder.Frames[0];
                    // Freezing makes the bitmap read-only, which lets it be shared across threads.
                    imagem.Freeze();
                    return imagem;
                }
            }
            catch (NotSupportedException)
            {
                return null;
            }
            catch (FileFormatException)
            {
                return null;
            }
        }

        private void Rotacionar()
        {
            // Needs a selected entry with a decoded picture, so entries whose bytes were not an
            // image cannot be rotated.
            if (ImagemSelecionada == null || ImagemSelecionada.ThumbnailImage0 == null)
                return;

            // Only a stored image (Id above 0) of a saved document is turned by the service, by 90
            // degrees. An image with Id 0 turns on screen only.
            if (ImagemSelecionada.Id > 0 && CoDocumento > 0)
                _imagemDocumentoService.RotateWithUser(CoDocumento, ImagemSelecionada.Id, 90, UsuarioWPF.GetUser().CodUsuario);

            ImagemWPF imagem = ImagemSelecionada;
            // The index is taken first so that the same object can be written back into its own
            // slot.
            int indice = ImagemGrid.IndexOf(imagem);
            // Each call wraps the current bitmap in one more 90-degree turn, so turns add up: four
            // calls give 360 degrees and the upright picture. ByteOriginal is not changed.
            imagem.ThumbnailImage0 = new TransformedBitmap(imagem.ThumbnailImage0, new RotateTransform(90));
            // Replacing the item makes the bound list show the rotated picture.
            ImagemGrid[indice] = imagem;
            ImagemSelecionada = imagem;
        }

        private void Remover()
        {
            if (ImagemSelecionada == null)
                return;

            // Nothing is removed, on screen or through the service, unless the user answers Yes.
            if (MessageBox.Show("Deseja remover a imagem selecionada?", "Imagens", MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                return;

            // The service is asked only for a stored image of a saved document. Otherwise the
            // entry just leaves the screen.
            if (ImagemSelecionada.Id > 0 && CoDocumento > 0)
                _imagemDocumentoService.RemoveImage(ImagemSelecionada.Id, CoDocumento);

            CodImagens.Remove(ImagemSelecionada.Id);
            ImagemGrid.Remove(ImagemSelecionada);
            // The selection moves to the first remaining entry, or to null when none is left.
            ImagemSelecionada = ImagemGrid.FirstOrDefault();
        }

        public void Limpar()
        {
            // Each entry is disposed while it is still reachable, before the collections are
            // replaced.
            foreach (ImagemWPF imagem in ImagemGrid)
                imagem.Dispose();

            ImagemSelecionada = null;
            // New collections are assigned instead of being cleared, so bindings receive the new
            // instances through the change notices.
            CodImagens = new ObservableCollection<long>();
            ImagemGrid = new ObservableCollection<ImagemWPF>();
            CoDocumento = 0;
        }
    }
}
