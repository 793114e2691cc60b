/*
 * Code-behind for the box-building screen. Pressing Enter in the code box adds the scanned item
 * through AdicionarDocCmd. The list's menu item sends the selected row to RemoverDocPac.
 */
using System.ComponentModel.Composition;
using System.Windows.Input;
using WelvoZo.Corporativo.Infrastructure.Base;
using System.Windows;
using System.Windows.Controls;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Caixa
{
    /// <summary>
    /// Interaction logic for GerarCaixaView.xaml
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class GerarCaixaView : CLViewBase<GerarCaixaViewModel>
    {
        public GerarCaixaView()
            :base()
        {
            this.InitializeComponent();
        }

        private void txtCdItem_KeyUp(object sender, KeyEventArgs e)
        {
            // Only Return triggers the add. The command runs AdicionarDocPac, which reads CodItem
            // and not the argument passed here.
            if (e.Key == Key.Return)
               this.ViewModel.AdicionarDocCmd.Execute(txtCdItem);
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // A missing selection arrives as null, which RemoverDocPac ignores.
            this.ViewModel.RemoverDocPac(ltContainer.SelectedItem as ContainerCaixa);
        }
    }
}
