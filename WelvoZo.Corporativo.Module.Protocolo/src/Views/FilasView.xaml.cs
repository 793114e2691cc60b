/*
 * Code-behind for a paged queue listing with search, clear, situation and location filters, and
 * label printing. The constructor gives the view model a BackgroundWorker, hands it a command that
 * refreshes the pager, and subscribes to search completion. A search turns on the busy indicator
 * and runs PesquisarCmd. Completion turns the indicator off and pushes PgControl to the grid. Page
 * changes rerun the search with the new page number. Printing takes two steps: the row button
 * stores the queue id and opens a quantity dialog, and the dialog button prints labels named
 * "FL{id}-{check digit}".
 */
using WelvoZo.Corporativo.Controls.Events;
using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Util;
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows.Controls;
using System.Windows.Input;

namespace WelvoZo.Corporativo.Module.Protocolo.Views
{
    [PartCreationPolicy(CreationPolicy.NonShared)]    
    public partial class FilasView : CLViewBase<FilasViewModel>
    {
        #region Fields

        /// <summary>
        /// The same command is given to ViewModel.AtualizarPaginacaoCmd, which lets the view model
        /// ask the view to copy PgControl into the grid.
        /// </summary>
        public ICommand _atualizarPaginacaoCmd;
        private Int64 _coSeqFila;        

        #endregion Fields

        #region Properties

        /// <summary>
        /// btnImprimir_Click sets this value and btnGerarEtiqueta_Click reads it, which carries the
        /// selected queue across the quantity dialog.
        /// </summary>
        public Int64 CoSeqFila
        {
            get { return _coSeqFila; }
            set { _coSeqFila = value; }
        }

        #endregion Properties

        #region Constructors

        public FilasView()
        {
            InitializeComponent();
            InicializarThread();
            // Location stays disabled until the situation "Aberta" is selected.
            cboLocalizacao.IsEnabled = false;
            lblLocalizacao.IsEnabled = false;
            _atualizarPaginacaoCmd = new Microsoft.Practices.Prism.Commands.DelegateCommand<object>(AtualizarPaginacao);
            ViewModel.AtualizarPaginacaoCmd = _atualizarPaginacaoCmd;
            // The handler runs after every search, including page changes, and clears the busy
            // indicator.
            ViewModel.PesquisarCmd.WorkedCompleted += new RunWorkerCompletedEventHandler(PesquisarCmd_WorkedCompleted);
        }

        #endregion Constructors

        #region Methods

        private void PesquisarCmd_WorkedCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            busyIndicator1.IsBusy = false;
            dgPaginacao.PgControl = ViewModel.PgControl;
        }

        private void InicializarThread() {
            ViewModel.Thread = new BackgroundWorker();
        }

        public void AtualizarPaginacao(object obj)
        {
            dgPaginacao.PgControl = ViewModel.PgControl;
        }

        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A null selection, such as the one set by btnLimpar, leaves the location controls as
            // they are.
            if (cboSituacao.SelectedValue != null) {
                if (cboSituacao.SelectedValue.ToString() != "Aberta") {
                    cboLocalizacao.IsEnabled = false;
                    lblLocalizacao.IsEnabled = false;
                    cboLocalizacao.SelectedValue = "";
                } else {
                    cboLocalizacao.IsEnabled = true;
                    lblLocalizacao.IsEnabled = true;
                }
            }
        }

        private void dgPaginacao_DataPageEventHandler(object sender, CLDataPageEventArgs args)
        {
            // The page is set on PgControl before the search runs, and the same number is also
            // passed to the command as a string.
            ViewModel.PgControl.PaginaAtual = args.NuPagina;
            ViewModel.PesquisarCmd.Execute(args.NuPagina.ToString());
        }

        private void btnLimpar_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            cboSituacao.SelectedIndex = -1;
            cboLocalizacao.SelectedIndex = -1;
            txtData.Text = string.Empty;
            ViewModel.LimparCmd.Execute(null);
            // Zeroing the total and reassigning PgControl makes the pager show an empty result
            // without running a search.
            ViewModel.PgControl.TotalRegistros = 0;
            dgPaginacao.PgControl = ViewModel.PgControl;            
        }

        private void btnGerarEtiqueta_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            int qtde = 0;

            // If parsing fails, a message is shown and nothing prints. Any parsed integer,
            // including zero or a negative number, is passed to the printer unchanged. In every
            // case the field is cleared and the dialog closes.
            if (int.TryParse(txtQtde.Text, out qtde)) {

                int digito = DigitoVerificador.CapturarDigito((int)CoSeqFila);
                // For example, CoSeqFila 123 with check digit d produces the label "FL123-d".
                Impressao.ImprimirEtiquetaFila(string.Format("FL{0}-{1}", CoSeqFila, digito), qtde);

            } else {
                Microsoft.Windows.Controls.MessageBox.Show("Informe a quatidade a ser impressa.", "Protocolo", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
            }
            
            txtQtde.Text = string.Empty;
            childQuantidade.Close();
        }

        private void btnImprimir_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The button's Tag must hold the numeric queue id, because Int64.Parse throws on
            // anything else.
            CoSeqFila = Int64.Parse(((Button)sender).Tag.ToString());
            childQuantidade.Show();
        }

        private void btnPesquisar_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            busyIndicator1.IsBusy = true;
            // A new search starts on the first page.
            ViewModel.PgControl.PaginaAtual = 1;
            ViewModel.PesquisarCmd.Execute(null);
        }

        #endregion Methods

    }

}
