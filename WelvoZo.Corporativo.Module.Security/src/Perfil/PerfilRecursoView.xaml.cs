/*
 * Code-behind for a screen that links resources to profiles within a chosen system. Choosing a
 * system clears the profile and asks the view model to load that system's profiles.
 * Double-clicking a profile makes it the working profile, and checking or unchecking a resource's
 * box adds or removes that link through a view model command keyed by the box's Tag. A context
 * menu removes the selected resource after a confirmation. A child window, opened only once a
 * system is chosen, collects a new resource, and its fields are checked here before the save
 * command runs.
 */
using C1.WPF.DataGrid;
using WelvoZo.Corporativo.Controls.Events;
using WelvoZo.Corporativo.Infrastructure.Base;
using Microsoft.Windows.Controls;
using System;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MessageBox = Microsoft.Windows.Controls.MessageBox;

namespace WelvoZo.Corporativo.Module.Security.Views.Perfil
{
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public partial class PerfilRecursoView : CLViewBase<PerfilRecursoViewModel>
	{
        /// <summary>
        /// The menu and its single item are created with the view, and MontarMenu attaches them to
        /// lstRecurso.
        /// </summary>
        ContextMenu _contextMenu = new ContextMenu();
        MenuItem menuRecurso = new MenuItem();

		public PerfilRecursoView()
		{
			this.InitializeComponent();

            // MontarMenu runs after InitializeComponent because it assigns to lstRecurso, which
            // exists only once the XAML is loaded.
            MontarMenu();
		}

        #region FiltroHeader

        /// <summary>
        /// PreviewKeyDown fires before the key reaches the text box, so the text set here lags one
        /// keystroke; txtRecurso_KeyUp sets it again with the updated text.
        /// </summary>
        private void txtRecurso_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            this.ViewModel.NomeFiltro = txtRecurso.Text;
        }

        private void btnFiltrar_Click(object sender, RoutedEventArgs e)
        {
           
        }
        #endregion
        
