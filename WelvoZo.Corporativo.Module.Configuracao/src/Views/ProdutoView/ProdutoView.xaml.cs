/*
 * Code-behind for a WPF product search view that turns control events into view model properties
 * and command calls. The pager dgPage and the view model share the PgControl paging state. A
 * search can start from the search button, which resets to page one, or from a page request in the
 * pager. Each request runs ViewModel.PesquisarCmd. When the search completes, the handler re-reads
 * PgControl and enables the pager only if there are pages. Unit and company filters come from the
 * selector control, either through its events or when a search starts.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using WelvoZo.Corporativo.Controls;
using WelvoZo.Corporativo.Controls.Events;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.POCO;
using Microsoft.Windows.Controls;

namespace WelvoZo.Corporativo.Module.Configuracao.Views.ProdutoView
{
    using System.ComponentModel.Composition;

    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class ProdutoView : CLViewBase<ProdutoViewModel>
    {

        private System.Windows.Controls.ContextMenu _contextMenu = new System.Windows.Controls.ContextMenu();

        public ProdutoView()
        {
            InitializeComponent();
            // Binds the pager to the view model's paging state before any search runs.
            this.dgPage.PgControl = ViewModel.PgControl;
            // The pager can only be refreshed once the search worker reports completion, so this
            // handler is attached here.
            ViewModel.PesquisarCmd.WorkedCompleted += new RunWorkerCompletedEventHandler(PesquisarCmd_WorkedCompleted);
            this.Loaded += new RoutedEventHandler(ProdutoView_Loaded);
        }
        void ProdutoView_Loaded(object sender, RoutedEventArgs e)
        {

        }

        void PesquisarCmd_WorkedCompleted( object sender, RunWorkerCompletedEventArgs e )
        {
            // PgControl is read again in case the search replaced the view model's paging object.
            dgPage.PgControl = ViewModel.PgControl;
            // The pager is enabled only while the last search returned at least one page.
            if (dgPage.PgControl.TotalPaginas > 0)
            {
                dgPage.IsEnabled = true;
            }
            else
            {
                dgPage.IsEnabled = false;
            }
        }

        // Eventos de controle

        private void selUnity_UnidadeSelecionadaEvent(object sender, UnidadeEventArgs args)
        {
            // Unlike the other selector handler, this one stores the event's unit object itself
            // rather than copying its ids.
            ViewModel.Unidade = args.Unidade;
        }

        private void menuItem_Click(object sender, RoutedEventArgs e)
        {
            // Editing happens only when the selected row is a TB_PRODUTO; an empty selection is
            // ignored.
            var item = lstProdutos.SelectedItem as TB_PRODUTO;
            if (item != null)
                ViewModel.EditarCmd.Execute(item.CO_SEQ_PRODUTO);
        }

        private void btnVincular_Click(object sender, RoutedEventArgs e)
        {

        }

        private void btnDesvincular_Click(object sender, RoutedEventArgs e)
        {

        }


        private void btnLimpar_Click(object sender, RoutedEventArgs e)
        {
            cboTipoDoc.SelectedIndex = -1;
            this.rbtNaoAtivo.IsChecked = false;
            this.rbtAtivo.IsChecked = false;
            unidadeSelecionada.Empresa = null; //Limpa a empresa e assim ira limpar o resto dos combos
            ViewModel.LimparCmd.Execute("");
        }

        private void dgPage_DataPageEventHandler(object sender, CLDataPageEventArgs args)
        {
            // The pager's chosen page number reaches the search command as text.
            ViewModel.PesquisarCmd.Execute(args.NuPagina.ToString());
        }

        private void unidadeSelecionada_UnidadeSelecionadaEvent( object sender, UnidadeEventArgs args )
        {
            // Fresh objects replace the previous filters on every selection, so a null unit or one
            // with id 0 leaves empty filters instead of stale ones.
            ViewModel.Unidade = new TB_UNIDADE();
            ViewModel.Empresa = new TB_EMPRESA();

            if (args.Unidade != null && args.Unidade.CO_SEQ_UNIDADE > 0)
            {
                ViewModel.Unidade.CO_SEQ_UNIDADE = args.Unidade.CO_SEQ_UNIDADE;
                ViewModel.Empresa.CO_SEQ_EMPRESA = args.Unidade.CO_EMPRESA;
            }
        }

        private void btnEditar_Click(object sender, RoutedEventArgs e)
        {
            var btn = (System.Windows.Controls.Button)sender;
            // The button's Tag must hold the product id in short range. For example, "40000"
            // throws OverflowException, and a null Tag fails on ToString.
            var coSeqProduto = short.Parse(btn.Tag.ToString());
            ViewModel.EditarCmd.Execute(coSeqProduto);
        }

        private void rbtNaoAtivo_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.Ativo = false;
        }

        private void rbtAtivo_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.Ativo = true;
        }

        private void btnPesquisar_Click(object sender, RoutedEventArgs e)
        {
            if (ValidaCampos())
            {
                // Without a chosen company, the view model keeps the filters set by the selector
                // events.
                if (unidadeSelecionada.Empresa != null)
                {
                    ViewModel.Empresa = unidadeSelecionada.Empresa;
                    ViewModel.Unidade = unidadeSelecionada.Unidade;
                }
                // A new search starts on the first page.
                ViewModel.PgControl.PaginaAtual = 1;
                ViewModel.PesquisarCmd.Execute(null);
            }
        }

        private bool ValidaCampos()
        {
            // A company without a unit is rejected, while no company at all passes.
            if (unidadeSelecionada.Empresa != null && unidadeSelecionada.Unidade == null)
            {
                Microsoft.Windows.Controls.MessageBox.Show("Verifique a unidade!", "Configuração", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }
            return true;
        }
    }
}
