using System;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Core.Security.POCO;
using WelvoZo.Corporativo.Controls.Events;
using MessageBox = Microsoft.Windows.Controls.MessageBox;

namespace WelvoZo.Corporativo.Module.Security.Views.Erro
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class VisualizarErroView : CLViewBase<VisualizarErroViewModel>
    {
        public VisualizarErroView()
        {
            InitializeComponent();
        }

        private void cboSistema_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ViewModel.Sistema = (TB_SISTEMA)cboSistema.SelectedItem;
        }

        /// <summary> 
        /// Chama o método de pesquisa do ViewModel.
        /// </summary>
        private void btnPesquisar_Click(object sender, RoutedEventArgs e)
        {
            // ValidaCampos compares the pickers' dates, since a search without the period leaves
            // the ViewModel's dates null while the pickers still show theirs.
            if (ValidaCampos())
            {
                if (this.ckbPeriodo.IsChecked == false)
                {
                    this.ViewModel.DataInicial = null;
                    this.ViewModel.DataFinal = null;
                }
                else
                {
                    // A picker left empty, for example after Limpar clears the pickers, passes null
                    // for its date, as an unticked period does for both.
                    this.ViewModel.DataInicial = cbDataInicial.Value;
                    this.ViewModel.DataFinal = cbDataFinal.Value;
                }
                // A new search starts on the first page.
                this.ViewModel.PgControl.PaginaAtual = 1;
                this.ViewModel.PesquisarCmd.Execute(null);
                // The pager receives the PaginacaoControl only after the search, because
                // TotalRegistros is filled in by the search.
                dgGridPage.PgControl = ViewModel.PgControl;
            }
        }

        private void btnLimpar_Click(object sender, RoutedEventArgs e)
        {
            LimparCampos();
        }

        /// <summary>
        /// Limpa o sistema e as datas da tela.
        /// </summary>
        private void LimparCampos()
        {
            // SelectedIndex -1 raises SelectionChanged, which sets ViewModel.Sistema to null.
            cboSistema.SelectedIndex = -1;
            cbDataInicial.Text = "";
            cbDataFinal.Text = "";
        }

        /// <summary>
        /// Método para paginação que cálcula o skip e take
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void dgGridPage_DataPageEventHandler(object sender, CLDataPageEventArgs args)
        {
            // IsBusy is set and reset on the UI thread around a synchronous search, so the
            // indicator may never be painted.
            busyIndicator1.IsBusy = true;
            ViewModel.PgControl.PaginaAtual = args.NuPagina;
            ViewModel.PesquisarCmd.Execute(null);
            busyIndicator1.IsBusy = false;
        }

        /// <summary>
        /// Chama o método de selecionar do ViewModel.
        /// </summary>
        private void btnEditar_Click(object sender, RoutedEventArgs e)
        {
            // Tag holds the row's CO_SEQ_EXCECAO bound in the grid; its text is passed on and
            // parsed back to a decimal in Selecionar.
            string cod = ((Button)sender).Tag.ToString();
            ViewModel.SelecionarCmd.Execute(cod);
            chlDetalheExcecao.Show();
        }
        /// <summary>
        /// Habilita o datepicker ao clickar no checkbox.
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            cbDataInicial.IsEnabled =true;
            cbDataFinal.IsEnabled =true;
        }
        /// <summary>
        /// Desabilita o datepicker ao clickar no checkbox.
        /// </summary>
        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            cbDataInicial.IsEnabled = false;
            cbDataFinal.IsEnabled = false;
        }

        /// <summary>
        /// Valida os campos para a pesquisa
        /// </summary>
        public bool ValidaCampos()
        {
            string strMensagem = string.Empty;
            string strCoExcecao = this.txtID.Text;
            long coExcecao = 0;
            bool valido = true;

            // A non-numeric ID still stores the out value, which is 0 after a failed TryParse, so
            // the system check below also fails unless a system is chosen.
            if (strCoExcecao.Length > 0)
            {
                if (!long.TryParse(strCoExcecao, out coExcecao))
                {
                    strMensagem += "Número do ID da exceção inválido. Só é permitido números.\n";
                    valido = false;
                }
                ViewModel.CoExcecao = coExcecao;
            }
            else
            {
                ViewModel.CoExcecao = 0;
            }

            // At least one filter is required: an ID other than 0 or a selected system.
            if (this.ViewModel.Sistema == null && ViewModel.CoExcecao == 0)
            {
                strMensagem += "Informe o ID da exceção ou o Sistema.\n";
                valido = false;
            }

            // A lifted comparison on DateTime? is false when either date is null, so nulls never
            // produce this message.
            if (this.cbDataInicial.Value > this.cbDataFinal.Value)
            {
                if (ckbPeriodo.IsChecked == true)
                {
                    strMensagem += "A data inicial deve ser menor do que a data final.\n";
                    valido = false;
                }

            }


            if (!string.IsNullOrEmpty(strMensagem))
            {
                MessageBox.Show(strMensagem, "Alerta", MessageBoxButton.OK, MessageBoxImage.Warning);
            }

            return valido;
        }
    }
}
