using System.ComponentModel.Composition;
using WelvoZo.Corporativo.Infrastructure.Base;

namespace WelvoZo.Corporativo.Model.Tipificador.Views
{
    /// <summary>
    /// The classifier tab: opened through AdicionarTabEvent with the document as its transfer
    /// object; the shell reads ViewModel.Guid when the tab closes.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class TipificarDocumentosView : CLViewBase<TipificarDocumentosViewModel>
    {
        public TipificarDocumentosView()
        {
            InitializeComponent();
        }
    }
}
