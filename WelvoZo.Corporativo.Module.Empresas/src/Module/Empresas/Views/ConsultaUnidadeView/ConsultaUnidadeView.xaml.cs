/*
 * Code-behind for a unit search screen that hands its search, paging, clear, edit and export
 * actions to view-model commands and drives a busy indicator around each search. Both search paths
 * set the page number on the view model's PgControl, mark the view busy, then run PesquisarCmd.
 * The completion handler wired in the constructor clears the busy flag, passes the paging state to
 * the grid pager and reports any error. Clearing resets both the form controls and the matching
 * view-model fields.
 */
#region Using Directives

using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using C1.WPF.DataGrid;
using WelvoZo.Corporativo.Controls;
using WelvoZo.Corporativo.Controls.Events;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.POCO;

#endregion

namespace WelvoZo.Corporativo.Module.Empresas.Views.ConsultaUnidadeView
{
    [System.ComponentModel.Composition.PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    public partial class ConsultaUnidadeView : CLViewBase<ConsultaUnidadeViewModel>
    {
        public ConsultaUnidadeView()
        {
            this.InitializeComponent();
            // Subscribed after InitializeComponent, so busyIndicator1 and dgGridPage exist when
            // any search completes, whether it succeeded or failed.
            this.ViewModel.PesquisarCmd.WorkedCompleted += PesquisarCmd_WorkedCompleted;
        }

        void PesquisarCmd_WorkedCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.busyIndicator1.IsBusy = false;
            // Re-assigned after every completed search so the pager reads the paging state the
            // search left on the view model.
            this.dgGridPage.PgControl = this.ViewModel.PgControl;

            if (e.Error != null)
            {
                MessageBox.Show("Erro ao consultar unidade. Erro = " + e.Error.Message, "Corporativo", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private readonly System.Windows.Controls.ContextMenu _contextMenu = new System.Windows.Controls.ContextMenu();

        private void menuItem_Click(object sender, RoutedEventArgs e)
        {
            if (this.lstUnidade.SelectedItem != null)
            {
                // The selected item is cast to TB_UNIDADE, so any other item type throws here;
                // only its CO_SEQ_UNIDADE key goes to the command.
                this.ViewModel.EditarUnidadeCmd.Execute(((TB_UNIDADE)lstUnidade.SelectedItem).CO_SEQ_UNIDADE);
            }
        }

        private void DataGridPage_DataPageEventHandler(object sender, CLDataPageEventArgs args)
        {
            this.busyIndicator1.IsBusy = true;
            // The page the pager requests, for example 3, becomes PaginaAtual before the search
            // runs, so the command fetches that page.
            this.ViewModel.PgControl.PaginaAtual = args.NuPagina;
            this.ViewModel.PesquisarCmd.Execute(null);
        }

        private void lstUnidade_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (this.lstUnidade.SelectedItem != null)
            {
                TB_UNIDADE unidade = (TB_UNIDADE) this.lstUnidade.SelectedItem;
            }
        }

        private void cboTipoUnidade_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Hides the branch-number field unless the selected type is an agency; clearing the
            // selection leaves visibility unchanged.
            TB_TIPO_UNIDADE tipoUnidade = (TB_TIPO_UNIDADE)this.cboTipoUnidade.SelectedItem;
            if(tipoUnidade != null)
            {
                if(tipoUnidade.CO_SEQ_TIPOUNIDADE == (int)POCO.Enums.TipoUnidade.AGENCIA)
                {
                    this.lblAgencia.Visibility = Visibility.Visible;
                    this.txtNuAgencia.Visibility = Visibility.Visible;
                }
                else
                {
                    if (this.txtNuAgencia != null)
                    {
                        this.lblAgencia.Visibility = Visibility.Hidden;
                        this.txtNuAgencia.Visibility = Visibility.Hidden;
                    }
                }
            }
        }

        private void btnPesquisar_Click(object sender, RoutedEventArgs e)
        {
            this.busyIndicator1.IsBusy = true;
            // A search from the button always restarts at page 1, so a page number from earlier
            // criteria is not reused.
            this.ViewModel.PgControl.PaginaAtual = 1;
            this.ViewModel.PesquisarCmd.Execute(null);
        }

        private void btnLimpar_Click(object sender, RoutedEventArgs e)
        {
            this.ViewModel.Unidade = null; 
            this.txtNuAgencia.Text = string.Empty;
            // Setting cboTipoUnidade to -1 fires SelectionChanged with a null item, which that
            // handler ignores. This is why the agency field's visibility is set explicitly below.
            this.cboEmpresa.SelectedIndex = -1;
            this.cboTipoUnidade.SelectedIndex = -1;
            this.txtNomeUnidade.Text = string.Empty;
            this.ViewModel.TxtNomeUnidade = string.Empty;
            this.ViewModel.NuAgencia = string.Empty;
            this.ViewModel.ListUnidades = new ObservableCollection<TB_UNIDADE>();
            // Collapsed frees the layout space, whereas the type-change handler uses Hidden, which
            // keeps it.
            this.lblAgencia.Visibility = Visibility.Collapsed;
            this.txtNuAgencia.Visibility = Visibility.Collapsed;
        }

        private void btnEditar_Click(object sender, RoutedEventArgs e)
        {
            // The button's Tag is parsed as Int16: Tag "12" gives 12, while non-numeric text or a
            // value above 32767 throws.
            short cd_sq_unidade = Int16.Parse(((System.Windows.Controls.Button)sender).Tag.ToString());
            this.ViewModel.EditarUnidadeCmd.Execute(cd_sq_unidade);
        }

        private void unidade_UnidadeSelecionadaEvent(object sender, UnidadeEventArgs args)
        {
            this.ViewModel.Unidade = args.Unidade;
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            // Unlike btnEditar_Click, this passes the Tag's text to the command without parsing
            // it.
            this.ViewModel.EditarUnidadeCmd.Execute(((System.Windows.Controls.Button)sender).Tag.ToString()); 
        }

        private void btnExportExcel_Click(object sender, RoutedEventArgs e)
        {
            // Export is handled entirely by the view model's command, with no parameter.
            this.ViewModel.ExportXslCmd.Execute(null);
        }
    }
}
