using System.ComponentModel.Composition;
using WelvoZo.Corporativo.Infrastructure.Base;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Divergencia
{
    /// <summary>
    /// Divergence entry shown when a routing is accepted with a divergence: the text and Salvar,
    /// which runs the view model's SalvarCmd for the routing in CoTramite.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class DivergenciaView : CLViewBase<DivergenciaViewModel>
    {
        public DivergenciaView()
        {
            InitializeComponent();
        }
    }
}