        private void btnAddRecurso_Click(object sender, RoutedEventArgs e)
        {
            // A new resource needs a system, so without one the child window is not opened.
            if (this.cboSistema.SelectedItem == null)
            {
                MessageBox.Show("Informe um sistema!", "Security", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            this.chlRecurso.Show();
        }

        private void MontarMenu()
        {
            menuRecurso.Name = "Excluir";
            menuRecurso.Header = "Remover Recurso";
            menuRecurso.Click += new RoutedEventHandler(menuRecurso_Click);

            _contextMenu.Items.Add(menuRecurso);

            lstRecurso.ContextMenu = _contextMenu;
        }

        private void menuRecurso_Click(object sender, RoutedEventArgs e)
        {
            // With no resource selected there is nothing to remove.
            if (this.lstRecurso.SelectedItem == null)
                return;

            var nomeRecurso = this.lstRecurso.SelectedItem.ToString();

            // The format string has no placeholders, so the name arguments do not appear in the
            // message; no profile need be chosen to remove a resource.
            if (MessageBox.Show(String.Format("Tem certeza que deseja excluir este recurso?", nomeRecurso, this.ViewModel.Perfil?.DS_NOME),
                "Security", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                ViewModel.ExcluirRecursoCmd.Execute(null);
            
        }

        private void dgGridPage_DataPageEventHandler(object sender, CLDataPageEventArgs args)
        {

        }
        
        private void btnSalvar_Click(object sender, RoutedEventArgs e)
        {
            // An empty URL is allowed, but a non-empty one must start with "/": "/home" passes and
            // "home" stops the save.
            if (this.txtUrl.Text.Length > 0 && !this.txtUrl.Text.StartsWith("/"))
            {
                MessageBox.Show("O valor da URL deve começar com /", "Security", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            // The name is checked after the URL, so a 9-character name is rejected even when the
            // URL is valid.
            if (this.txtNomeRec.Text.Length < 10)
            {
                MessageBox.Show("O nome do recurso deve ter no mínimo 10 caracteres", "Security", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }


            // The success message, closing the window and clearing the fields happen only when the
            // save command returns without throwing; an exception skips all three and leaves the
            // form as typed.
            try
            {
                ViewModel.SalvarRecursoCmd.Execute(null);
                MessageBox.Show("Recurso cadastrado com sucesso!", "Security", MessageBoxButton.OK, MessageBoxImage.Asterisk);


                this.chlRecurso.Close();

                LimparCampos();
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Resets the form for the next entry; the enabled state that the KeyUp handlers set on
        /// txtUrl and txtForm is left as it is.
        /// </summary>
        private void LimparCampos()
        {
            this.txtForm.Text = String.Empty;
            this.txtNomeRec.Text = String.Empty;
            // -1 leaves the type combo with no selection.
            this.cboTipo.SelectedIndex = -1;
            this.txtUrl.Text = String.Empty;
        }

        private void cboSistema_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The profile is cleared first because it belongs to the previously chosen system.
            this.ViewModel.Perfil = null;
            this.ViewModel.Sistema = (WelvoZo.Core.Security.POCO.TB_SISTEMA)this.cboSistema.SelectedItem;
            // Profiles are requested by the system's key, CO_SEQ_SISTEMA.
            this.ViewModel.BuscarPerfilCMD.Execute(this.ViewModel.Sistema.CO_SEQ_SISTEMA);
        }

        private void lstPerfil_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A double-click, not a single click, sets the working profile that the resource
            // checkboxes act on.
            var perfil = (WelvoZo.Core.Security.POCO.TB_PERFIL)this.lstPerfil.SelectedItem;
            this.ViewModel.Perfil = perfil;
            this.ViewModel.VerificarRecursosCmd.Execute(null);
        }

        private void txtRecurso_KeyUp(object sender, KeyEventArgs e)
        {
            this.ViewModel.NomeFiltro = this.txtRecurso.Text;
        }

        private void chkRecPerfil_Checked(object sender, RoutedEventArgs e)
        {
            // The sender is cast directly, so this handler is meant only for CheckBox sources.
            var chk = (CheckBox)sender;

            // A box that the binding sets to the resource's current state is only being shown.
            if (IsEstadoAtual(chk))
                return;

            // Without a profile the box is reset; the Unchecked this raises is skipped by the
            // state check above.
            if (ViewModel.Perfil == null)
            {
                MessageBox.Show("É necessário escolher um perfil.", "Security", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                chk.IsChecked = false;
                return;
            }

            // The Tag carries the resource key as a string; a box without a Tag changes on screen
            // but sends no command.
            if (chk.Tag != null)
                this.ViewModel.RlPerfilRecursoCmd.Execute(chk.Tag.ToString());
        }

        /// <summary>
        /// Mirrors the Checked handler, but removes the profile-resource link.
        /// </summary>
        private void chkRecPerfil_Unchecked(object sender, RoutedEventArgs e)
        {
            var chk = (CheckBox)sender;

            if (IsEstadoAtual(chk))
                return;

            if (ViewModel.Perfil == null)
            {
                MessageBox.Show("É necessário escolher um perfil.", "Security", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                chk.IsChecked = false;
                return;
            }

            if (chk.Tag != null)
                this.ViewModel.ExcluirPerfilRecursoCmd.Execute(chk.Tag.ToString());
        }

        /// <summary>
        /// Returns true when the box already matches the resource's IsSelecionado, for example
        /// IsChecked true on a selected resource; it returns false when they differ or when the
        /// DataContext is not a TB_RECURSO.
        /// </summary>
        private static bool IsEstadoAtual(CheckBox chk)
        {
            var recurso = chk.DataContext as WelvoZo.Core.Security.POCO.TB_RECURSO;
            return recurso != null && chk.IsChecked == recurso.IsSelecionado;
        }

        /// <summary>
        /// URL and form exclude each other: typing in one disables the other, and emptying it
        /// enables the other again.
        /// </summary>
        private void txtUrl_KeyUp(object sender, KeyEventArgs e)
        {
            if (txtUrl.Text.Length > 0)
            {
                this.txtForm.IsEnabled = false;
                return;
            }
            
            this.txtForm.IsEnabled = true;
        }

        private void txtForm_KeyUp(object sender, KeyEventArgs e)
        {
            if (txtForm.Text.Length > 0)
            {
                this.txtUrl.IsEnabled = false;
                return;
            }

            this.txtUrl.IsEnabled = true;
        }
    }
}
