/*
 * Code-behind for a form that edits menu entries, with most work passed to commands on the view
 * model. Picking a system runs a command that loads the parent-menu choices. Double-clicking a
 * tree item runs a command that loads that menu into the form. Save checks three text fields, runs
 * the save command and clears the form when it succeeds. The class is exported with a NonShared
 * policy, so each import gets its own instance.
 */
using System.Windows;
using System.Windows.Controls;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Core.Security.POCO;

namespace WelvoZo.Corporativo.Module.Security.Views.Menu
{
    using System.ComponentModel.Composition;
    using System.Windows.Input;

    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class CadastraMenuView : CLViewBase<CadastraMenuViewModel>
    {
        public CadastraMenuView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only a non-null selection runs the search. When LimparCampos sets the index to -1, the
        /// value here is null and this handler skips the command, so LimparCampos runs it with null
        /// itself.
        /// </summary>
        private void cboSistema_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var selectedvalue = cboSistema.SelectedValue;
            if (selectedvalue != null)
            {
                ViewModel._searchMenuPaiCmd.Execute(selectedvalue);
            }
        }

        private void cboMenuPai_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        /// <summary>
        /// The messages are collected so one dialog lists every missing field. For example, an
        /// empty name and an empty order give "Informe o nome do menu. \n" followed by "Informe a
        /// ordem. ". Only name, hint and order are checked here.
        /// </summary>
        private void btnSalvar_Click(object sender, RoutedEventArgs e)
        {
            string msg = string.Empty;
            if (string.IsNullOrEmpty(txtNome.Text))
            {
                msg = "Informe o nome do menu. \n";
            }
            if (string.IsNullOrEmpty(txtDica.Text))
            {
                msg += "Informe a dica. \n";
            }
            if (string.IsNullOrEmpty(txtOrdem.Text))
            {
                msg += "Informe a ordem. ";
            }
            if (!string.IsNullOrEmpty(msg))
            {
                Microsoft.Windows.Controls.MessageBox.Show(msg, "Security", MessageBoxButton.OK, MessageBoxImage.Stop);
                return;
            }

            // The form is cleared after the command runs only if the menu was saved, so a failed
            // save keeps the user's input.
            ViewModel._salvarCmd.Execute(null);
            if (ViewModel.Salvo)
            {
                // Null sender and args are fine because the clear handler never reads them.
                this.btnLimpar_Click(null, null);
            }

        }

        private void btnLimpar_Click(object sender, RoutedEventArgs e)
        {
            LimparCampos();
        }

        private void LimparCampos()
        {
            cboSistema.SelectedIndex = -1;
            ViewModel._searchMenuPaiCmd.Execute(null);
            txtDica.Text = string.Empty;
            txtNome.Text = string.Empty;
            // Order goes back to 1 in the new, empty menu the fields are bound to.
            txtOrdem.Text = "1";
            txtImagem.Text = string.Empty;
        }

        /// <summary>
        /// Nothing happens when no tree item is selected. Otherwise the item's SelectedValue goes
        /// to the command unchanged.
        /// </summary>
        private void C1TreeView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (trvwMenus.SelectedItem != null)
            {
                var coSeqMenu = trvwMenus.SelectedValue;
                ViewModel._populateMenuCmd.Execute(coSeqMenu);

            }
        }

        /// <summary>
        /// The parent-menu combo can be edited only while this box is checked.
        /// </summary>
        private void chkMenuPai_Checked(object sender, RoutedEventArgs e)
        {
            cboMenuPai.IsEnabled = true;
        }

        private void chkMenuPai_Unchecked(object sender, RoutedEventArgs e)
        {
            cboMenuPai.IsEnabled = false;
        }
    }
}
