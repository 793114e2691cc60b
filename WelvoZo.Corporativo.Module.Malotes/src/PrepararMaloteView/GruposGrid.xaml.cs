/*
 * Code-behind for the groups grid, exported into the "GruposGrid" region and backed by
 * GruposGridViewModel. Its delete handler sends the group code held in the clicked button's Tag to
 * the view model's RemoverGrupo.
 */
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Corporativo.Module.Malotes.Base;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.ServiceClient.AgrupadorService;
using WelvoZo.Corporativo.ServiceClient.LogTipificadorService;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using WelvoZo.Corporativo.Infrastructure.Usuario;


namespace WelvoZo.Corporativo.Module.Malotes.Views.PrepararMaloteView
{
    ///<summary>
    /// Interação lógica para GruposGrid.xam
    ///</summary>
    [ViewExport(RegionName = "GruposGrid")]
    public partial class GruposGrid : PrepararMaloteViewBase<GruposGridViewModel>
    {

        public GruposGrid()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised by a row's delete button, which carries the group code in Tag.
        /// </summary>
        private void btnDeleteListaGrupo_Click(object sender, RoutedEventArgs e)
        {
            var button = (Button)sender;

            // Tag must be set, because ToString is called on it directly and a null Tag throws
            // here. The else branch below runs only if ToString itself returns null.
            string value = button.Tag.ToString();

            if (value != null)
                ViewModel.RemoverGrupo(value);
            else
                MessageBox.Show("Não é possível realizar essa operação o envelope já esta fechado.", "Envelope",
                                MessageBoxButton.OK, MessageBoxImage.Stop);
        }
    }
}
