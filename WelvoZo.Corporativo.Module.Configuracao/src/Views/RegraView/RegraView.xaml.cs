/*
 * Drives the rule grid and its pop-up edit window. The toolbar button and a grid double-click both
 * set the view model's Current and open the child window, whose fields bind to Current. Typing in
 * the test box checks the sample against the pattern and toggles the red marker.
 */
namespace WelvoZo.Corporativo.Module.Configuracao.Views.RegraView
{
    #region Referências

    using System.ComponentModel.Composition;

    #endregion

    /// <summary>
    /// Tela que exibe a lista de regras de validação.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class RegraView : WelvoZo.Corporativo.Infrastructure.Base.CLViewBase<RegraViewModel>
    {
        public RegraView()
        {
            InitializeComponent();
        }

        private void MenuItem_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            var regra = (POCO.TA_REGRA_VALID)dgRegras.SelectedItem;

            ViewModel.ExcluirCmd.Execute(regra);
        }

        private void btnNovoExt_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            txtTeste.Text = string.Empty;
            // A fresh TA_REGRA_VALID empties the child window's bound fields, which then open at a
            // fixed 60,60 offset.
            ViewModel.Current = new POCO.TA_REGRA_VALID();
            childNovo.Left = 60;
            childNovo.Top = 60;
            childNovo.Show();
        }

        private void dgRegras_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            txtTeste.Text = string.Empty;
            var regra = dgRegras.SelectedItem as POCO.TA_REGRA_VALID;
            if (regra != null)
            {
                // Current becomes the grid's own instance, so edits in the child window write
                // straight into the listed object; the window opens at the click point within the
                // grid.
                ViewModel.Current = regra;
                childNovo.Left = e.GetPosition(dgRegras).X;
                childNovo.Top = e.GetPosition(dgRegras).Y;
                childNovo.Show();
            }
        }

        private void txtRegra_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            lblErroRegra.Visibility = System.Windows.Visibility.Visible;
        }

        private void txtRegra_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            bool expressao;
            try
            {
                // Runs on each change of the test box. IsMatch searches anywhere in the sample,
                // and an unparsable pattern throws ArgumentException and counts as no match. For
                // example, with ^\d+$ the marker hides for 123 and shows for 12a or an empty
                // sample.
                expressao = System.Text.RegularExpressions.Regex.IsMatch(txtTeste.Text, txtRegra.Text);
            }
            catch (System.ArgumentException)
            {
                expressao = false;
            }
            if (!expressao)
            {
                lblErroRegra.ToolTip = "Problema na Regra";
                lblErroRegra.Visibility = System.Windows.Visibility.Visible;
                return;
            }
            lblErroRegra.Visibility = System.Windows.Visibility.Hidden;
        }
    }
}
