/*
 * Code-behind of the image viewer. WidthAll and HeigthAll size the inner grid, OnSelected hands
 * the selection arguments to the view model's Carregar, and Dispose empties the view model before
 * the view lets go of its mouse-up handling.
 */
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Infrastructure.Base;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Documento.DocNew
{
    /// <summary>
    /// Image viewer placed in the images tab of the document screen.
    /// </summary>
    public partial class ProtocoloView : CLViewBase<ProtocoloViewModel>
    {
        public ProtocoloView()
        {
            InitializeComponent();
        }

        public double WidthAll
        {
            get { return gridProtocolo.Width; }
            set { gridProtocolo.Width = value; }
        }

        public double HeigthAll
        {
            get { return gridProtocolo.Height; }
            set { gridProtocolo.Height = value; }
        }

        public void OnSelected(ProtocoloViewArgs args)
        {
            ViewModel.Carregar(args);
        }

        /// <summary>
        /// Limpar runs before RemoveMouseUp, so the images are disposed while the view model still
        /// holds them.
        /// </summary>
        public void Dispose()
        {
            ViewModel.Limpar();
            RemoveMouseUp(this);
        }
    }
}
