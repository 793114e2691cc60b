/*
 * Code-behind for the history log view, exported once as a shared part into "HistoricoLogRegion".
 * Its view model comes from DocNewViewBase.
 */
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Corporativo.Module.Protocolo.Base;
using Microsoft.Practices.Prism.Regions;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Log
{
    [PartCreationPolicy(CreationPolicy.Shared)]
    [ViewExport(RegionName = "HistoricoLogRegion")]
	public partial class HistoricoLogView : DocNewViewBase<HistoricoLogViewModel>
	{
        public HistoricoLogView()
		{
			this.InitializeComponent();
		}

        private void btnRecarregarAuditoria_Click(object sender, RoutedEventArgs e)
        {
            // The reload button runs the view model's LoadHistoricoEtiquetaCmd with a null
            // parameter.
            ViewModel.LoadHistoricoEtiquetaCmd.Execute(null);
        }
    }
}
