/*
 * Code-behind for a paged search screen of rejected images. It seeds the date filter, copies
 * radio-button, combo and text choices into the view model, and runs the view model's search,
 * export, view, reserve, finalize and unreserve commands. Search and export report completion
 * through WorkedCompleted events, which clear the busy indicator; after a search, the handler also
 * hands the view model's paging state to the grid. After a load, a finalize or an unreserve, the
 * handlers re-run the search and try to keep the grid on its current page.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using WelvoZo.Corporativo.Infrastructure.Base;
using System.ComponentModel.Composition;
using System.ComponentModel;
using WelvoZo.Corporativo.Controls.Events;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.ImagensRejeitadas
{
    [PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    public partial class ImagensRejeitadasView : CLViewBase<ImagensRejeitadasViewModel>
    {
        public ImagensRejeitadasView()
        {
            this.InitializeComponent();

            // Each view instance (the part is NonShared) gives its view model a fresh
            // BackgroundWorker.
            this.InicializarThread();
            ViewModel.PesquisarCmd.WorkedCompleted += new RunWorkerCompletedEventHandler(PesquisarCmd_WorkedCompleted);
            ViewModel.ExportarExcelCmd.WorkedCompleted += new RunWorkerCompletedEventHandler(ExportarExcelCmd_WorkedCompleted);
            this.Loaded += new RoutedEventHandler(ImagensRejeitadasView_Loaded);
            // The default range runs from the first day of the month to the last second of today.
            // For example, on 15 March it runs from 1 March 00:00:00 to 15 March 23:59:59.
            ViewModel.DtDe = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            ViewModel.DtAte = DateTime.Now.Date.AddDays(1).AddSeconds(-1);
        }

        void ImagensRejeitadasView_Loaded(object sender, RoutedEventArgs e)
        {
            // The search re-runs only if results are already loaded, so opening the view with an
            // empty list runs no query.
            if (ViewModel.ListCodImageRejeitada != null && ViewModel.ListCodImageRejeitada.Count > 0)
            {
                // The page number is saved before Execute and written back after it returns, so
                // the refresh tries to stay on the page the user was viewing.
                int pagina = dgGridPage.PgControl.PaginaAtual;
                busyIndicator1.IsBusy = true;
                ViewModel.PesquisarCmd.Execute(null);
                dgGridPage.PgControl.PaginaAtual = pagina;
            }
        }

        void PesquisarCmd_WorkedCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The grid takes the view model's paging object, so the pager shows the page and
            // totals of the search that just finished.
            dgGridPage.PgControl = ViewModel.PgControl;
            busyIndicator1.IsBusy = false;
        }

        void ExportarExcelCmd_WorkedCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.busyIndicator1.IsBusy = false;
        }

        /// <summary>
        /// When the user moves between pages, the requested page number goes into the view model's
        /// paging state before the search runs. Nothing happens while there are no results.
        /// </summary>
        private void DataGridPage_DataPageEventHandler(object sender, CLDataPageEventArgs args)
        {
            if (ViewModel.ListCodImageRejeitada != null && ViewModel.ListCodImageRejeitada.Count > 0)
            {
                busyIndicator1.IsBusy = true;
                ViewModel.PgControl.PaginaAtual = args.NuPagina;
                ViewModel.PesquisarCmd.Execute(null);
            }
        }

        //Inicializa Thread
        private void InicializarThread()
        {
            ViewModel.Thread = new System.ComponentModel.BackgroundWorker();
        }

        private void btnPesquisar_Click(object sender, RoutedEventArgs e)
        {
            this.busyIndicator1.IsBusy = true;
            // A new search hides the export option and always starts at page 1.
            ViewModel.ExportarExcelVisibility = System.Windows.Visibility.Hidden;
            ViewModel.PgControl.PaginaAtual = 1;
            ViewModel.PesquisarCmd.Execute(null);
        }

        private void btnExportarExcel_Click(object sender, RoutedEventArgs e)
        {
            this.busyIndicator1.IsBusy = true;
            ViewModel.ExportarExcelCmd.Execute(null);
        }

        private void rdSim_Checked(object sender, RoutedEventArgs e)
        {
            // Revisar has three states: true or false from these radio buttons, and null after
            // Limpar.
            ViewModel.Revisar = true;
        }

        private void rdNao_Checked(object sender, RoutedEventArgs e)
        {
            ViewModel.Revisar = false;
        }

        private void rdSimMetadata_Checked(object sender, RoutedEventArgs e)
        {
            // The metadata text box is editable only when "yes" is chosen. Limpar also makes it
            // editable while neither radio button is checked.
            ViewModel.HasMetas = true;
            txtMetadata.IsReadOnly = false;
        }

        private void rdNaoMetadata_Checked(object sender, RoutedEventArgs e)
        {
            ViewModel.HasMetas = false;
            txtMetadata.IsReadOnly = true;
        }

        private void btnLimpar_Click(object sender, RoutedEventArgs e)
        {
            // This clears every filter in both the controls and the view model and restores the
            // default date range. The old paging object's total is set to zero before the grid
            // gets a new, empty paging object.
            rdNao.IsChecked = false;
            rdSim.IsChecked = false;
            cboProduto.SelectedIndex = -1;
            txtMetadata.IsReadOnly = false;
            rdNaoMetadata.IsChecked = false;
            rdSimMetadata.IsChecked = false;
            ViewModel.Produto = null;
            ViewModel.Revisar = null;
            ViewModel.HasMetas = null;
            ViewModel.Fila = string.Empty;
            ViewModel.Pacote = string.Empty;
            ViewModel.Metadata = string.Empty;
            ViewModel.ListCodImageRejeitada = null;
            ViewModel.TipoRejeicaoSelecionado = null;
            ViewModel.NomeTrabalhoSelecionado = string.Empty;
            ViewModel.ExportarExcelVisibility = System.Windows.Visibility.Hidden;
            ViewModel.DtDe = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            ViewModel.DtAte = DateTime.Now.Date.AddDays(1).AddSeconds(-1);
            dgGridPage.PgControl.TotalRegistros = 0;
            dgGridPage.PgControl = new WelvoZo.Util.Paginacao.PaginacaoControl();
        }

        private void btnImagem_Click(object sender, RoutedEventArgs e)
        {
            // The button's Tag holds the image key, which is passed to the view command as a
            // string.
            ViewModel.VisualizarImgCmd.Execute(((System.Windows.Controls.Button)sender).Tag.ToString());
        }

        private void txtPacote_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // The Enter key searches from page 1. Passing null for sender and e works because
                // btnPesquisar_Click uses neither.
                ViewModel.PgControl.PaginaAtual = 1;
                this.btnPesquisar_Click(null, null);
            }
        }

        private void btnFinalizarImagemRejeitada_Click(object sender, RoutedEventArgs e)
        {
            // Two roles share this handler. The button named btnFinalizarImagemRejeitada checks
            // the row, reserves it and opens the finalize dialog; any other button wired here
            // finalizes the stored image.
            if (((Button)sender).Name == "btnFinalizarImagemRejeitada")
            {
                // CoImagem is kept on the view model so the later finalize path can pass it to
                // FinalizarImgCmd.
                ViewModel.CoImagem = decimal.Parse(((Button)sender).Tag.ToString());

                // Single throws if the loaded list has no row with this key, or more than one.
                var img = ViewModel.ListCodImageRejeitada.Single(imagem => imagem.CO_SEQ_IMAGEM == ViewModel.CoImagem);

                // An image that already has a review date is refused. An image reserved by a
                // different user is also refused. Unassigned images, and images reserved by the
                // current user, go on to be reserved.
                if (img.DT_REVISAO != null)
                {
                    ViewModel.MsgImgRevisada("Esta imagem já está sendo revisada. Por favor escolha outra.");
                    return;
                }
                if (img.CO_USUARIO_REVISOR != null && img.CO_USUARIO_REVISOR != WelvoZo.Corporativo.Infrastructure.Usuario.UsuarioWPF.GetUser().CodUsuario)
                {
                    ViewModel.MsgImgRevisada("Esta imagem já está sendo revisada por outra pessoa. Por favor escolha outra.");
                    return;
                }
                else
                {
                    ViewModel.ReservarImgCmd.Execute(null);
                    extFinalizar.Show();
                }
            }
            else
            {
                // A reason must be chosen first. The reason combo sets StErro, and a null or empty
                // StErro stops the finalize.
                if (ViewModel.StErro == string.Empty || ViewModel.StErro == null)
                {
                    Microsoft.Windows.Controls.MessageBox.Show("É necessário escolher o motivo", "Prover Imagem", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
                else
                {
                    ViewModel.FinalizarImgCmd.Execute(ViewModel.CoImagem);
                    extFinalizar.Close();
                    // After finalizing, the dialog fields and the view model's reason and
                    // complement are cleared so the next dialog opens empty. Then the list is
                    // refreshed at the same page.
                    this.txDivergencia.Text = "";
                    this.cboMotivoErro.SelectedIndex = -1;
                    ViewModel.StErro = "";
                    ViewModel.ComplementoOperador = "";
                    int pagina = dgGridPage.PgControl.PaginaAtual;
                    this.busyIndicator1.IsBusy = true;
                    ViewModel.PesquisarCmd.Execute(null);
                    dgGridPage.PgControl.PaginaAtual = pagina;
                }
            }
        }

        private void cboMotivoErro_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cboMotivoErro.SelectedItem == null)
                return;

            // The reason code stored is the selected ComboBoxItem's Name, not its displayed
            // content.
            ViewModel.StErro = ((ComboBoxItem)cboMotivoErro.SelectedItem).Name;
        }

        private void dtInicio_GotFocus(object sender, RoutedEventArgs e)
        {
            // An empty date picker is filled with today at midnight when it gets focus.
            if (!dtInicio.Value.HasValue)
                dtInicio.Value = DateTime.Now.Date;
        }

        private void dtFim_GotFocus(object sender, RoutedEventArgs e)
        {
            if (!dtFim.Value.HasValue)
                dtFim.Value = DateTime.Now.Date;
        }

        private void btnCancelReservar_Click(object sender, RoutedEventArgs e)
        {
            // The Tag is converted to Int64 and compared with CO_SEQ_IMAGEM. If the matching row
            // has no reviewer, it is already unreserved, so nothing is sent.
            var jaDesreservada = ViewModel.ListCodImageRejeitada.Any(imagem => imagem.CO_SEQ_IMAGEM == Convert.ToInt64(((Button)sender).Tag.ToString()) && imagem.CO_USUARIO_REVISOR == null);

            if (jaDesreservada)
            {
                ViewModel.MsgImgRevisada("Imagem já está desreservada. Por favor escolha outra.");
                return;
            }

            if (Microsoft.Windows.Controls.MessageBox.Show("Tem certeza que deseja cancelar a reserva?", "Protocolo", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                ViewModel.DesreservarImgCmd.Execute(((Button)sender).Tag.ToString());

                // The success flag is read right after Execute returns. It is reset to false after
                // the refresh so a later cancel cannot act on a leftover true value.
                if (ViewModel.SucessImageDesreservada)
                {
                    int pagina = dgGridPage.PgControl.PaginaAtual;
                    this.busyIndicator1.IsBusy = true;
                    ViewModel.PesquisarCmd.Execute(null);
                    dgGridPage.PgControl.PaginaAtual = pagina;
                    ViewModel.SucessImageDesreservada = false;
                }
            }
        }
    }
}
