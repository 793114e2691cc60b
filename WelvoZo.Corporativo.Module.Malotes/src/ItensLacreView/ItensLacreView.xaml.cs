/*
 * Code-behind for a WPF view exported into the "LacreItensRegion" region that filters a document
 * grid and drives the seal actions of its view model: save/accept, loss, divergence viewing,
 * justification and forwarding. Both text boxes funnel into CarregarGridDocumento, which copies
 * their values into the view model and calls FiltrarListaDocs. The button handlers add
 * confirmation prompts, the inactive-unit check and the popup panels around the view model's
 * commands. The public Salvo command is run after a save or a confirmed loss.
 */
namespace WelvoZo.Corporativo.Module.Malotes.Views.ItensLacreView
{
    #region

    using System;
    using System.ComponentModel.Composition;
    using System.Windows;
    using System.Windows.Documents;
    using System.Windows.Input;
    using WelvoZo.Corporativo.Controls.ExtensionMethods;
    using WelvoZo.Corporativo.Infrastructure;
    using WelvoZo.Corporativo.Infrastructure.Base;
    using WelvoZo.Corporativo.Infrastructure.Usuario;
    using Microsoft.Practices.Prism.Commands;
    using Microsoft.Windows.Controls;
    using C1.WPF;
    using MessageBox = Microsoft.Windows.Controls.MessageBox;

    #endregion

    [PartCreationPolicy(CreationPolicy.NonShared)]
    [ViewExport(RegionName = "LacreItensRegion")]
    public partial class ItensLacreView : CLViewBase<ItensLacreViewModel>
    {
        /// <summary>
        /// Optional callback that a host can assign; it is null-checked and run after SalvarCmd, or
        /// after ExtraviarCmd when the loss is confirmed.
        /// </summary>
        public DelegateCommand Salvo;

        public ItensLacreView()
        {
            InitializeComponent();
            // The focus command is wired on Loaded, not here, so the view's controls are ready
            // when it runs.
            Loaded += ItensLacreView_Loaded;
        }

        private void ItensLacreView_Loaded(object sender, RoutedEventArgs e)
        {
            // This hands the view model a way to move focus to the document box, and runs it once
            // straight away.
            ViewModel.FocusNumeroDocumentoCmd = new DelegateCommand(FocusNumeroDocumento);
            ViewModel.FocusNumeroDocumentoCmd.Execute();
        }

        private void FocusNumeroDocumento()
        {
            txtNumeroDocumento.Focus();
        }

        private void CarregarGridDocumento()
        {
            // Filtering needs at least two characters in the document box or any text in the main
            // field. For example, "1" with an empty main field fails the test, so the box is
            // cleared and both filters are reset to null.
            if (txtNumeroDocumento.Text.Length >= 2 || !string.IsNullOrEmpty(txtCampoPrincipal.Text))
            {
                var numeroDocumento = txtNumeroDocumento.Text;

                // The number goes through DesformatarNumeroDoc before it reaches the view model;
                // the box itself keeps the typed text.
                ViewModel.NumeroDocumento = numeroDocumento.DesformatarNumeroDoc();

                ViewModel.ValorCampoPrincipal = !string.IsNullOrEmpty(txtCampoPrincipal.Text)
                    ? txtCampoPrincipal.Text
                    : null;

                ViewModel.FiltrarListaDocs();

                // The whole number is selected so that the next keystrokes replace it.
                txtNumeroDocumento.SelectionStart = 0;
                txtNumeroDocumento.SelectionLength = txtNumeroDocumento.Text.Length;
            }
            else
            {
                txtNumeroDocumento.Text = string.Empty;
                ViewModel.NumeroDocumento = null;
                ViewModel.ValorCampoPrincipal = null;
                ViewModel.FiltrarListaDocs();
            }
        }

        private void LimparCampos()
        {
            txtNumeroDocumento.Text = string.Empty;
            txtCampoPrincipal.Text = string.Empty;
            ViewModel.NumeroDocumento = null;
            ViewModel.ValorCampoPrincipal = null;
            ViewModel.FiltrarListaDocs();
        }

