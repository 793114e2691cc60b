using System.ComponentModel.Composition;
using System.Windows.Input;
using WelvoZo.Corporativo.Infrastructure.Base;
using System.Windows;
using System.Windows.Controls;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Caixa
{
    /// <summary>
    /// Interaction logic for PesquisarCaixaView.xaml
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class PesquisarCaixaView : CLViewBase<PesquisarCaixaViewModel>
    {   
        public PesquisarCaixaView()
            :base()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// A null selection is passed through and ignored by RemoverDocPac.
        /// </summary>
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            this.ViewModel.RemoverDocPac(ltContainer.SelectedItem as ContainerCaixa);
        }

        /// <summary>
        /// Enter runs the search for the typed box, as the search button does.
        /// </summary>
        private void txtNrCaixa_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return && this.ViewModel.PesquisarCmd.CanExecute(null))
                this.ViewModel.PesquisarCmd.Execute(null);
        }
    }
}
