/*
 * Code-behind for the conversation view exported into ConversaRegion: it checks the typed text,
 * passes the user's name to its view model, runs the save command and keeps the scroll area at its
 * end.
 */
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using Microsoft.Windows.Controls;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Conversa
{
    /// <summary>
    /// Interaction logic for ConversaView.xaml
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared), ViewExport(RegionName = "ConversaRegion")]
    public partial class ConversaView : CLViewBase<ConversaViewModel>
    {
        public ConversaView()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(ConversaView_Loaded);
            txtConversa.Text = string.Empty;
        }

        void ConversaView_Loaded(object sender, RoutedEventArgs e)
        {
            sclPrincipal.ScrollToEnd();
        }

        private void btnSalvar_Click(object sender, RoutedEventArgs e)
        {
            // Text of 9 characters or fewer is refused with a message, and nothing is sent to the
            // view model.
            if (txtConversa.Text.Length < 10)
            {
                Microsoft.Windows.Controls.MessageBox.Show("O texto deve conter no mínimo 10 caracteres.", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
           
            // Set before Execute because Salvar copies NomeUsuario onto the conversation entry it
            // adds.
            ViewModel.NomeUsuario = UsuarioWPF.GetUser().Name;
            ViewModel.SalvarCmd.Execute(null);
            txtConversa.Text = string.Empty;
            sclPrincipal.ScrollToEnd();
        }
    }


}
