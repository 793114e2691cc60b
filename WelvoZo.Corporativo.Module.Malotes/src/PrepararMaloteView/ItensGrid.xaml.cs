/*
 * Code-behind for the items grid, exported into the "ItensGrid" region and backed by
 * ItensGridViewModel. Its delete handler reads the clicked button's Tag and passes it as text to
 * the view model's RemoverItem.
 */
using System.ComponentModel.Composition;
using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Corporativo.Module.Malotes.Base;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.ServiceClient.AgrupadorService;
using WelvoZo.Corporativo.ServiceClient.LogTipificadorService;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using System.Windows;
using System.Windows.Controls;
using WelvoZo.Corporativo.ServiceClient.DocumentoService;
using Microsoft.Windows.Controls;

namespace WelvoZo.Corporativo.Module.Malotes.Views.PrepararMaloteView
{
    ///<summary>
    /// Interação lógica para ItensGrid.xam
    ///</summary>
    [ViewExport(RegionName = "ItensGrid")]
    public partial class ItensGrid : PrepararMaloteViewBase<ItensGridViewModel>
    {
        public ItensGrid()
        {
            InitializeComponent();
        }

        private void btnExcluirItem_Click(object sender, RoutedEventArgs e)
        {
            // Fully qualified because Microsoft.Windows.Controls is also imported.
            var button = (System.Windows.Controls.Button)sender;

            // Tag must be set, because ToString is called on it directly.
            string value = button.Tag.ToString();

            // Unlike the other grids, a null value falls through silently with no message.
            if (value != null)
                ViewModel.RemoverItem(value);
        }
    }
}
