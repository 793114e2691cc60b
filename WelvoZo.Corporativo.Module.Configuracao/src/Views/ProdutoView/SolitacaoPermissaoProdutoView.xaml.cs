/*
 * Turns the filter bar, pager and row buttons of the permission-request screen into view-model
 * state and commands. Searches and page changes turn on the busy indicator and run
 * PreencheGridCmd, and its WorkedCompleted handler clears the indicator and gives the pager the
 * view model's PgControl. Dates are checked and copied into the view model only when Pesquisar is
 * clicked, while the radio buttons set Atendido at once. Accepting runs a command directly, but
 * rejecting first asks for confirmation and then opens the justification window, whose Salvar
 * button runs the reject command.
 */
using WelvoZo.Corporativo.Infrastructure.Base;
using System.ComponentModel.Composition;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Reflection;
using System.Resources;

using Microsoft.Windows.Controls;
using WelvoZo.Corporativo.Controls.Events;
namespace WelvoZo.Corporativo.Module.Configuracao.Views.ProdutoView
{   
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class SolitacaoPermissaoProdutoView : CLViewBase<SolitacaoPermissaoProdutoViewModel>
    {
        public SolitacaoPermissaoProdutoView()
        {
            InitializeComponent();
            // The busy indicator turned on before each PreencheGridCmd run is turned off only in
            // this handler, so the subscription must exist before any search or page change.
            this.ViewModel.PreencheGridCmd.WorkedCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(PreencheGridCmd_WorkedCompleted);
        }


        void PreencheGridCmd_WorkedCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            dbPage.PgControl = this.ViewModel.PgControl;
            busyIndicator1.IsBusy = false;
        }                 

        private void btnLimpar_Click(object sender, RoutedEventArgs e)
        {
            this.cbDataFinal.Text = string.Empty;
            this.cbDataInicial.Text = string.Empty;
            this.rbNao.IsChecked = false;
            this.rbSim.IsChecked = false;
            this.rbTodos.IsChecked = true;
            this.ViewModel.LimparCmd.Execute(null);
        }
        
         private void dbPage_DataPageEventHandler(object sender, CLDataPageEventArgs args)
         {
             busyIndicator1.IsBusy = true;
             // The page number is stored first so the command loads the requested page.
             this.ViewModel.PgControl.PaginaAtual = args.NuPagina;
             this.ViewModel.PreencheGridCmd.Execute(null);
         }
        
        private void rbSim_Checked(object sender, RoutedEventArgs e)
        {
            this.ViewModel.Atendido = true;
        }

        private void rbNao_Checked(object sender, RoutedEventArgs e)
        {
            this.ViewModel.Atendido = false;

        }

        private void rbTodos_Checked(object sender, RoutedEventArgs e)
        {
            this.ViewModel.Atendido = null;
        }
        
         private void btnPesquisar_Click(object sender, RoutedEventArgs e)
         {
             if (ValidaCampos())
             {
                 busyIndicator1.IsBusy = true;
                 // A new search starts on the first page.
                 this.ViewModel.PgControl.PaginaAtual = 1;
                 this.ViewModel.PreencheGridCmd.Execute("");
             }
         }
        
        private bool ValidaCampos() 
        {
            // The order check runs only when both dates are filled, so a single date passes. For
            // example, a final date of 01/03 against an initial date of 05/03 shows the message
            // and cancels the search.
            if (!string.IsNullOrEmpty(this.cbDataFinal.Text) && !string.IsNullOrEmpty(this.cbDataInicial.Text) &&
                DateTime.Parse(this.cbDataFinal.Text) < DateTime.Parse(this.cbDataInicial.Text)) 
            {
                Microsoft.Windows.Controls.MessageBox.Show(@"A data final deve ser maior que a data inicial.", "Permissão de Produtos",
                                MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }
            // An empty field clears the matching view-model date instead of leaving a value from
            // an earlier search.
            if (!string.IsNullOrEmpty(this.cbDataInicial.Text))
            {
                this.ViewModel.DataInicial = Convert.ToDateTime(this.cbDataInicial.Text);
            }
            else
            {
                this.ViewModel.DataInicial = null;
            }
            if (!string.IsNullOrEmpty(this.cbDataFinal.Text))
            {
                this.ViewModel.DataFinal = Convert.ToDateTime(this.cbDataFinal.Text);
            }
            else
            {
                this.ViewModel.DataFinal = null;
            }
            return true;
             
                }

        private void btnAceitarReitarSolicitacao_Click(object sender, RoutedEventArgs e)
        {
            // The button's Tag is bound to its row's CO_SEQ_PERMISSAO, which the details command
            // parses.
            this.ViewModel.PreencheDetalhesCmd.Execute(((System.Windows.Controls.Button)sender).Tag.ToString());
            extDetalhe.Show();
        }

        private void btnRejeitarSolicitacao_Click(object sender, RoutedEventArgs e)
        {
            if (Microsoft.Windows.Controls.MessageBox.Show("Tem certeza que deseja rejeitar a solicitação?", "Solicitação de permissão de produto", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                // The reject command does not run here. It runs only from the justification
                // window's Salvar button, so No leaves the request unchanged.
                extDivergencia.Show();
            }
        }

        private void btnSalvarJustificativaRejeicao_Click(object sender, RoutedEventArgs e)
        {
            this.ViewModel.ReijeitaSolicitacaoProdutoCmd.Execute(null);
        }

        private void btnAceitarSolicitacao_Click(object sender, RoutedEventArgs e)
        {
            this.ViewModel.AceitaSolicitacaoProdutoCmd.Execute(null);
        }
    }
}