        private void btnSalvar_Click(object sender, RoutedEventArgs e)
        {
            // Limpar os campos após a seleção dos registro no grid
            this.LimparCampos();

            // LimparCampos has already reset both filters before the divergence branch runs.
            if (!ViewModel.ExisteDivergencia)
            {
                ViewModel.Divergencia = null;
            }
            else
            {
                // Only the button named "btnSalvar" opens the description panel and stops here.
                // Any other button wired to this handler closes the panel and goes on to save.
                if (((System.Windows.Controls.Button)sender).Name.Equals("btnSalvar"))
                {
                    ViewModel.Divergencia = null;
                    extDesc.Show();
                    return;
                }
                else
                {
                    extDesc.Close();
                }
            }
            
            // An inactive unit blocks the save even after the divergence step has finished.
            if (!UsuarioWPF.Unidade.ST_ATIVA)
            {
                MessageBox.Show("A unidade vinculada ao usuário está inativada!", "Divergência", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            if (ViewModel.CanApresentaMensagem)
            {
                var mensagem = MessageBox.Show("Tem certeza que deseja finalizar o aceite do lacre?", "Lacre", MessageBoxButton.YesNo, MessageBoxImage.Question);
                // The discrepancy is cleared only when the user does not answer Yes.
                if (mensagem != MessageBoxResult.Yes)
                {
                    ViewModel.Divergencia = null;
                    return;
                }
            }

            // The view model command runs before Salvo, so the host sees the saved state.
            ViewModel.SalvarCmd.Execute();
            if(Salvo != null)
                Salvo.Execute();
        }

        private void btnExtravio_Click(object sender, RoutedEventArgs e)
        {
            if (!ViewModel.CanApresentaMensagem)
            {
                // With no prompt required, the loss is recorded straight away and Salvo is not
                // run.
                ViewModel.ExtraviarCmd.Execute();
                return;
            }

            if (MessageBox.Show("Tem certeza que deseja extraviar o Lacre?", "Malote", MessageBoxButton.YesNo,
                                MessageBoxImage.Question) != MessageBoxResult.Yes)
                return;

            ViewModel.ExtraviarCmd.Execute();

            // Salvo runs only when the user answers Yes to the loss prompt.
            if(Salvo != null)
                Salvo.Execute();
        }

        private void btnVerDivergenciaEncerramento_Click(object sender, RoutedEventArgs e)
        {
            // The Hyperlink's Tag is passed as text: "D" (divergence) or "E" (closing). Both links
            // share this handler and differ only by their Tag.
            ViewModel.VerDivergenciaEnceramentoCmd.Execute(((Hyperlink) sender).Tag.ToString());

            // A null result also differs from string.Empty, so it opens the panel as well.
            if(ViewModel.ApresentaDivergenciaEncerramento != string.Empty)
            {
                extApresentaDivergencias.Show();
            }
            
        }

        private void btnSalvarJustificativa_Click(object sender, RoutedEventArgs e)
        {
            // The justification is saved with a null parameter, so the command relies on view
            // model state.
            ViewModel.SalvarDivergenciaCmd.Execute(null);
        }

        private void btnEncaminhar_Click(object sender, RoutedEventArgs e)
        {
            extEncaminharMalote.Show();
        }

        private void btnEncaminharLacre_Click(object sender, RoutedEventArgs e)
        {
            // The unit is copied from the selection control before the command runs, because
            // EncaminharLacreCmd reads UnidadeSelecionada.
            ViewModel.UnidadeSelecionada = controlSelecionarUnidade.Unidade;
            ViewModel.EncaminharLacreCmd.Execute();
        }

        private void btnLimpar_Click(object sender, RoutedEventArgs e)
        {
            LimparCampos();
        }

        private void BtnPesquisar_OnClick(object sender, RoutedEventArgs e)
        {
            CarregarGridDocumento();
        }
        private void txtCampoPrincipal_KeyUp(object sender, KeyEventArgs e)
        {
            // The && binds before the ||, so Return always filters, while Backspace filters only
            // once the box is empty.
            if (e.Key == Key.Back && txtCampoPrincipal.Text.Length == 0 || e.Key == Key.Return)
            {
                CarregarGridDocumento();
            }
        }


        private void txtNumeroDocumento_KeyUp(object sender, KeyEventArgs e)
        {
            // Backspace refilters only when the box is empty, which resets the filters.
            if (e.Key == Key.Back && txtNumeroDocumento.Text.Length == 0)
            {
                CarregarGridDocumento();
            }
            // Return always refilters. SelectAll selects the text again even when the filter step
            // has cleared the box.
            if (e.Key == Key.Return)
            {
                CarregarGridDocumento();
                txtNumeroDocumento.SelectAll();
            }
        }

        /// <summary>
        /// Leaving either box also refilters, so tabbing out applies what was typed.
        /// </summary>
        private void txtNumeroDocumento_LostFocus(object sender, RoutedEventArgs e)
        {
            CarregarGridDocumento();
        }

        private void txtCampoPrincipal_LostFocus(object sender, RoutedEventArgs e)
        {
            CarregarGridDocumento();
        }
        

    }

    /// <summary>
    /// A plain holder that pairs a header element with a content element.
    /// </summary>
    public class TabItem
    {
        public UIElement HeaderContent { get; set; }
        public UIElement Content { get; set; }
    }
}
