/*
 * Code-behind for the pending-envelope tab. It sends pager clicks to the view model's filter
 * command and copies the paging state back to the grid when that command ends. The accept button
 * first checks that the user's unit is active and, if asked, confirms before passing its Tag to
 * the accept command.
 */
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.Module.Malotes.Base;
using MessageBox = Microsoft.Windows.Controls.MessageBox;

namespace WelvoZo.Corporativo.Module.Malotes.Views.Aceite
{
    /// <summary>
    /// Aba de envelopes pendentes da tela de aceite.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class GridAceiteMalotesView : AceiteViewBase<GridAceiteMalotesViewModel>
    {
        public GridAceiteMalotesView()
        {
            InitializeComponent();
            // The pager is refreshed only after the background filter completes, so it shows the
            // totals of the search just finished.
            ViewModel.FiltrarTramitesMalotes.WorkedCompleted += (sender, e) => dgpGrid.PgControl = ViewModel.PgControl;
        }

        private void dgpGrid_DataPageEventHandler(object sender, WelvoZo.Corporativo.Controls.Events.CLDataPageEventArgs args)
        {
            ViewModel.PgControl.PaginaAtual = args.NuPagina;
            ViewModel.FiltrarTramitesMalotes.Execute(args.NuPagina.ToString());
        }

        private void btnAceitar_Click(object sender, RoutedEventArgs e)
        {
            if (!UsuarioWPF.Unidade.ST_ATIVA)
            {
                MessageBox.Show("A unidade vinculada ao usuário está inativada!", "Malotes",
                    MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            if (ViewModel.CanApresentaMensagem
                && MessageBox.Show("Tem certeza que deseja aceitar o envelope?", "Malotes", MessageBoxButton.YesNo) != MessageBoxResult.Yes)
            {
                return;
            }
            // The Tag carries the envelope's CO_SEQ_TRAMITE, which AceitarMalote parses as a long.
            ViewModel.AceitarMaloteCmd.Execute(((Button)sender).Tag);
        }
    }
}
