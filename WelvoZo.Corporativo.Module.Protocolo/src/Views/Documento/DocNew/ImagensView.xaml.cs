/*
 * Code-behind that hosts an embedded protocol viewer, protocoloView, and opens it for the current
 * document. The constructor hands the view model the open and dispose commands plus the viewer's
 * own view model. Because the view model runs the open command from a background worker, each
 * action here is posted to the dispatcher. Opening passes the document and any integration images
 * to the viewer and hides viewer tools that do not apply, while resizing keeps the viewer at this
 * view's size.
 */
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.Module.Protocolo.Base;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Documento.DocNew
{
    public partial class ImagensView : DocNewViewBase<ImagensViewModel>
    {
         private ICommand AbrirViewProtocoloImagensCmd;
         private ICommand DisposeViewProtocoloImagensCmd;
        public ImagensView()
        {
            InitializeComponent();
            this.Loaded += this.ImagensView_Loaded;

            AbrirViewProtocoloImagensCmd = new DelegateCommand(this.AbrirViewProtocoloImagens);
            DisposeViewProtocoloImagensCmd = new DelegateCommand(this.DisposeViewProtocoloImagens);

            // In the designer none of this wiring runs, so there is no size tracking and no link
            // to the view model.
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                this.SizeChanged += this.ImagensView_SizeChanged;
                this.ViewModel.AbrirViewProtocoloImagensCmd = AbrirViewProtocoloImagensCmd;
                this.ViewModel.DisposeViewProtocoloImagensCmd = DisposeViewProtocoloImagensCmd;
                // The view model's DocumentoChanged handler reads this reference, so it has to be
                // set before a document is assigned.
                this.ViewModel.ProtocoloViewModel = protocoloView.ViewModel;
            }
        }

        /// <summary>
        /// Disposes the embedded viewer; the view model reaches this method through
        /// DisposeViewProtocoloImagensCmd.
        /// </summary>
        private void DisposeViewProtocoloImagens()
        {
            this.protocoloView.Dispose();
        }

        private void ImagensView_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void ImagensView_SizeChanged(object sender, SizeChangedEventArgs e)
        {
              AtualizarTamanho();
        }

 

        private void AtualizarTamanho()
        {
              // Deferred to the dispatcher, so the viewer receives the actual size as read when
              // the posted action runs.
              Dispatcher.BeginInvoke(new Action(() =>
              {
                    protocoloView.WidthAll = this.ActualWidth;
                    protocoloView.HeigthAll = this.ActualHeight;
              }));
        }

        private void AbrirViewProtocoloImagens()
        {
              // Posted at Background priority onto the UI thread, because the view model executes
              // this command from its worker thread and the viewer is a UI element.
              this.Dispatcher.BeginInvoke(new Action(() =>
              {
                    ViewModel.ProtocoloViewModel.Guid = ViewModel.Guid;

                    // The viewer opens only for a saved document or for an integration with at
                    // least one image; otherwise nothing happens and the viewer keeps what it
                    // showed.
                    if (ViewModel.Documento.CO_SEQ_DOCUMENTO > 0 || (ViewModel.DocumentIntegration != null && ViewModel.DocumentIntegration.Imagens != null && ViewModel.DocumentIntegration.Imagens.Count() > 0))
                    {
                          var args = new ProtocoloViewArgs()
                          {
                                GUID = this.Guid,
                                Documento = ViewModel.Documento,
                                IsTipificador = false
                          };

                          if (ViewModel.DocumentIntegration != null && ViewModel.DocumentIntegration.Imagens != null && ViewModel.DocumentIntegration.Imagens.Count() > 0)
                          {
                                args.Imagens = ViewModel.DocumentIntegration.Imagens;

                                // When no image has a Codigo, crop, tipificar, rotate, transfer
                                // and remove are hidden. For example, an unsaved document with
                                // three uncoded integration images opens with those five tools
                                // hidden and the metadata panel not made visible.
                                if(!args.Imagens.Any(p => p.Codigo.HasValue))
                                {
                                      protocoloView.ViewModel.ShowCrop = false;
                                      protocoloView.ViewModel.ShowTipificar = false;
                                      protocoloView.ViewModel.VisibilityRotate = Visibility.Collapsed;
                                      protocoloView.ViewModel.VisibilityTransfer = Visibility.Collapsed;
                                      protocoloView.ViewModel.VisibilityRemove = Visibility.Collapsed;
                                }

                                // Matched by the runtime type name, so only a type named exactly
                                // TipificadorIntegration gets these restrictions.
                                if (ViewModel.DocumentIntegration.GetType().Name.Equals("TipificadorIntegration"))
                                {
                                      protocoloView.ViewModel.ShowTipificar = false;
                                      protocoloView.ViewModel.VisibilityTransfer = Visibility.Collapsed;
                                      protocoloView.ViewModel.VisibilityRemove = Visibility.Collapsed;
                                }
                          }

                          // Recording the code here lets the view model's DocumentoChanged skip
                          // reopening the same saved document.
                          protocoloView.ViewModel.CoDocumento = ViewModel.Documento.CO_SEQ_DOCUMENTO;
                          protocoloView.ViewModel.VisibilityFinalize = Visibility.Collapsed;

                          // The metadata panel is only ever made visible here, never hidden, so
                          // for unsaved documents it keeps whatever state it had.
                          if (ViewModel.Documento.CO_SEQ_DOCUMENTO > 0)
                                protocoloView.ViewModel.VisibilityMetadado = Visibility.Visible;

                          protocoloView.OnSelected(args);
                    }
              }), System.Windows.Threading.DispatcherPriority.Background);
        }

        /// <summary>
        /// Posted to the dispatcher so callers on any thread can use it; the viewer's view model is
        /// cleared when the action runs.
        /// </summary>
        public void Limpar()
        {
              this.Dispatcher.BeginInvoke(new Action(() =>
              {
                    protocoloView.ViewModel.Limpar();
              }));
        }
    }
}
