/*
 * Code-behind for a panel of loan slots that lets the user release one slot or a checked set of
 * slots. The chosen loan numbers are kept in ViewModel.ListaItemChecado. The row-header loader
 * gives each releasable row a checkbox tagged with its CoEmprestimo and ticks it if the number is
 * already in the list. The Checked and Unchecked handlers add numbers to the list and remove them.
 * Check-all fills the list and ticks the header boxes that exist. The release handlers confirm
 * first, run a command, and show either a success message or the exception's message.
 */
#region using

using System;
using System.ComponentModel.Composition;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Windows.Controls;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.VO;
using C1.WPF.DataGrid;
using System.Linq;

#endregion using

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Emprestimo
{
    /// <summary>
    /// Interaction logic for PainelEscaninhoView.xaml
    /// </summary>
    [Export(typeof(PainelEscaninhoView))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class PainelEscaninhoView : CLViewBase<PainelEscaninhoViewModel>    
    {
        #region Constructors
        public PainelEscaninhoView()
        {
            InitializeComponent();
        }
        #endregion Constructors

        #region EventHandlers

        private void btnLiberaEscaninho_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The Tag goes through ToString and int.Parse, so it may hold an int or a numeric
            // string. A non-numeric Tag throws before the confirmation appears.
            int numeroEmprestimo = int.Parse(((System.Windows.Controls.Button)sender).Tag.ToString());

            if (Microsoft.Windows.Controls.MessageBox.Show(string.Format("Tem certeza que deseja liberar o escaninho do empréstimo {0}?", numeroEmprestimo), "Atendimento", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                try
                {
                    // The success message appears only if Execute returns normally. Any exception
                    // is shown as a warning with its message instead.
                    ViewModel.LiberarEscaninhoCmd.Execute(numeroEmprestimo);
                    Microsoft.Windows.Controls.MessageBox.Show("Escaninho liberado com sucesso!", "Escaninho", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
                catch (Exception ex)
                {
                    Microsoft.Windows.Controls.MessageBox.Show(ex.Message, "Escaninho", MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
        }

        private void btnLiberarSelecionado_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // An empty selection gets a warning and never reaches the command. Otherwise the whole
            // list is passed.
            if(ViewModel.ListaItemChecado.Count > 0)
            {
                if (Microsoft.Windows.Controls.MessageBox.Show("Deseja liberar todos os escaninhos selecionados?", "Atendimento", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    try
                    {
                        ViewModel.LiberarEscaninhoSelecionadoCmd.Execute(ViewModel.ListaItemChecado);
                        Microsoft.Windows.Controls.MessageBox.Show("Escaninho liberado com sucesso!", "Escaninho", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                    catch (Exception ex)
                    {
                        Microsoft.Windows.Controls.MessageBox.Show(ex.Message, "Escaninho", MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                }
            } 
            else
                Microsoft.Windows.Controls.MessageBox.Show("Selecione escaninhos para liberação!", "Atendimento", MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        private void ckbSelecionado_Checked(object sender, RoutedEventArgs e)
        {
            // This duplicate guard is needed because the Checked handler also fires when code sets
            // IsChecked to true. That happens in the header loader for loans already listed and in
            // check-all after the list is filled. Without it the same number would be added twice.
            if (!ViewModel.ListaItemChecado.Any(p => p.Equals(int.Parse(((System.Windows.Controls.CheckBox)sender).Tag.ToString()))))
            {
                ViewModel.ListaItemChecado.Add(int.Parse(((System.Windows.Controls.CheckBox)sender).Tag.ToString()));
            }
        }

        private void ckbSelecionado_Unchecked(object sender, RoutedEventArgs e)
        {
            // The Tag is parsed the same way as in the Checked handler, so the same loan number is
            // removed.
            ViewModel.ListaItemChecado.Remove(int.Parse(((System.Windows.Controls.CheckBox)sender).Tag.ToString()));
        }

        /// <summary>
        /// The header is rebuilt each time a row's header presenter loads. Rows that cannot be
        /// released get an empty panel, which the check-all loop skips.
        /// </summary>
        private void dgPainelEscaninho_LoadedRowHeaderPresenter(object sender, C1.WPF.DataGrid.DataGridRowEventArgs e)
        {
            StackPanel stackPanelHeader = new StackPanel();
            stackPanelHeader.Orientation = System.Windows.Controls.Orientation.Vertical;
            stackPanelHeader.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
            stackPanelHeader.VerticalAlignment = System.Windows.VerticalAlignment.Center;

            // Every row item must be an EmprestimoEscaninho, or this cast throws.
            EmprestimoEscaninho escaninho = (EmprestimoEscaninho)(e.Row.DataItem);
            if (escaninho.StLiberaEscaninho)
            {
                System.Windows.Controls.CheckBox ckbSelecionado = new System.Windows.Controls.CheckBox();
                ckbSelecionado.Tag = escaninho.CoEmprestimo;
                ckbSelecionado.Checked += new RoutedEventHandler(ckbSelecionado_Checked);
                ckbSelecionado.Unchecked += new RoutedEventHandler(ckbSelecionado_Unchecked);
                ckbSelecionado.IsChecked = false;

                // The handlers are attached above, so setting IsChecked here raises Checked; the
                // duplicate guard absorbs it. Restoring the state from the list keeps a selection
                // across header reloads.
                if (ViewModel.ListaItemChecado.Any(p => p == escaninho.CoEmprestimo))
                    ckbSelecionado.IsChecked = true;

                stackPanelHeader.Children.Add(ckbSelecionado);
            }
            
            e.Row.HeaderPresenter.Content = stackPanelHeader;
        }

        private void btnCheckAll_Click(object sender, RoutedEventArgs e)
        {
            // The work is queued on the dispatcher, so it runs after this click handler returns.
            // The list is filled before any box is ticked, so the Checked events raised below find
            // each number already present and add nothing.
            System.Windows.Application.Current.Dispatcher.BeginInvoke(
            new Action(() =>
            {
                //lista variável global
                foreach (EmprestimoEscaninho escaninho in ViewModel.Emprestimos.Where(n => n.StLiberaEscaninho))
                {
                    if (!ViewModel.ListaItemChecado.Any(p => p == escaninho.CoEmprestimo))
                        ViewModel.ListaItemChecado.Add(escaninho.CoEmprestimo);
                }

                //checkbox cabeçalho
                foreach (C1.WPF.DataGrid.DataGridRow row in dgPainelEscaninho.Rows)
                {
                    // Rows without a header presenter are skipped here. When their header loads
                    // later, it is ticked from the list.
                    if (row.HeaderPresenter != null)
                    {
                        StackPanel stackPanelHeader = row.HeaderPresenter.Content as StackPanel;
                        // A non-empty panel always comes from the header loader, whose only child
                        // is the checkbox, so the cast of the first child holds.
                        if (stackPanelHeader != null && stackPanelHeader.Children.Count > 0)
                            ((System.Windows.Controls.CheckBox)stackPanelHeader.Children[0]).IsChecked = true;
                    }
                }
            }));
        }

        #endregion EventHandlers
    }
}
