/*
 * Code-behind for a loan-service view that passes menu and button clicks to commands on its view
 * model and colours grid rows by whether they have a location. Marking an item as not located
 * takes two steps: btnShowItemNaoLocalizado_Click clears the previous choice, stores the item id
 * from the menu's Tag and opens the extItemNaoLocalizadoEmprestimo dialog;
 * btnItemNaoLocalizado_Click then runs the command with that stored id. The remove-from-group and
 * in-transit handlers ask a Yes/No question and run their command only on Yes.
 */
#region using

using System.ComponentModel.Composition;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Windows.Controls;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.VO;
using C1.WPF.DataGrid;
using System.Windows.Media;

#endregion using

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Emprestimo
{
    /// <summary>
    /// Interaction logic for AtendimentoEmprestimoGalpaoSMView.xaml
    /// </summary>
    [Export(typeof(AtendimentoEmprestimoGalpaoSMView))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class AtendimentoEmprestimoGalpaoSMView : CLViewBase<AtendimentoEmprestimoGalpaoSMViewModel>
    {
        #region Constructors
        public AtendimentoEmprestimoGalpaoSMView()
        {
            InitializeComponent();
        }
        #endregion Constructors

        #region EventHandlers

        /// <summary>
        /// The inconsistency and justification are reset so the dialog does not show the last
        /// item's values. The menu item's Tag must hold a boxed int, or the cast throws before the
        /// dialog opens.
        /// </summary>
        private void btnShowItemNaoLocalizado_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ViewModel.InconsistenciaSelecionada = new POCO.TA_INCONSISTENCIA_LOCALIZACAO();
            ViewModel.TextoJustificativa = string.Empty;

            ViewModel.IdItemSelecionado = (int)((System.Windows.Controls.MenuItem)sender).Tag;

            this.extItemNaoLocalizadoEmprestimo.Show();
        }

        private void btnItemNaoLocalizado_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // A key of zero or less counts as no inconsistency chosen. In that case the dialog
            // stays open and the user is asked to fill the field.
            if (ViewModel.InconsistenciaSelecionada.CO_SEQ_INCONSISTENCIA_LOCALIZACAO > 0)
            {
                // Uses the id stored by btnShowItemNaoLocalizado_Click, so that handler must have
                // run first for the same item.
                ViewModel.ItemEmprestimoNaoLocalizadoCmd.Execute(ViewModel.IdItemSelecionado);

                extItemNaoLocalizadoEmprestimo.Close();
            }
            else
            {
                System.Windows.MessageBox.Show("Preencha o campo inconsistência!");
            }
        }

        private void btnRemoverItemAgrupador_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The menu item's Tag must be an EmprestimoAtendimentoVO, or the cast throws.
            EmprestimoAtendimentoVO emprestimo = (EmprestimoAtendimentoVO)((System.Windows.Controls.MenuItem)sender).Tag;

            if (Microsoft.Windows.Controls.MessageBox.Show("Deseja remover item do agrupador?", "Detalhes Empréstimo", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                ViewModel.RemoverItemAgrupadorCmd.Execute(emprestimo);
            }
        }

        private void btnItemEmTransito_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The same Tag contract and Yes-only rule apply as in btnRemoverItemAgrupador_Click.
            EmprestimoAtendimentoVO emprestimo = (EmprestimoAtendimentoVO)((System.Windows.Controls.MenuItem)sender).Tag;

            if (Microsoft.Windows.Controls.MessageBox.Show("Deseja adicionar SISDOC para evento Em Trânsito?", "Detalhes Empréstimo", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                ViewModel.AdicionarItemEmTransitoCmd.Execute(emprestimo);
            }
        }

        /// <summary>
        /// A row whose item has both CaixaFormatada and PalletFormatado null or empty is shaded
        /// red, meaning it has neither box nor pallet. Every other row, including items of another
        /// type, gets Transparent, so each branch sets a background and the colour depends only on
        /// the current item.
        /// </summary>
        private void dgPainelEscaninho_LoadedRowPresenter(object sender, C1.WPF.DataGrid.DataGridRowEventArgs e)
        {
            if (e.Row.DataItem is EmprestimoAtendimentoVO)
            {
                if(string.IsNullOrEmpty(((EmprestimoAtendimentoVO)e.Row.DataItem).CaixaFormatada) && 
                    string.IsNullOrEmpty(((EmprestimoAtendimentoVO)e.Row.DataItem).PalletFormatado))
                {
                    // A new brush is made for each row, and the half opacity is set on the brush
                    // itself.
                    SolidColorBrush brush = new SolidColorBrush(Colors.Red);
                    brush.Opacity = 0.5;
                    e.Row.Presenter.Background = brush;
                } 
                else
                    e.Row.Presenter.Background = Brushes.Transparent;
            }
            else
            {
                e.Row.Presenter.Background = Brushes.Transparent;
            }
        }

        #endregion EventHandlers
    }
}
