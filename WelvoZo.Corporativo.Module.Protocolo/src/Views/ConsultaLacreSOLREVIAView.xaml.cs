/*
 * WPF code-behind for a tabbed search screen that filters records by a date range and a unit,
 * shows them in a paged grid, and can export them. Button handlers validate the inputs, copy the
 * selected unit into the view model, and then run its commands. When a search finishes, the grid
 * takes the view model's page control. Page changes re-run the search only after a search has
 * returned rows.
 */
using System.Windows;
using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Corporativo.Infrastructure.Base;
using C1.WPF.DataGrid;
using WelvoZo.Corporativo.Controls.Events;
using WelvoZo.Corporativo.Controls;
using System.ComponentModel.Composition;


namespace WelvoZo.Corporativo.Module.Protocolo.Views
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [ViewExport(RegionName = "ConsultaLacreSOLREVIAViewRegion")]
    public partial class ConsultaLacreSOLREVIAView : CLTabbedViewBase<ConsultaLacreSOLREVIAViewModel>
    {
        public ConsultaLacreSOLREVIAView()
        {
            InitializeComponent();

            // Without this subscription the grid would never receive the page control of a
            // finished search, and the busy flag would not be cleared.
            this.ViewModel.PesquisarCmd.WorkedCompleted += PesquisarCmd_WorkedCompleted;
            this.Loaded += new RoutedEventHandler(ConsultaLacreSOLREVIAView_Loaded);
        }

        void ConsultaLacreSOLREVIAView_Loaded(object sender, RoutedEventArgs e)
        {
            unidadeSOLREVIA.EmpresaReadOnly = true;
            // The company is locked to the view model's value, so the user can only pick the unit.
            unidadeSOLREVIA.Empresa = ViewModel.EmpresaSOLREVIA;
        }

        private void PesquisarCmd_WorkedCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            ViewModel.IsBusy = false;
            // Assigning the page control here lets the grid show the page count of the latest
            // result.
            dgpGrid.PgControl = ViewModel.PgControl;
        }

        private void DataGridPage_DataPageEventHandler(object sender, CLDataPageEventArgs args)
        {
            // When the list is null or empty, a page change does nothing, so paging cannot start a
            // search that was never validated.
            if (ViewModel.ListaLacreSOLREVIA != null && ViewModel.ListaLacreSOLREVIA.Count > 0)
            {
                ViewModel.PesquisarCmd.Execute(null);
            }
        }

        /// <summary>
        /// Rejects the range when both dates are missing, when only one is set, when the end date
        /// is before the start date, or when the span is over 90 days. For example, Jan 1 to Apr 1
        /// in a non-leap year is 90 days and passes, while Jan 1 to Apr 2 fails.
        /// </summary>
        bool ValidaData()
        {
            if (ViewModel.DataInicial == null && ViewModel.DataFinal == null)
            {
                Microsoft.Windows.Controls.MessageBox.Show("As datas devem ser informadas.", "Protocolo",
                    MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            if (ViewModel.DataInicial != null && ViewModel.DataFinal != null)
            {
                if (ViewModel.DataFinal >= ViewModel.DataInicial)
                {
                    if ((ViewModel.DataFinal.Value - ViewModel.DataInicial.Value).TotalDays > 90)
                    {
                        Microsoft.Windows.Controls.MessageBox.Show("Período máximo de consulta são três meses.", "Protocolo",
                            MessageBoxButton.OK, MessageBoxImage.Warning);
                        return false;
                    }
                    return true;
                }
            }

            Microsoft.Windows.Controls.MessageBox.Show("As datas informadas são inválidas.", "Protocolo",
                MessageBoxButton.OK, MessageBoxImage.Warning);
            return false;
        }

        bool ValidaCampos()
        {
            if (!ValidaData()) return false;
            // The unit is copied before the "all" check, so a null unit also reaches the view
            // model when CbTodasSOLREVIA is set.
            ViewModel.UnidadeSOLREVIA = unidadeSOLREVIA.Unidade;

            if (!ViewModel.CbTodasSOLREVIA)
            {
                if (unidadeSOLREVIA.Unidade == null)
                {
                    Microsoft.Windows.Controls.MessageBox.Show("Unidade deve ser informada!", "Protocolo",
                        MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                }
            }

            return true;
        }

        private void btnPesquisar_Click(object sender, RoutedEventArgs e)
        {
            if (ValidaCampos())
            {
                // A new search starts on the first page.
                ViewModel.PgControl.PaginaAtual = 1;
                ViewModel.PesquisarCmd.Execute(null);
            }
        }

        private void btnLimpar_Click(object sender, RoutedEventArgs e)
        {
            // The grid gets a fresh page control, which detaches it from the view model's page
            // control until the next search completes.
            dgpGrid.PgControl = new Util.Paginacao.PaginacaoControl();
            ViewModel.LimparCmd.Execute(null);
            // The flag is set before Limpar runs, so Limpar sees it.
            unidadeSOLREVIA._travarEmpresa = true;
            unidadeSOLREVIA.Limpar();
        }

        private void btnEditar_Click(object sender, RoutedEventArgs e)
        {
            // The button's Tag holds the row's seal number (LACRE), bound in the grid template.
            ViewModel.EditarCmd.Execute(((System.Windows.Controls.Button)sender).Tag.ToString());
        }

        private void btnExportExcel_Click(object sender, RoutedEventArgs e)
        {
            // Export runs the same checks as a search but leaves the current page unchanged.
            if (ValidaCampos())
                ViewModel.ExportXslCmd.Execute(null);
        }

    }
}
