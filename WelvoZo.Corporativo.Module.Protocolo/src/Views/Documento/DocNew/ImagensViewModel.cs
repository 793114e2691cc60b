using WelvoZo.Corporativo.Infrastructure.VO;
using WelvoZo.Corporativo.Module.Protocolo.Base;
using Microsoft.Practices.Prism.Regions;
using System.ComponentModel.Composition;
using System.ComponentModel;
using System;
using System.Linq;
using System.Windows.Input;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Documento.DocNew
{
      [Export(typeof(ImagensViewModel))]
      [PartCreationPolicy(CreationPolicy.NonShared)]
      public class ImagensViewModel : DocNewViewModelBase
      {
            private IRegionManager _regionManager;

            private bool _isBusy;

            public ICommand AbrirViewProtocoloImagensCmd { get; set; }
            public ICommand DisposeViewProtocoloImagensCmd { get; set; }

            public bool IsBusy
            {
                  get { return _isBusy; }
                  set
                  {
                        _isBusy = value;
                        RaisePropertyChanged(() => IsBusy);
                  }
            }

            public ProtocoloViewModel ProtocoloViewModel { get; set; }

            [ImportingConstructor]
            public ImagensViewModel(IRegionManager regionManager)
            {
                  _regionManager = regionManager;

                  this.DocumentoChanged += new EventHandler(ImagensViewModel_DocumentoChanged);
            }

            void ImagensViewModel_DocumentoChanged(object sender, EventArgs e)
            {
                  // With a document set, reloads when it is not saved, or when the viewer holds no document
                  // or a different one; the same saved document already in the viewer is not
                  // reopened. ProtocoloViewModel is read here, so it must be set before Documento
                  // changes.
                  if ((Documento != null) && ((Documento.CO_SEQ_DOCUMENTO <= 0) || ((ProtocoloViewModel.CoDocumento <= 0) || (ProtocoloViewModel.CoDocumento != Documento.CO_SEQ_DOCUMENTO))))
                        CarregaWork();
            }

            /// <summary>
            /// Verifica se o número de imagens carregadas é igual a de códigos
            /// </summary>
            /// <returns></returns>
            public bool VerifyImagesCompleteLoad()
            {
                  // True when every image code has a matching loaded image in the grid, for
                  // example 3 codes and 3 grid rows.
                  return ProtocoloViewModel.CodImagens.Count() == ProtocoloViewModel.ImagemGrid.Count();
            }

            /// <summary>
            /// Descarta a tela de Protocolo
            /// </summary>
            public void DisposeViewProtocoloImagens()
            {
                  // The command is only set once the view has been built at run time, so this does
                  // nothing before then.
                  if(DisposeViewProtocoloImagensCmd != null)
                        DisposeViewProtocoloImagensCmd.Execute(null);
            }

            /// <summary>
            /// Classe de Trabalho Assincrono
            /// </summary>
            #region Method Worker

            private void CarregaWork()
            {
                  var worker = new BackgroundWorker();
                  worker.DoWork += bWorker_DoWork;
                  worker.RunWorkerCompleted += bWorker_RunWorkerCompleted;
                  worker.RunWorkerAsync();
            }

            private void bWorker_DoWork(object sender, DoWorkEventArgs e)
            {
                  // The worker takes the Guid from the parent before opening the viewer, because
                  // AbrirViewProtocoloImagens copies it into the viewer's view model.
                  if (this.ParentViewModel != null)
                        this.Guid = ((DocNewViewModel)ParentViewModel).Guid;

                  // Throws if the view has not yet assigned the command; the command itself queues
                  // the work to the UI thread.
                  AbrirViewProtocoloImagensCmd.Execute(null);
            }

            private void bWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
            {
                  
            }

            #endregion
      }
}
