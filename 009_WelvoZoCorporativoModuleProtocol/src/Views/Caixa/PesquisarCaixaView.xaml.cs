using System.ComponentModel.Composition;
using System.Windows.Input;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Module.Protocolo.Resources.PesquisarProtocolo;
using WelvoZo.Corporativo.Module.Protocolo.Resources.CapturarProtocolo;
using WelvoZo.Corporativo.Module.Protocolo.Resources.BaixarTramite;
using WelvoZo.Corporativo.Module.Protocolo.Resources.GerarProtocolo;
using WelvoZo.Corporativo.Module.Protocolo.Resources.RelaProtocolo;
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
        /// Reads the key but takes no action.
        /// </summary>
        private void txtNrCaixa_KeyUp(object sender, KeyEventArgs e)
        {
            var tecla = e.Key;
        }
    }
}
