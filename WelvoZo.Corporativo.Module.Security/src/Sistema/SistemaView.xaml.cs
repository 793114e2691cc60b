/*
 * Code-behind for a system form: the filter text box pushes its text into the view model, the edit
 * button sends the row key to EditarCmd, and saving runs CanSaveCmd and then clears the form.
 */
using System.Windows;
using System.Windows.Controls;
using WelvoZo.Corporativo.Infrastructure.Base;
using System.ComponentModel.Composition;

namespace WelvoZo.Corporativo.Module.Security.Views.Sistema
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class SistemaView : CLViewBase<SistemaViewModel>
    {
        public SistemaView()
        {
            InitializeComponent();
        }


        private void txtNomeSistema_TextChanged(object sender, TextChangedEventArgs e)
        {
            ViewModel.NomeSistema = txtFiltroSistema.Text;
        }

        private void btnLimpar_Click(object sender, RoutedEventArgs e)
        {
            txtNome.Text = string.Empty;
            txtVersao.Text = string.Empty;
            txtFiltroSistema.Text = string.Empty;
            ViewModel.NomeSistema = string.Empty;
            // A fresh TB_SISTEMA replaces the edited record, so the next save starts from an empty
            // one.
            ViewModel.Sistema = new WelvoZo.Core.Security.POCO.TB_SISTEMA();
        }

        private void btnEditar_Click(object sender, RoutedEventArgs e)
        {
            // The Tag is parsed as int, so a missing or non-numeric Tag throws here.
            int coSeqSistema = int.Parse(((Button)sender).Tag.ToString());
            ViewModel.EditarCmd.Execute(coSeqSistema);
        }

        private void btnSalvar_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.CanSaveCmd.Execute(null);
            // Passing nulls works because btnLimpar_Click reads neither argument.
            btnLimpar_Click(null,null);
        }
    }
}
