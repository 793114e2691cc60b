/*
 * Code-behind for the user edit screen. It checks the form's input before handing the save to the
 * view model's commands, and it keeps the unit pickers, the status combo and the portal checkbox
 * in step with the view model. Its main unit, its extra units and its disable action are each sent
 * through a view model command. Afterwards the handler reads flags the view model set, such as
 * IsTransferUnidade, SaveSuccess and the new user ID, to choose what message to show next. The
 * comparison of the configured system code with a fixed code decides what some actions are allowed
 * to do.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WelvoZo.Corporativo.Controls.Events;
using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Util;
using Microsoft.Windows.Controls;
using WelvoZo.Core.Security.POCO;
using System.Configuration;
using C1.WPF.DataGrid;
using C1.WPF;
using MessageBox = Microsoft.Windows.Controls.MessageBox;
using SituacaoUsuario = WelvoZo.Core.Security.TOB.Enums.SituacaoUsuario;

namespace WelvoZo.Corporativo.Module.Security.Views.Usuario
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class UsuarioEditView : CLViewBase<UsuarioEditViewModel>
    {
        private const int CODIGO_SECURITYEDIT = 36;
        /// <summary>
        /// Read from the app settings when the field is initialised, which happens before the
        /// constructor body runs. A missing key throws a null reference error and a non-numeric
        /// value throws a format error, so the view cannot be created in either case.
        /// </summary>
        private int CODIGO_SISTEMA = Int32.Parse(ConfigurationManager.AppSettings["CLAuthentication.Sistema"].ToString());
        
        public UsuarioEditView()
        {
            InitializeComponent();
            // Set once at construction and never recomputed. btnRemove_Click relies on it to block
            // removing units, and btnSalvar_Click compares the same two codes to decide whether to
            // restart.
            ViewModel.IsSistemaSecurity = CODIGO_SISTEMA == CODIGO_SECURITYEDIT;
            this.Loaded += new RoutedEventHandler(UsuarioEditView_Loaded);
        }

        /// <summary>
        /// Runs on every Loaded event, so each step here must be safe to repeat.
        /// </summary>
        void UsuarioEditView_Loaded(object sender, RoutedEventArgs e)
        {
            // An edited user's main unit is shown in the picker.
            if (ViewModel.Unidade != null && selUnidadeUsuario.Unidade == null)
            {
                // Only fills an empty picker, so a unit the user already picked is not overwritten
                // when the view loads again.
                selUnidadeUsuario.Unidade = ViewModel.Unidade;
            }
            txtNomeUsuario.Focus();

            if(ViewModel.Usuario != null && ViewModel.Usuario.NU_CPF != null)
            {
                // The stored CPF is trimmed before display, so any padding stored with it does not
                // reach the text box.
                txtCpf.Text = ViewModel.Usuario.NU_CPF.Trim();
            }

            if (ViewModel.IsEditingUser)
            {
                // A null unit becomes an empty string rather than a null label.
                ViewModel.UnidadeAtual = ViewModel.Unidade == null ? string.Empty : ViewModel.Unidade.DS_NOME_UNIDADE;
            }

        }

        /// <summary>
        /// Resets every field and gives the view model a new empty user. The save handler calls it
        /// with null arguments after a successful create, which works because neither argument is
        /// used.
        /// </summary>
        private void btnLimpar_Click(object sender, RoutedEventArgs e)
        {
            txtCpf.Clear();
            txtEmail.Clear();
            txtLogin.Clear();
            txtMatricula.Clear();
            txtNomeUsuario.Clear();
            ViewModel.Empresa = null;
            
            ViewModel.Usuario = new TB_USUARIO();
            txtNomeUsuario.Focus();
            dgPerfilUsuario.ItemsSource = null;
            chkPortalMe.IsChecked = false;
        }

        private void selUnidadeUsuario_UnidadeSelecionadaEvent(object sender, WelvoZo.Corporativo.Controls.Events.UnidadeEventArgs args)
        {
            // The company code 1 check turns a null AD login into an empty string only for that
            // company's units. A login already set is left untouched.
            if(args.Unidade.CO_EMPRESA == 1 && ViewModel.Usuario.DS_LOGIN_AD == null)
            {
                ViewModel.Usuario.DS_LOGIN_AD = string.Empty;
            }
            ViewModel.Unidade = args.Unidade;
            ViewModel.Empresa = selUnidadeUsuario.Empresa;
            txtEmail.Focus();
        }

        private void btnSalvar_Click(object sender, RoutedEventArgs e)
        {
            // Cleared before validating, so a save that fails validation does not leave an earlier
            // true value behind.
            ViewModel.IsSalvar = false;
            string msg = string.Empty;

            //Validacao para CPF/ CNPJ
            if(LimparCampos.Limpar(txtCpf.Text).Length == 14)
            {
                if (!DigitoVerificador.ValidaCnpj(LimparCampos.Limpar(txtCpf.Text)))
                {
                    msg += "CNPJ inválido \n";
                }
            }
            else if(!DigitoVerificador.ValidarCpf(LimparCampos.Limpar(txtCpf.Text)))
            {
                msg += "CPF inválido \n";
            }

            // Any name shorter than 10 characters is rejected, including a name that is not empty.
            if (txtNomeUsuario.Text.Length < 10)
            {
                msg += "O nome do usuário é obrigatório \n";
            }

            //Valida os dominios do login para AD
            if (txtLoginAD.Text.Length > 0 && !txtLoginAD.Text.ToUpper().Contains(@"WELVOZO\"))
            {
                msg += "Verifique o domínio! \n";
            }

            if (ViewModel.Empresa == null)
            {
                msg += "Verifique a Empresa \n";
            }

            if (ViewModel.Unidade == null)
            {
                msg += "Verifique a Unidade \n";
            }

            // All the errors found are shown together in one message, and nothing is saved if
            // there are any.
            if (msg.Length > 0)
            {
                MessageBox.Show(msg, "Security", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            
            // Se for edição buscar da combobox o status para atualizar objeto
            if (cboSituacao.SelectedValue != null)
            {
                // Only set when the combo has a selection. Otherwise the user keeps whatever
                // TP_SITUACAO it already has.
                ViewModel.Usuario.TP_SITUACAO = Convert.ToInt16(cboSituacao.SelectedValue);
            }

            ViewModel.CanSaveCmd.Execute(null);

            // After a unit transfer on a system other than the fixed code, the app starts a new
            // copy of its own executable and then shuts down. The success messages below are
            // therefore not reached.
            if (CODIGO_SECURITYEDIT != CODIGO_SISTEMA && ViewModel.IsTransferUnidade)
            {
                MessageBox.Show("Atenção! Sistema será reiniciado para efetivação das alterações.", "Security", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                System.Diagnostics.Process.Start(Application.ResourceAssembly.Location);
                Application.Current.Shutdown();
            }

            if (ViewModel.IsEditingUser)
            {
                MessageBox.Show("Usuário alterado com sucesso!", "Security", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            else if (ViewModel.Usuario.CO_SEQ_USUARIO > 0)
            {
                MessageBox.Show(string.Format("Usuário salvo com sucesso! ID : {0}", ViewModel.Usuario.CO_SEQ_USUARIO), "Security", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }

            // After a successful create, the form is cleared so another user can be entered.
            if (this.ViewModel.IsCreatingUser && this.ViewModel.Usuario.CO_SEQ_USUARIO > 0)
            {
                btnLimpar_Click(null, null);
            }
        }

        private void btnAddUnidade_Click(object sender, RoutedEventArgs e)
        {
            chdUnidadesComplementares.Show();
        }

        private void btnRemove_Click(object sender, RoutedEventArgs e)
        {
            if (!ViewModel.IsSistemaSecurity)
            {
                MessageBox.Show("Funcionalidade não disponível para sistema utilizado.", "Security", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            // The button's Tag carries the link's identifier, passed as a string. The removal only
            // runs when the system codes matched at construction.
            ViewModel.ExcluirUsuUnidadeCmd.Execute(((Button)sender).Tag.ToString());
        }

        private void btnTransferUnidade_Click(object sender, RoutedEventArgs e)
        {
            // The dialog is closed after the transfer command runs, whatever the outcome.
            ViewModel.TransferUsuarioUnidadeCmd.Execute(((Button)sender).Tag.ToString());
            chdUnidadesComplementares.Close();
        }

        #region Permissões do Usuário

        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            int rowIndex = ((DataGridCellPresenter)((sender as CheckBox).Parent)).Row.Index;
        }

        #endregion

        private void chkPortalMe_Checked(object sender, RoutedEventArgs e)
        {
            // Checked and Unchecked together keep IsUserPortalMe in step with the checkbox.
            // btnLimpar_Click clearing the box also raises Unchecked.
            ViewModel.IsUserPortalMe = true;
        }

        private void chkPortalMe_Unchecked(object sender, RoutedEventArgs e)
        {
            ViewModel.IsUserPortalMe = false;
        }

        private void btnAddUnidadeComplementar_Click(object sender, RoutedEventArgs e)
        {
            //Valida se unidade selecionada na lista
            if(selUnidadeComplementar.Unidade == null)
            {
                MessageBox.Show("É necessário escolher uma unidade!", "Security", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            // The main unit is compared with the user's CO_UNIDADE, not with ViewModel.Unidade.
            // This means a main unit picked but not yet saved is not caught here.
            if (selUnidadeComplementar.Unidade.CO_SEQ_UNIDADE == ViewModel.Usuario.CO_UNIDADE) 
            {
                MessageBox.Show("Unidade cadastrada como principal!", "Security", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            //Buscar se unidade já veio associada ao usuario
            if (ViewModel.ListUsuarioUnidade.Any(l => l.IdUnidade == selUnidadeComplementar.Unidade.CO_SEQ_UNIDADE))
            {
                MessageBox.Show("Unidade já associada ao usuário!", "Security", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            else
            {
                //Adiciona a unidade a grid
                ViewModel.UnidadeComplementar = selUnidadeComplementar.Unidade;
                ViewModel.EmpresaComplementar = selUnidadeComplementar.Empresa;
                // Both complementary properties are set before the command runs, because the
                // command receives only the unit ID as a string.
                ViewModel.AdicionarUnidadeUsuarioCmd.Execute(ViewModel.UnidadeComplementar.CO_SEQ_UNIDADE.ToString());
            }
        }

        private void btnDesabilitar_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("Deseja realmente desabilitar o usuário?", "Security", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                ViewModel.DesabilitarUsuarioCmd.Execute(null);
                // The success message and the status change depend only on SaveSuccess, which the
                // disable command sets.
                if (ViewModel.SaveSuccess)
                {
                    MessageBox.Show("Usuário desabilitado com sucesso!", "Security", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    // The disabled status is selected in the combo after disabling so a later save
                    // keeps that status.
                    cboSituacao.SelectedItem = ViewModel.ListSituacao.Where(s => s.CO_SITUACAO == (short)SituacaoUsuario.Desabilitado).FirstOrDefault();
                }
            }
        }
    }
}
