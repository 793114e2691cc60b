/*
 * Code-behind for the grid of envelopes in the current group. Page requests raise the busy
 * indicator and run the view model's paging command with the requested page number. Each row's
 * button passes its Tag to the view model, either to open that envelope in a new tab or, after a
 * Yes confirmation, to take it off the grid.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.ComponentModel.Composition;
using WelvoZo.Corporativo.POCO;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Pacote
{
    [WelvoZo.Corporativo.Infrastructure.ViewExport(RegionName = "MaloteGrid")]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class MaloteGridView : Base.EditarAgrupadorViewBase<MaloteGridViewModel>
    {
        public MaloteGridView()
        {
            InitializeComponent();

            // The view model exposes PaginarCMD as a public field, and its completion event is
            // hooked here.
            this.ViewModel.PaginarCMD.WorkedCompleted += new RunWorkerCompletedEventHandler(PaginarCMD_WorkedCompleted);
        }



        public void Atualizar()
        {
            Dispatcher.Invoke(DispatcherPriority.Normal, new Action(delegate
            {
            }
            ));
        }

        #region CommandDelegate
        void PaginarCMD_WorkedCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }
        #endregion

        private void dgpGrid_DataPageEventHandler(object sender, WelvoZo.Corporativo.Controls.Events.CLDataPageEventArgs args)
        {
            // Sets the busy indicator before the paging command starts.
            this.busyIndicator1.IsBusy = true;
            this.ViewModel.PaginarCMD.Execute(args.NuPagina.ToString());

        }

        private void btnMalote_Click(object sender, RoutedEventArgs e)
        {
            // The Tag is the envelope's id; the view model parses it as a long and loads that
            // envelope, so a non-numeric tag throws there.
            this.ViewModel.VisualizarMaloteCmd.Execute(((Button)sender).Tag.ToString());
        }

        private void btnRemoverMalote_Click(object sender, RoutedEventArgs e)
        {
            if (Microsoft.Windows.Controls.MessageBox.Show("Tem certeza que deseja remover o envelope?", "Protocolo", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                // Removal affects only the in-memory list held by the view model; no service call
                // is made for it.
                this.ViewModel.RemoverMaloteCmd.Execute(((Button)sender).Tag.ToString());
            }
        }
    }
}
