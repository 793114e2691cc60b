/*
 * Backs a view for reviewing rejected scanned images: it reserves and shows an image for the
 * current user, lets the operator rotate or replace its bytes, and then either marks it processed
 * with an error text or loads it into a chosen document. Each image is kept in the imagemRejeitada
 * field, and every later step works on that field's BL_IMAGEM bytes. A document chosen elsewhere
 * arrives as a DocumentSelecionadoEvent filtered by this instance's Guid, and it triggers a manual
 * load only while IsConsultar is true. SetarImagemCmd, DesabilitarBotoesCmd and DocConsultadoCmd
 * are executed here but never created here, so the owner must set them before use; only
 * DocConsultadoCmd is checked for null.
 */
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.Composition;
using System.Configuration;
using System.Drawing.Imaging;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using WelvoZo.Core.Security;
using WelvoZo.Corporativo.Controls;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.Interfaces;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.Infrastructure.Util;
using WelvoZo.Corporativo.Module.Protocolo.Interfaces;
using WelvoZo.Corporativo.Module.Protocolo.Integration;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.ServiceClient.EmpresaService;
using WelvoZo.Corporativo.ServiceClient.ImagemDocumentoService;
using WelvoZo.Corporativo.ServiceClient.ImgRejeitadaService;
using WelvoZo.Corporativo.ServiceClient.LoadService;
using WelvoZo.Corporativo.ServiceClient.ProdutoService;
using WelvoZo.ProverImagem.Model;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.ImagensRejeitadas
{
    /// <summary>
    /// NonShared creation gives each import its own instance, and so its own Guid and its own event
    /// filter.
    /// </summary>
    [Export(typeof(ImageDigitalizadaViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ImageDigitalizadaViewModel : CLViewModelBase, ITabDefinition
    {
        private readonly IEventAggregator _eventAggregator;
        private readonly IRegionManager _regionManager;
        private readonly IImagemRejeitadaService _imgRejeitadaService;
        private readonly IImagemDocumentoService _imgDocumentoService;
        private readonly ILoadService _loadService;
        private readonly IProdutoService _produtoService;
        private readonly IEmpresaService _empresaService;

        /// <summary>
        /// VisualizarImagem executes this command each time an image is shown, without a null
        /// check.
        /// </summary>
        internal ICommand SetarImagemCmd { get; set; }
        public ICommand CreateDocumentIntegrationCmd { get; set; }
        /// <summary>
        /// Run after every selection event that reaches this instance, whether or not a load took
        /// place.
        /// </summary>
        internal ICommand DocConsultadoCmd;
        public ICommand ProcessarImgCmd { get; set; }
        public ICommand RecuperarProximaImgCmd { get; set; }
        public ICommand SubstituirImagemCmd { get; set; }
        /// <summary>
        /// Executed after ProcessarImagem and when an already reviewed image is opened.
        /// </summary>
        public ICommand DesabilitarBotoesCmd { get; set; }
        public ICommand RotacionarImagemCmd;

        private BitmapSource _imagemDoc;
        public BitmapSource ImagemDoc
        {
            get { return _imagemDoc; }
            set
            {
                _imagemDoc = value;
                RaisePropertyChanged(() => this.ImagemDoc);
            }
        }

        private TB_IMAGEM_REJEITADA imagemRejeitada;
        public TB_IMAGEM_REJEITADA ImagemRejeitada
        {
            get { return imagemRejeitada; }
            set
            {
                imagemRejeitada = value;
                RaisePropertyChanged(() => ImagemRejeitada);
            }
        }

        private CLIdentity usuario;
        public CLIdentity Usuario
        {
            get { return usuario; }
            set { usuario = value; }
        }

        /// <summary>
        /// StErro and ComplementoOperador raise no change notice and are passed to the service
        /// unchanged by ProcessarImagem.
        /// </summary>
        private string _stErro;
        public string StErro
        {
            get { return _stErro; }
            set { _stErro = value; }
        }

        private string _complementoOperador;
        public string ComplementoOperador
        {
            get { return _complementoOperador; }
            set { _complementoOperador = value; }
        }

        /// <summary>
        /// Gates DocConsultado: a selected document gets the image only while this is true.
        /// </summary>
        private bool _isConsultar;
        public bool IsConsultar 
        {
            get { return _isConsultar; }
            set 
            {
                _isConsultar = value;
                RaisePropertyChanged(() => IsConsultar);
            }
        }

        private IDocumentIntegration _documentIntegration;
        public IDocumentIntegration DocumentIntegration
        {
            get { return _documentIntegration; }
            set { _documentIntegration = value; RaisePropertyChanged(() => DocumentIntegration); }
        }


        [ImportingConstructor]
        public ImageDigitalizadaViewModel(IImagemRejeitadaService imgRejeitadaService, ILoadService loadService, IRegionManager regionManager, IEventAggregator eventAggregator, IEmpresaService empresaservice, IProdutoService produtoservice)
        {
            this._eventAggregator = eventAggregator;
            this._regionManager = regionManager;
            this._imgRejeitadaService = imgRejeitadaService;
            this._loadService = loadService;
            this._empresaService = empresaservice;
            this._produtoService = produtoservice;
            // The user is read once here for reservation and processing calls; CargaManual reads
            // the user again each time it runs.
            this.Usuario = WelvoZo.Corporativo.Infrastructure.Usuario.UsuarioWPF.GetUser();
            this.RegistrarCommands();
            this.Guid = System.Guid.NewGuid(); //Adiciona o Guid ao ViewModel
            // The filter compares each event's GUID with this instance's Guid when the event is
            // published, so only selections meant for this view model arrive. With PublisherThread
            // the handler runs on the publisher's thread, and false keeps only a weak reference to
            // the subscriber.
            this._eventAggregator.GetEvent<DocumentSelecionadoEvent>().Subscribe(DocConsultado, ThreadOption.PublisherThread, false, e => e.GUID == this.Guid);
        }

        /// <summary>
        /// A manual load of one image into a document: the same operator and the same moment are
        /// recorded for digitalization, indexing and typing, since the whole load is done by hand
        /// in one step.
        /// </summary>
        internal static LoadImageDataContract CargaManual(long coDocumento, short? origem, string extensao, byte[] imagem)
        {
            // The numeric user code fills the CodOperador* fields and the login fills the
            // Operador* fields.
            long coUserCl = Convert.ToInt64(UsuarioWPF.GetUser().CodUsuario);
            string loginCl = UsuarioWPF.GetUser().Login;

            return new LoadImageDataContract()
            {
                CoDocumento = coDocumento,
                ProTipoDoc = "DOCUMENTO",
                OperadorDigitalizador = loginCl,
                OperadorIndexador = loginCl,
                OperadorTipificador = loginCl,
                CodOperadorDigitalizador = coUserCl,
                CodOperadorIndexador = coUserCl,
                CodOperadorTipificador = coUserCl,
                DtDigitalizacao = DateTime.Now,
                DtIndexacao = DateTime.Now,
                DtTipificador = DateTime.Now,
                Extensao = extensao,
                CoSistema = 69,
                Origem = origem,
                Manual = true,
                ImageArray = imagem,
                CodOrigemImagem = int.Parse(ConfigurationManager.AppSettings["CoControleOrigem"])
            };
        }

        private void DocConsultado(DocumentSelecionadoArgs args)
        {
            if (_isConsultar)
            {
                try
                {
                    var doc = args.Document as TB_DOCUMENTOS;

                    // Uses whatever bytes the current image holds now, so a rotation or
                    // replacement done earlier is what gets loaded.
                    var objImage = CargaManual(doc.CO_SEQ_DOCUMENTO, doc.CO_UNIDADE_ORIGEM, imagemRejeitada.DS_EXTENSAO, imagemRejeitada.BL_IMAGEM);

                    _loadService.LoadImage(objImage);
                }
                catch (Exception ex)
                {
                    // A failure reaches the publishing code, and DocConsultadoCmd is then not run.
                    throw ex;
                }
            }

            // Runs even when IsConsultar is false and no load happened.
            if (this.DocConsultadoCmd != null)
                this.DocConsultadoCmd.Execute(null);
        }

        private void RegistrarCommands()
        {
            this.CreateDocumentIntegrationCmd = new DelegateCommand(() => CreateDocumentIntegration());
            this.ProcessarImgCmd = new DelegateCommand(ProcessarImagem);
            this.RecuperarProximaImgCmd = new DelegateCommand(RecuperarProximaImagem);
            // The command parameter is taken as a file path through ToString.
            this.SubstituirImagemCmd = new DelegateCommand<object>((dsCaminhoImagem) => SubstituirImagem(dsCaminhoImagem));
            this.RotacionarImagemCmd = new DelegateCommand(this.RotacionarImagem);
        }

        private void ProcessarImagem()
        {
            // The user code is cast to int for the service; the error text and complement go as
            // typed.
            _imgRejeitadaService.ProcessarImagem(this.imagemRejeitada.CO_SEQ_IMAGEM, (int)this.Usuario.CodUsuario, this.StErro, this.ComplementoOperador);
            DesabilitarBotoesCmd.Execute(null);
        }

        private void RecuperarProximaImagem()
        {
            // No change notice is raised for ImagemRejeitada here; VisualizarImagem sets the
            // field. When no image is left the previous one stays on
            // screen.
            var proximaImagem = _imgRejeitadaService.NextImageToProcess(Convert.ToInt32(this.usuario.CodUsuario));
            if (proximaImagem != null)
                VisualizarImagem(proximaImagem);
        }

        private void CreateDocumentIntegration()
        {
            // Set through the field, so no change notice is raised, and the next selection will
            // not load the image until IsConsultar is set to true again.
            _isConsultar = false;
            this.DocumentIntegration = new ImagemRejeitadaIntegration(_produtoService, _empresaService);
            // The integration filters on the image currently shown, which is the one
            // VisualizarImagem last stored.
            this.DocumentIntegration.FilterObject = this.ImagemRejeitada;
        }

        #region Methods

        internal void SubstituirImagem(object dsCaminhoImagem)
        {
            // The whole file is read into memory in one buffer sized from the file length.
            FileStream fs = File.Open(dsCaminhoImagem.ToString(), FileMode.Open, FileAccess.Read);
            byte[] bytesImagem = new byte[fs.Length];
            fs.Read(bytesImagem, 0, bytesImagem.Count());
            fs.Close();

            //gera o BitmapSource
            MemoryStream ms = new MemoryStream();
            ms.Write(bytesImagem, 0, bytesImagem.Length);
            ms.Position = 0;

            // OnLoad decodes the image fully while Create runs, and IgnoreImageCache makes it
            // decode afresh instead of reusing a cached image.
            ImagemDoc = BitmapFrame.Create(ms, BitmapCreateOptions.IgnoreImageCache, BitmapCacheOption.OnLoad);
         

            // Only the bytes in memory change; nothing is sent to a service here. Rotation and a
            // later manual load use these bytes.
            ImagemRejeitada.BL_IMAGEM = bytesImagem;
        }

        internal void VisualizarImagem(TB_IMAGEM_REJEITADA imagem)
        {
            // An image with no reviewer yet is reserved for this user first; one that already has
            // a reviewer is just fetched.
            if (!imagem.CO_USUARIO_REVISOR.HasValue)
                _imgRejeitadaService.ReserveRejectImage(imagem.CO_SEQ_IMAGEM, Convert.ToInt32(this.usuario.CodUsuario));

            // The image bytes come from their own service call, not from the entity that was
            // passed in.
            var bytesImagem = _imgRejeitadaService.RequestRejectImage(imagem.CO_SEQ_IMAGEM);

            //gera o BitmapSource
            MemoryStream ms = new MemoryStream();
            ms.Write(bytesImagem, 0, bytesImagem.Length);
            ms.Position = 0;

            ImagemDoc = BitmapFrame.Create(ms, BitmapCreateOptions.IgnoreImageCache, BitmapCacheOption.OnLoad);

            // Stored on the entity so rotation, replacement and manual load all work from the same
            // bytes.
            imagem.BL_IMAGEM = bytesImagem;

            // Each metadata row gets its display name from MetadataCache, looked up by its code.
            foreach (RL_IMG_REJEITADA_METADATA m in imagem.RL_IMG_REJEITADA_METADATA)
            {
                m.NomeMetadata = MetadataCache.GetMeta(m.CO_METADA).DS_DESCRICAO;
            }

            // Set through the field, so ImagemRejeitada raises no change notice here.
            this.imagemRejeitada = imagem;
            this.SetarImagemCmd.Execute(null);

            // A review date means the image was already handled, so the buttons are disabled.
            if (imagem.DT_REVISAO.HasValue)
            {
                DesabilitarBotoesCmd.Execute(null);
            }
        }

        /// <summary>
        /// Decodes the current bytes with System.Drawing, turns them through 90 degrees with
        /// Imagem.RotateImage, and encodes them again. Each call adds a further 90 degrees to the
        /// stored bytes.
        /// </summary>
        private void RotacionarImagem()
        {
            byte[] bArray = this.imagemRejeitada.BL_IMAGEM;

            using (MemoryStream ms = new MemoryStream(bArray))
            {
                using (System.Drawing.Image i = System.Drawing.Image.FromStream(ms))
                {
                    using (System.Drawing.Image image = Imagem.RotateImage(i, 90))
                    {
                        using (MemoryStream stream = new MemoryStream())
                        {
                            // The result is always TIFF, whatever format the bytes had before;
                            // DS_EXTENSAO is not changed.
                            image.Save(stream, ImageFormat.Tiff);
                            bArray = stream.ToArray();
                            stream.Dispose();
                            ms.Dispose();
                        }
                    }
                }
            }

            //gera o BitmapSource
            MemoryStream ms1 = new MemoryStream();
            ms1.Write(bArray, 0, bArray.Length);
            ms1.Position = 0;

            // Decoded here on the calling thread with OnLoad, so the stream is fully read before
            // the bitmap moves to the UI thread.
            var myBitmapImage = BitmapFrame.Create(ms1, BitmapCreateOptions.IgnoreImageCache, BitmapCacheOption.OnLoad);

            // The entity gets the rotated bytes at once, even though the screen updates later.
            this.imagemRejeitada.BL_IMAGEM = bArray;

            // BeginInvoke queues the new image on the UI dispatcher without waiting, so the
            // on-screen update can happen after this method returns.
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                this.ImagemDoc = myBitmapImage;
                this.RaisePropertyChanged(() => this.ImagemDoc);
            }));
            bArray = null;
        }

        /// <summary>
        /// A non-null parameter whose text is not empty is cast to TB_IMAGEM_REJEITADA, and the
        /// cast throws for any other type.
        /// </summary>
        public void DefineTab(object parameter)
        {
            if (parameter != null && !string.IsNullOrEmpty(parameter.ToString()))
            {
                VisualizarImagem((TB_IMAGEM_REJEITADA)parameter);
            }
        }

        /// <summary>
        /// The dictionary overload takes no action.
        /// </summary>
        public void DefineTab(IDictionary<string, object> parameters)
        {
        }

        #endregion
    }
}
