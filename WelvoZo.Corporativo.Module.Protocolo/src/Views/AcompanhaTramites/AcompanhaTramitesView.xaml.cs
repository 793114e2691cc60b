/*
 * Code-behind for the tracking screen. Each hyperlink asks the view model to prepare its content
 * and opens the extApresentaDivergencias panel only when that call returns true. Both links open
 * that same panel.
 */
using System.ComponentModel.Composition;
using WelvoZo.Corporativo.Infrastructure.Base;
using System.Windows;
using System.Windows.Controls;
using WelvoZo.Corporativo.Infrastructure.Usuario;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.AcompanhaTramites
{
    [PartCreationPolicy(CreationPolicy.Shared)]
    public partial class AcompanhaTramitesView : CLViewBase<AcompanhaTramitesViewModel>
    {
        public AcompanhaTramitesView()
            : base()
        {
            InitializeComponent();
        }

        private void hplVerDivergencia_Click(object sender, RoutedEventArgs e)
        {
            if (ViewModel.VerDivergencia())
                extApresentaDivergencias.Show();
        }

        private void hplJustificativaEncerramento_Click(object sender, RoutedEventArgs e)
        {
            if (ViewModel.JustificativaEncerramento())
                extApresentaDivergencias.Show();
        }

        
    }
}
