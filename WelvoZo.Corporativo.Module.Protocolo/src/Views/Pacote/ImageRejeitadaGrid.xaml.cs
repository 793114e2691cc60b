/*
 * Code-behind for a paged grid of rejected images. It hands the view model's paging control to the
 * grid and raises the busy indicator before each run of the view model's asynchronous paging
 * command. It clears the indicator and refreshes the grid's paging state when that command reports
 * completion. Page changes, the search button and Atualizar all run the same command with a page
 * number as a string. Row buttons pass their Tag to the view model's view and unreserve commands.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using System.ComponentModel.Composition;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Pacote
{
    [WelvoZo.Corporativo.Infrastructure.ViewExport(RegionName = "ImageRejeitadaGrid")]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class ImageRejeitadaGrid : Base.EditarAgrupadorViewBase<ImageRejeitadaGridViewModel>
    {
        private System.Windows.Input.ICommand _atualizarTelaCMD;

        public ImageRejeitadaGrid()
        {
            InitializeComponent();

            //Passando as propriedades da paginacao para a grid de paginação
            this.dgpGrid.PgControl = this.ViewModel.PgControl;

            // The completion handler is what clears the busy indicator, so without this
            // subscription the indicator set by each paging run would stay on.
            this.ViewModel.PaginarCMD.WorkedCompleted += new RunWorkerCompletedEventHandler(PaginarCMD_WorkedCompleted);
        }


        public void Atualizar()
        {
            // Invoke runs the delegate synchronously on the control's UI thread, so Atualizar can
            // be called from a background thread while the busy flag and command start still
            // happen on the UI thread.
            Dispatcher.Invoke(DispatcherPriority.Normal, new Action(delegate
            {
                this.busyIndicator1.IsBusy = true;
                // Reloads the page the grid is currently showing, taken from the grid's own paging
                // control.
                this.ViewModel.PaginarCMD.Execute(dgpGrid.PgControl.PaginaAtual.ToString());
            }
            ));
        }
        
        #region CommandDelegate
        void PaginarCMD_WorkedCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.busyIndicator1.IsBusy = false;
            // Re-reads the view model's PgControl so the grid shows whatever paging state the
            // finished run left there.
            this.dgpGrid.PgControl = this.ViewModel.PgControl;
        }
        #endregion


        #region  Comandos do componente de paginapão


        private void dgpGrid_DataPageEventHandler(object sender, WelvoZo.Corporativo.Controls.Events.CLDataPageEventArgs args)
        {
            this.busyIndicator1.IsBusy = true;
            // The page number the grid asked for is passed as text; the view model's paging method
            // receives it as its string argument.
            this.ViewModel.PaginarCMD.Execute(args.NuPagina.ToString());
        }
        #endregion

        /// <summary>
        /// Tag holds CO_SEQ_IMAGEM, the id of the rejected image.
        /// </summary>
        private void btnImagem_Click(object sender, RoutedEventArgs e)
        {
            this.ViewModel.VisualizarImgCmd.Execute(((Button)sender).Tag.ToString());
        }

        private void btnPesquisar_Click(object sender, RoutedEventArgs e)
        {
            // Search reuses the page handler with the view model's current page, so it re-runs the
            // query without moving the page and also sets the busy indicator.
            dgpGrid_DataPageEventHandler(sender, new WelvoZo.Corporativo.Controls.Events.CLDataPageEventArgs(ViewModel.PgControl.PaginaAtual));
        }

        private void btnCancelReservar_Click(object sender, RoutedEventArgs e)
        {
            // The reservation is cancelled only when the user answers Yes; any other answer leaves
            // it untouched.
            if (Microsoft.Windows.Controls.MessageBox.Show("Tem certeza que deseja cancelar a reservar?", "Protocolo", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                // Passes CO_SEQ_IMAGEM, the rejected image whose reservation is cancelled.
                this.ViewModel.DesreservarImgCmd.Execute(((Button)sender).Tag.ToString());
            }
        }
    }
}
