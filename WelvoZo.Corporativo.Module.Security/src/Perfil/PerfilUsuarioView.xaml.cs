/*
 * Code-behind for a WPF screen where a system is chosen from a combo box, its profiles are listed,
 * and the users of one profile are paged, filtered, removed, or marked and unmarked as boss users.
 * Handlers put the chosen data into view-model properties such as Sistema, Perfil, NomeFiltro,
 * PgControl.PaginaAtual and UsuariosChefe, then run that view model's commands. Most commands take
 * no argument, so the property must be set before Execute. PesquisarCmd runs asynchronously: its
 * WorkedCompleted handler turns the busy indicator off and gives the result's paging data to the
 * pager. Each list's context menu is built once in the constructor and re-enabled on every
 * right-click.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using WelvoZo.Corporativo.Controls;
using WelvoZo.Corporativo.Controls.Events;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Core.Security.POCO;
using C1.WPF.DataGrid;
using MessageBox = Microsoft.Windows.Controls.MessageBox;

namespace WelvoZo.Corporativo.Module.Security.Views.Perfil
{
    /// <summary>
    /// Interação lógica para PerfilUsuarioView.xaml
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class PerfilUsuarioView : CLViewBase<PerfilUsuarioViewModel>
    {
        /// <summary>
        /// Context menu for the user grid; it holds the remove-user, add-boss and remove-boss
        /// items.
        /// </summary>
        private ContextMenu _contextMenu = new ContextMenu();
        /// <summary>
        /// Context menu for the profile list; it holds only the remove-profile item.
        /// </summary>
        private ContextMenu _contextMenuPerfil = new ContextMenu();
        private MenuItem menuItem = new MenuItem();
        private MenuItem menuUsuarioChefe = new MenuItem();
        private MenuItem menuExcluirUsuarioChefe = new MenuItem();

        private MenuItem menuPerfilItem = new MenuItem();
        public Object menuPerfil { get; set; }

        public PerfilUsuarioView()
        {
            // The completion handler is attached once, at construction, so every later
            // PesquisarCmd run ends by clearing the busy indicator.
            InitializeComponent();
            ViewModel.PesquisarCmd.WorkedCompleted += new RunWorkerCompletedEventHandler(PesquisarCmd_WorkedCompleted);

            // Both lists share one right-click handler, but that handler reads only the user
            // grid's selection to decide which user items are enabled.
            this.lstUsuario.MouseRightButtonDown += new MouseButtonEventHandler(ContextMenu_MouseRightButtonDown);
            this.lstPerfil.MouseRightButtonDown += new MouseButtonEventHandler(ContextMenu_MouseRightButtonDown);
            
            MontarMenu();
            MontarMenuPerfil();
        }

        #region Menus

        /// <summary>
        /// Creates the three user-grid menu items, wires their click handlers and sets the menu on
        /// lstUsuario. Their enabled state is set later, on each right-click.
        /// </summary>
        private void MontarMenu()
        {
            menuItem.Name = "Excluir";
            this.menuItem.Header = "Remover Usuário do Perfil";
            menuItem.Click += new RoutedEventHandler(menuItem_Click);


            menuUsuarioChefe.Name = "usuarioChefe";
            this.menuUsuarioChefe.Header = "Adicionar Usuário-Chefe";
            menuUsuarioChefe.Click += new RoutedEventHandler(menuUsuarioChefe_Click);


            menuExcluirUsuarioChefe.Name = "excluirUsuarioChefe";
            this.menuExcluirUsuarioChefe.Header = "Retirar Usuário-Chefe";
            menuExcluirUsuarioChefe.Click += new RoutedEventHandler(menuExcluirUsuarioChefe_Click);


            _contextMenu.Items.Add(menuItem);
            _contextMenu.Items.Add(menuUsuarioChefe);
            _contextMenu.Items.Add(menuExcluirUsuarioChefe);

            this.lstUsuario.ContextMenu = _contextMenu;
        }

        private void MontarMenuPerfil()
        {
            menuPerfilItem.Name = "Excluir";
            this.menuPerfilItem.Header = "Remover Perfil";

            menuPerfilItem.Click += new RoutedEventHandler(menuPerfil_Click);
            _contextMenuPerfil.Items.Add(menuPerfilItem);

            this.lstPerfil.ContextMenu = _contextMenuPerfil;
        }

        #endregion

        #region Eventos do ContextMenu
        void menuPerfil_Click(object sender, RoutedEventArgs e)
        {
            if (lstPerfil.SelectedItem != null)
            {
                // The message names the highlighted profile, which is the one removed. Perfil is
                // set to it only for the command, then goes back to the profile the grid shows.
                TB_PERFIL perfil = (TB_PERFIL)lstPerfil.SelectedItem;
                MessageBoxResult msgResult = MessageBox.Show(string.Format("Tem certeza que deseja excluir o perfil {0}?", perfil.DS_NOME), "Security", MessageBoxButton.YesNo, MessageBoxImage.Question);
                if (msgResult == MessageBoxResult.Yes)
                {
                    TB_PERFIL perfilAtual = ViewModel.Perfil;
                    ViewModel.Perfil = perfil;
                    ViewModel.ExcluirPerfilCmd.Execute(null);
                    ViewModel.Perfil = perfilAtual;
                }
            }
        }
        /// <summary>
        /// Asks for confirmation, showing the selected-user count and the current profile's name,
        /// before removing those users' boss status.
        /// </summary>
        private void menuExcluirUsuarioChefe_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult msgResult = MessageBox.Show(string.Format("Tem certeza que deseja remover {0} usuário(s) da ação usuário chefe do perfil {1} ?", lstUsuario.SelectedItems.Count(), ViewModel.Perfil.DS_NOME), "Security", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (msgResult == MessageBoxResult.Yes)
            {
                ExcluirUsuariosChefes();
            }
        }

        private void ExcluirUsuariosChefes()
        {
            // No argument is passed, so the command works from view-model state; UsuariosChefe was
            // last filled from the selected users by the right-click handler.
            ViewModel.ExcluirUsuarioChefeCmd.Execute(null);
            // Runs the search again for the current profile so the grid is reloaded after the
            // change.
            ViewModel.PesquisarCmd.Execute(ViewModel.Perfil.CO_SEQ_PERFIL.ToString());
            MessageBox.Show("Usuário(s) exluídos(s) do perfil chefe com sucesso!", "Security", MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        /// <summary>
        /// Runs before the menu opens and works out which user-grid items may be used for the
        /// current selection.
        /// </summary>
        private void ContextMenu_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A new list is made on every right-click, so it holds only the current selection. For
            // example, two selected users give two entries with the same CO_PERFIL.
            ViewModel.UsuariosChefe = new List<RL_PERFIL_USUARIOCHEFE>();
            if (lstUsuario.SelectedItem == null)
            {
                // With no user selected, all three user items are disabled.
                this.menuItem.IsEnabled = false;
                this.menuUsuarioChefe.IsEnabled = false;
                this.menuExcluirUsuarioChefe.IsEnabled = false;
            }
            else
            {
                foreach (TB_USUARIO objUsuario in lstUsuario.SelectedItems)
                {
                    var objVerificaUsuChefe = new RL_PERFIL_USUARIOCHEFE { CO_PERFIL = ViewModel.Perfil.CO_SEQ_PERFIL, CO_USUARIO = objUsuario.CO_SEQ_USUARIO };
                    ViewModel.UsuariosChefe.Add(objVerificaUsuChefe);
                }

                // The check fills UsuariosChefesCadastrados and CanExcludeBossUser. Removing users
                // and adding bosses are allowed only when the check finds no boss registrations
                // for the selection. Retiring bosses follows CanExcludeBossUser.
                ViewModel.VerificaUsuarioChefeCmd.Execute(null);
                menuUsuarioChefe.IsEnabled = !ViewModel.UsuariosChefesCadastrados;
                menuItem.IsEnabled = !ViewModel.UsuariosChefesCadastrados;
                menuExcluirUsuarioChefe.IsEnabled = ViewModel.CanExcludeBossUser;
            }
        }

        /// <summary>
        /// Asks for confirmation with the selected-user count and profile name, then links the
        /// users gathered at right-click as bosses.
        /// </summary>
        private void menuUsuarioChefe_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult msgResult = MessageBox.Show(string.Format("Tem certeza que deseja adicionar {0} usuário(s) como chefe do perfil {1} ?", lstUsuario.SelectedItems.Count(), ViewModel.Perfil.DS_NOME), "Security", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (msgResult == MessageBoxResult.Yes)
            {
                VincularUsuariosChefes();
            }
        }

        private void VincularUsuariosChefes()
        {
            // Like the removal path, this takes no argument and relies on UsuariosChefe as last
            // filled from the selection.
            ViewModel.AdicionarUsuarioChefeCmd.Execute(null);
            ViewModel.PesquisarCmd.Execute(ViewModel.Perfil.CO_SEQ_PERFIL.ToString());
            MessageBox.Show("Usuário(s) vinculado(s) com sucesso!", "Security", MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        /// <summary>
        /// Removes each selected user from the current profile, one command call per user, after a
        /// single confirmation.
        /// </summary>
        void menuItem_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult msgResult = MessageBox.Show(string.Format("Tem certeza que deseja excluir {0} usuário(s) do perfil {1}?", lstUsuario.SelectedItems.Count(), ViewModel.Perfil.DS_NOME), "Security", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (msgResult == MessageBoxResult.Yes)
            {

                // The selected users are copied to a list first, so the loop does not walk
                // SelectedItems while the commands run.
                List<TB_USUARIO> itens = new List<TB_USUARIO>();

                foreach (object objUsuario in lstUsuario.SelectedItems)
                {
                    itens.Add((TB_USUARIO)objUsuario);
                }
                // With three users selected, the command runs three times, each with one
                // CO_SEQ_USUARIO. A single success message follows.
                foreach (var usuario in itens)
                {
                    this.ViewModel.ExcluirUsuPerfilCmd.Execute(usuario.CO_SEQ_USUARIO);
                }

                MessageBox.Show("Usuário(s) excluído(s) com sucesso!", "Security", MessageBoxButton.OK, MessageBoxImage.Asterisk);

            }
        }

        #endregion

        #region Codigo Relacionado com a interface
        /// <summary>
        /// Turns the busy indicator off and gives the pager the view model's paging data once the
        /// asynchronous search has finished.
        /// </summary>
        void PesquisarCmd_WorkedCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            busyIndicator1.IsBusy = false;
            dgGridPage.PgControl = ViewModel.PgControl;
        }

        /// <summary>
        /// On a new system, the shown users and the current profile are cleared before that
        /// system's profiles are loaded. The add-user button then refuses until a profile is chosen
        /// again.
        /// </summary>
        private void cboSistema_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ViewModel.ListUsuario != null)
            {
                ViewModel.ListUsuario.Clear();
            }
            ViewModel.Perfil = null;
            ViewModel.Sistema = (TB_SISTEMA)cboSistema.SelectedItem;
            ViewModel.BuscarPerfilCMD.Execute(ViewModel.Sistema.CO_SEQ_SISTEMA);
        }

        /// <summary>
        /// Double-clicking a profile makes it the current profile and searches its users. Selecting
        /// it without a double-click does not change Perfil.
        /// </summary>
        private void lstPerfil_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (lstPerfil.SelectedItem == null)
            {
                return;
            }
            busyIndicator1.IsBusy = true;
            TB_PERFIL perfil = (TB_PERFIL)lstPerfil.SelectedItem;
            ViewModel.Perfil = perfil;
            // A newly chosen profile's users start on the first page.
            ViewModel.PgControl.PaginaAtual = 1;
            ViewModel.PesquisarCmd.Execute(perfil.CO_SEQ_PERFIL.ToString());
        }

        /// <summary>
        /// Called by the pager with the requested page number. That number goes into PgControl
        /// before the search runs.
        /// </summary>
        private void dgGridPage_DataPageEventHandler(object sender, CLDataPageEventArgs args)
        {
            if (lstPerfil.SelectedItem == null)
            {
                return;
            }
            busyIndicator1.IsBusy = true;
            ViewModel.PgControl.PaginaAtual = args.NuPagina;
            // Perfil is re-read from the list selection, so paging follows whatever profile is
            // highlighted, even if it was never double-clicked. If nothing is selected, no
            // search runs.
            ViewModel.Perfil = (TB_PERFIL)lstPerfil.SelectedItem;
            ViewModel.PesquisarCmd.Execute(ViewModel.Perfil.CO_SEQ_PERFIL.ToString());
        }

        /// <summary>
        /// A profile can only be added under a chosen system. The profile child window opens with
        /// focus on its name box.
        /// </summary>
        private void btnAddPerfil_Click(object sender, RoutedEventArgs e)
        {
            if (cboSistema.SelectedItem == null)
            {
                MessageBox.Show("É necessário escolher o sistema.", "Security", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            
            this.chlPerfil.Show();
            chlPerfil.FocusedElement = this.txtPerfil;
        }

        /// <summary>
        /// Re-expands the user expander as soon as it collapses, so it stays open.
        /// </summary>
        private void expUsuario_Collapsed(object sender, RoutedEventArgs e)
        {
            expUsuario.IsExpanded = true;
        }

        /// <summary>
        /// An empty name is refused with a message. Otherwise the name is passed to
        /// SalvarPerfilCmd, and the box is cleared and the window closed so the next add starts
        /// blank.
        /// </summary>
        private void btnSalvar_Click(object sender, RoutedEventArgs e)
        {
            if (txtPerfil.Text.Length == 0)
            {
                MessageBox.Show("É necessário preencher a informação", "Security", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            ViewModel.SalvarPerfilCmd.Execute(txtPerfil.Text);
            txtPerfil.Text = string.Empty;
            chlPerfil.Close();
        }

        private void txtPerfil_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Enter acts as the Save button; the handler does not use its arguments, so nulls
                // are passed.
                this.btnSalvar_Click(null, null);
            }
        }

        /// <summary>
        /// Perfil is set only by a double-click, paging or filtering, so a profile that is only
        /// highlighted does not count here.
        /// </summary>
        private void btnAddUser_Click(object sender, RoutedEventArgs e)
        {
            if (ViewModel.Perfil == null)
            {
                MessageBox.Show("Para adicionar usuário é necessário escolher um perfil.", "Security", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            chlAddUser.Show();
        }

        /// <summary>
        /// Stores the name filter, makes the highlighted profile current, and restarts at page 1 so
        /// the filtered result is not read from a later page.
        /// </summary>
        private void btnFiltrar_Click(object sender, RoutedEventArgs e)
        {
            if (lstPerfil.SelectedItem == null)
            {
                return;
            }

            TB_PERFIL perfil = (TB_PERFIL)lstPerfil.SelectedItem;
            ViewModel.NomeFiltro = txtUsuario.Text;
            ViewModel.Perfil = perfil;
            ViewModel.PgControl.PaginaAtual = 1;
            ViewModel.PesquisarCmd.Execute(perfil.CO_SEQ_PERFIL.ToString());
        }

        private void txtUsuario_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Enter in the user name box runs the filter.
                this.btnFiltrar_Click(null, null);
            }
        }

        /// <summary>
        /// Fills the fifth column (index 4) of each loaded row with " Sim" or " Não". A boss check
        /// is run for that single user in the current profile.
        /// </summary>
        private void lstUsuario_LoadedCellPresenter(object sender, DataGridCellEventArgs e)
        {
            if (e.Cell.Column.Index == 4)
            {
                var usuario = (TB_USUARIO)e.Cell.Row.DataItem;
                var perfil = ViewModel.Perfil;

                if (usuario != null && perfil != null)
                {
                    // UsuariosChefe is shared with the context menu handler; this replaces it with
                    // a single-entry list for the check and restores the previous list afterwards.
                    var usuariosChefe = ViewModel.UsuariosChefe;
                    ViewModel.UsuariosChefe = new List<RL_PERFIL_USUARIOCHEFE>();
                    var objVerificaUsuChefe = new RL_PERFIL_USUARIOCHEFE { CO_PERFIL = perfil.CO_SEQ_PERFIL, CO_USUARIO = usuario.CO_SEQ_USUARIO };
                    ViewModel.UsuariosChefe.Add(objVerificaUsuChefe);

                    TextBlock textBlockTemplate = new TextBlock();
                    textBlockTemplate.VerticalAlignment = VerticalAlignment.Center;

                    //Verifica se há algum registro igual no banco de dados.
                    ViewModel.VerificaUsuarioChefeCmd.Execute(null);
                    textBlockTemplate.Text = ViewModel.UsuariosChefesCadastrados ? " Sim" : " Não";
                    // Restores the list saved before the check, so a menu action still sees the
                    // users gathered at the last right-click.
                    ViewModel.UsuariosChefe = usuariosChefe;
                    e.Cell.Presenter.Content = textBlockTemplate;
                }
            }
        }

        /// <summary>
        /// When the add-user child window closes, the embedded user chooser is cleared through its
        /// clear-button handler, so it opens empty next time.
        /// </summary>
        private void chlAddUser_Closing(object sender, CancelEventArgs e)
        {
            chwUsuario.btnLimpar_Click(null, null);
            chlAddUser.Close();
        }
        #endregion

    }
}
