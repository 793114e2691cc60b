/*
 * Code-behind for the malote request search screen. It turns button clicks into view-model
 * commands, passing each row's request id from the button Tag, and runs the busy indicator and
 * pager around each search. A search starts from btnPesquisar_Click or a pager page change: the
 * view sets busyIndicator1 busy and runs PesquisarCmd, and PesquisarCmd_WorkedCompleted clears the
 * busy state, hands the paging state to the pager and shows any error. Rejection takes two steps.
 * The row button stores the id on the view model and opens a modal, and the modal's confirm or
 * cancel button then completes or discards it.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using WelvoZo.Corporativo.Controls.Views;
using WelvoZo.Corporativo.Controls.Events;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using Microsoft.Windows.Controls;
using MessageBox = System.Windows.MessageBox;

namespace WelvoZo.Corporativo.Module.Malotes.Views.ConsultarSolicitacaoView
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class ConsultarSolicitacaoView : CLViewBase<ConsultarSolicitacaoViewModel>
    {
        public ConsultarSolicitacaoView()
        {
            InitializeComponent();
            // Every search, whichever control starts it, ends in this handler, which is the only
            // place busyIndicator1 is switched back off.
            ViewModel.PesquisarCmd.WorkedCompleted += PesquisarCmd_WorkedCompleted;

            // Only administrators get the fourth grid column (index 3) made visible; for other
            // users it keeps the visibility set in the markup.
            if(UsuarioWPF.IsAdministrador())
                _flex.Columns[3].Visibility=Visibility.Visible;
        }

        private void PesquisarCmd_WorkedCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            busyIndicator1.IsBusy = false;

           
            // The pager gets the view model's PaginacaoControl after each search, once the search
            // has set TotalRegistros on it; PgControl itself raises no property change.
            dgGridPage.PgControl = ViewModel.PgControl;

            // The error is shown after the busy state is cleared, so the screen is not left
            // blocked behind the message.
            if (e.Error != null)
            {
                MessageBox.Show("Erro ao realizar operação. Erro = " + e.Error.Message, "Malote", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void DataGridPage_DataPageEventHandler(object sender, CLDataPageEventArgs args)
        {
            busyIndicator1.IsBusy = true;
            ViewModel.PesquisarCmd.Execute(args.NuPagina.ToString());
        }

        void btnPesquisar_Click(object sender, RoutedEventArgs e)
        {
            if (ValidaData())
            {
                busyIndicator1.IsBusy = true;
                // A new search from the button goes back to page 1. The selected unit is copied
                // from the unit control just before running, so the filter uses the current
                // selection.
                ViewModel.PgControl.PaginaAtual = 1;
                ViewModel.UnidadeDestino = unidadeDestino.Unidade;
                ViewModel.PesquisarCmd.Execute(null);
            }
        }

        private bool ValidaData()
        {
            // With nullable dates, the comparison is false when either value is empty, so a
            // missing date passes validation.
            if (cbDataFinal.Value < cbDataInicial.Value)
            {
                Microsoft.Windows.Controls.MessageBox.Show("A data final deve ser maior que a data inicial!", "Consulta Solicitação", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            return true;
        }

        void btnLimpar_Click(object sender, RoutedEventArgs e)
        {
           rbSim.IsChecked = false;
           rbTodos.IsChecked = false;
           rbNao.IsChecked = false;
           unidadeDestino.Empresa=null;
            ViewModel.LimparCmd.Execute(string.Empty);
        }

        private void btnAtenderSolicitacao_Click(object sender, RoutedEventArgs e)
        {
			// The Tag must hold the request id as text, because the view model parses it with
			// int.Parse and matches it against CO_SEQ_SOLICMALOTE.
			string idSolicitacao = ((Button)sender).Tag.ToString();
			
			ViewModel.EditarCmd.Execute(idSolicitacao);
        }

        private void btnRejeitarSolicitacao_Click(object sender, RoutedEventArgs e)
        {
            var btn = sender as Button;
            // The id is kept on the view model because the modal's confirm button runs later and
            // has no row to read it from.
            ViewModel.IdSolicitacao = btn != null ? btn.Tag.ToString() : "";

            ExtModalRejiecaoSolicitacao.Show();
           
        }

        private void btnConsultasEnvelopes_OnClick(object sender, RoutedEventArgs e)
        {
            string idSolicitacao = ((Button)sender).Tag.ToString();

            ViewModel.RedirecionarConsultaEnvelopesCmd.Execute(idSolicitacao);
        }

        private void btnRegularizarSolicitacao_OnClick(object sender, RoutedEventArgs e)
        {
            string idSolicitacao = ((Button)sender).Tag.ToString();

            ViewModel.RegularizarSolicitacaoCmd.Execute(idSolicitacao);
        }

        private void BtnConfirmarRejeicao_OnClick(object sender, RoutedEventArgs e)
        {
            // While the motive is empty or whitespace, the rejection is refused and the modal
            // stays open so the user can fill it in.
            if (string.IsNullOrWhiteSpace(ViewModel.MotivoRejeicao))
            {
                MessageBox.Show("Informe um motivo para a rejeição");
                return;
            }

            ViewModel.RejeitarSolicitacaoCmd.Execute(ViewModel.IdSolicitacao);

            ExtModalRejiecaoSolicitacao.Close();
        }

        private void BtnCancelarRejeicao_OnClick(object sender, RoutedEventArgs e)
        {
            ExtModalRejiecaoSolicitacao.Close();
            // Only the id is cleared here; MotivoRejeicao keeps any text typed before cancelling.
            ViewModel.IdSolicitacao = null;
        }
    }
}
