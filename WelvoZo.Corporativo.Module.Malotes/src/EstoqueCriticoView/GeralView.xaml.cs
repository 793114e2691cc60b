/*
 * Code-behind for a critical-stock screen. It copies the filter controls (unit, sector, min/max
 * sliders) into the view model and runs its search command, and the grid's paging calls the same
 * command. Each inline edit of a critical quantity is checked against the value captured when the
 * field gained focus, and the command runs only when that value changed. Row-header checkboxes add
 * rows to and remove them from EstoquesSelecionados, which printing uses. The search-completion
 * handler hands paging state to the grid and turns off the busy indicator.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using C1.WPF.DataGrid;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Enums;
using Microsoft.Windows.Controls;

namespace WelvoZo.Corporativo.Module.Malotes.Views.EstoqueCriticoView
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class GeralView : CLViewBase<GeralViewModel>
    {
        /// <summary>
        /// Holds the quantity shown when the field gained focus, so QT_CRITICA comparisons below
        /// are against the row's previous value.
        /// </summary>
        TB_UNIDADE_ESTOQUE unid = new TB_UNIDADE_ESTOQUE();

        public GeralView()
        {
            InitializeComponent();
            // Subscribing here means every search, whether started by the button, on load or by
            // paging, ends by handing paging state to the grid and hiding the busy indicator.
            ViewModel.PesquisarCmd.WorkedCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(PesquisarCmd_WorkedCompleted);

            this.Loaded += new RoutedEventHandler(GeralView_Loaded);

        }

        void GeralView_Loaded(object sender, RoutedEventArgs e)
        {
            // With nothing selected yet, an initial search runs as if the button were clicked; the
            // null sender and args are harmless because btnPesquisar_Click_1 reads neither.
            if (ViewModel.EstoquesSelecionados.Count() == 0)
            {
                busyIndicator1.IsBusy = true;
                btnPesquisar_Click_1(null, null);
            }

        }
        void PesquisarCmd_WorkedCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            dgGridPage.PgControl = ViewModel.PgControl;
            busyIndicator1.IsBusy = false;

        }

        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // Empty text is skipped and no update runs. Otherwise the value must parse as a short,
            // be positive and be a multiple of 25. For example, 50 passes; 30 is reverted to the
            // captured value with an error; 0 or -25 shows an error but keeps the text; "abc" or
            // 40000, which overflows short, gives the numbers-only error.
            if (!string.IsNullOrEmpty(((TextBox)e.Source).Text))
            {
                short val;
                if (short.TryParse(((TextBox)e.Source).Text, out val))
                {
                    if (val > 0)
                    {
                        short qt = short.Parse(((TextBox)e.Source).Text);
                        if ((qt % 25) == 0)
                        {
                            // The update runs only when the value differs from the one captured on
                            // focus. The TextBox Tag is the command parameter.
                            if (unid.QT_CRITICA != qt)
                                ViewModel.AtualizarCmd.Execute(((TextBox)e.Source).Tag);
                        }
                        else
                        {
                            ((TextBox)e.Source).Text = unid.QT_CRITICA.ToString();
                            MessageEventArgs eve = new MessageEventArgs("Quantidade inválida! O número deve ser múltiplo de 25!", Controls.Enums.TipoBotao.Ok, Controls.Enums.TipoInformacao.Erro);
                            ViewModel.PublicarMessagem(eve);
                        }
                    }
                    else
                    {
                        MessageEventArgs eve = new MessageEventArgs("Quantidade inválida!", Controls.Enums.TipoBotao.Ok, Controls.Enums.TipoInformacao.Erro);
                        ViewModel.PublicarMessagem(eve);
                    }
                }
                else
                {
                    MessageEventArgs eve = new MessageEventArgs("Digite apenas números!", Controls.Enums.TipoBotao.Ok, Controls.Enums.TipoInformacao.Erro);
                    ViewModel.PublicarMessagem(eve);
                }
            }
        }

        private void TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // A fresh object on each focus keeps one field's value from carrying over to the next.
            // If the text does not parse, QT_CRITICA keeps the new object's default.
            unid = new TB_UNIDADE_ESTOQUE();
            short prev;
            if (short.TryParse(((TextBox)e.Source).Text, out prev))
                unid.QT_CRITICA = prev;
        }

        private void dgGridPage_DataPageEventHandler(object sender, WelvoZo.Corporativo.Controls.Events.CLDataPageEventArgs args)
        {
            // The current page is set before the search runs, and the page number is also passed
            // to the command as a string.
            ViewModel.PgControl.PaginaAtual = args.NuPagina;
            ViewModel.PesquisarCmd.Execute(args.NuPagina.ToString());

        }

        private void btnLimpar_Click(object sender, RoutedEventArgs e)
        {
            // Grid paging is reset to zero records, the sliders go back to 0 and 25, and the
            // selection is replaced by a new empty collection rather than cleared.
            dgGridPage.PgControl = new Util.Paginacao.PaginacaoControl { PaginaAtual = 0, TotalRegistros = 0 };
            UCunidadeSelecionada.Empresa = null;
            this.lvUnidades.ItemsSource = null;
            cbxSetor.SelectedIndex = -1;
            rgSliderMin.Value = 0;
            rgSliderMax.Value = 25;
            ViewModel.LimparCmd.Execute(null);
            ViewModel.EstoquesSelecionados = new System.Collections.ObjectModel.ObservableCollection<TB_UNIDADE_ESTOQUE>();
        }

        private void btnDistribuir_Click(object sender, RoutedEventArgs e)
        {
            // The button's Tag, converted to a string, is the command parameter.
            ViewModel.DistrubuirCmd.Execute(((Button)sender).Tag.ToString());
        }

        private void btnPesquisar_Click_1(object sender, RoutedEventArgs e)
        {
            if (ValidaDados())
            {
                busyIndicator1.IsBusy = true;
                ViewModel.QtdeMinima = rgSliderMin.Value;
                ViewModel.QtdeMax = rgSliderMax.Value;
                ViewModel.UnidadeOrigem = UCunidadeSelecionada.Unidade;
                // A new search always starts from the first page, whatever page was showing
                // before.
                ViewModel.PgControl.PaginaAtual = 1;
                ViewModel.PesquisarCmd.Execute(null);
            }
        }

        private bool ValidaDados()
        {
            // The search is rejected only when every filter is empty: no unit, no sector, and both
            // sliders at 0. With the defaults set by btnLimpar_Click (min 0, max 25), the check
            // passes.
            if (UCunidadeSelecionada.Unidade == null && cbxSetor.SelectedItem == null && rgSliderMin.Value == 0 && rgSliderMax.Value == 0)
            {
                Microsoft.Windows.Controls.MessageBox.Show("É necessário escolher ao menos um filtro para pesquisa.", "Pesquisa", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            else if (rgSliderMax.Value < rgSliderMin.Value)
            {
                // Only a maximum below the minimum is rejected; equal values pass.
                Microsoft.Windows.Controls.MessageBox.Show("O valor máximo deve ser maior que o minimo", "Pesquisa", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            return true;
        }


        private void cbxSetor_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cbxSetor.SelectedItem != null)
            {
                // Combo items are KeyValuePair<byte, string>; the byte key is cast to TipoUnidade.
                // A cleared selection sets the view model's value to null.
                ViewModel.TipoUnidade = (TipoUnidade)((KeyValuePair<byte, string>)cbxSetor.SelectedItem).Key;
            }
            else
            {
                ViewModel.TipoUnidade = null;
            }
        }

        private void btnImprimir_Click(object sender, RoutedEventArgs e)
        {
            // Printing needs at least one selected row and a Yes answer to the confirmation.
            if (ViewModel.EstoquesSelecionados.Count() > 0)
            {
                if (Microsoft.Windows.Controls.MessageBox.Show("Deseja realmente imprimir ?", "Documento", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    ViewModel.ImprimeEnvelopesSelecionadosCmd.Execute(null);
                }
            }
        }

        private void btnDistribuirEnvelopes_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.DistribuirEnvelopesMultiplosCmd.Execute(null);
        }


        private void lvUnidades_LoadedRowHeaderPresenter(object sender, C1.WPF.DataGrid.DataGridRowEventArgs e)
        {
            // Runs each time a row header loads. The checkbox Tag holds the row's unit code, and
            // its checked state is restored from EstoquesSelecionados, so the selection shows
            // again when rows are reloaded or paged.
            var task = e.Row.DataItem as TB_UNIDADE_ESTOQUE;

            var headerPresenter = e.Row.HeaderPresenter;

            StackPanel sp = new StackPanel();
            sp.Orientation = System.Windows.Controls.Orientation.Horizontal;

            CheckBox cb = new CheckBox();
            cb.Tag = task.CO_UNIDADE;
            cb.VerticalAlignment = VerticalAlignment.Center;


            sp.Children.Add(cb);

            // The handlers are attached before IsChecked is set. Restoring a checked state
            // therefore raises Checked and runs the insert command for a unit already in the list.
            cb.Checked += new RoutedEventHandler(chkSelecioneItem_Checked);
            cb.Unchecked += new RoutedEventHandler(chkSelecioneItem_Unchecked);

            if (ViewModel.EstoquesSelecionados.Where(n => n.CO_UNIDADE == task.CO_UNIDADE).FirstOrDefault() != null)
            {
                cb.IsChecked = true;
            }
            else
            {
                cb.IsChecked = false;
            }
            headerPresenter.Content = sp;


        }

        void chkSelecioneItem_Checked(object sender, RoutedEventArgs e)
        {
            // The unit code is parsed back from the checkbox Tag and passed to the insert command.
            long unidade = long.Parse(((CheckBox)sender).Tag.ToString());
            ViewModel.InsereListaImpressaoCmd.Execute(unidade);
        }
        void chkSelecioneItem_Unchecked(object sender, RoutedEventArgs e)
        {

            // Only the first matching entry is removed, and only if one exists; unchecking a unit
            // that is not in the list does nothing.
            if (ViewModel.EstoquesSelecionados.Any(c => c.CO_UNIDADE == long.Parse(((CheckBox)sender).Tag.ToString())))
            {
                ViewModel.EstoquesSelecionados.Remove(ViewModel.EstoquesSelecionados.Where(c => c.CO_UNIDADE == long.Parse(((CheckBox)sender).Tag.ToString())).First());
            }
        }

    }
}
