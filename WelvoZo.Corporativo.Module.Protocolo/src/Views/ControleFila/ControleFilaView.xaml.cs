/*
 * Code-behind for a queue-control screen. It builds the notification commands and hands them to
 * the view model. Buttons for opening, paging and digitizing set a busy indicator and run
 * view-model commands, and one shared completion handler clears the indicator and refreshes the
 * pager. The view model's timer starts when the view loads and stops when it unloads. Envelope
 * numbers are checked for a "01" or "02" prefix before they are added or searched, removals and
 * triage finalization ask for confirmation, and label printing for the triage queue appends a
 * check digit to the queue id.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Microsoft.Windows.Controls;
using WelvoZo.Corporativo.Infrastructure.Base;
using System.Linq;
using WelvoZo.Corporativo.Infrastructure;
using Microsoft.Practices.Prism.Commands;
using WelvoZo.Corporativo.Controls.Events;
using WelvoZo.Corporativo.Infrastructure.Util;
using C1.WPF.DataGrid;
using WelvoZo.Corporativo.ServiceClient;
using WelvoZo.Corporativo.POCO;
using MessageBox = Microsoft.Windows.Controls.MessageBox;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.ControleFila
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class ControleFilaView : CLViewBase<ControleFilaViewModel>
    {
        /// <summary>
        /// The view creates these commands and the constructor hands them to the view model, so the
        /// view model can call back into the view; the fields keep them alive for the view's
        /// lifetime.
        /// </summary>
        readonly ICommand NotificarDigitalCmd;
        readonly ICommand NotificarTriagemCmd;
        readonly ICommand NotificarAdicionarCmd;
        readonly ICommand NotificarFilaStatusCmd;


        public ControleFilaView()
        {
            this.InitializeComponent();

            // The generic commands pass their parameter through, and NotificarTriagem reacts only
            // when that parameter's string form is "0".
            this.NotificarDigitalCmd = new DelegateCommand<object>(NotificarDigitalizacao);
            this.NotificarTriagemCmd = new DelegateCommand<object>(NotificarTriagem);

            NotificarAdicionarCmd = new DelegateCommand(NotificarAdicionar);
            this.NotificarFilaStatusCmd = new DelegateCommand(this.NotificarStatus);

            //Implementa os eventos de notificação de controle da listagem e comandos
            this.ViewModel.NotificarDigitalCmd = this.NotificarDigitalCmd;
            this.ViewModel.NotificarTriagemCmd = this.NotificarTriagemCmd;
            this.ViewModel.NotificarStatusCmd = this.NotificarFilaStatusCmd;

            // All three long-running commands share one completion handler. The click and paging
            // handlers turn the busy indicator on, and only this handler turns it off again.
            this.ViewModel.AbrirFilaCmd.WorkedCompleted += AbrirFilaCmd_WorkedCompleted;
            this.ViewModel.AbrirFilaDigitalizacaoCmd.WorkedCompleted += AbrirFilaCmd_WorkedCompleted;
            this.ViewModel.PaginarDigitalizacaoCmd.WorkedCompleted += AbrirFilaCmd_WorkedCompleted;

            this.Loaded += new RoutedEventHandler(ControleFilaView_Loaded);
        }

        void AbrirFilaCmd_WorkedCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Reassigning PgControl after each load lets the grid's pager show the page data the
            // view model just computed.
            this.dgpMalote.PgControl = this.ViewModel.PgControl;
            busyIndicator1.IsBusy = false;
        }

        private void ControleFilaView_Loaded(object sender, RoutedEventArgs e)
        {
            // Timer may be null, in which case loading starts nothing.
            if (this.ViewModel.Timer != null)
            {
                this.ViewModel.Timer.Start();
            }
        }

        private void NotificarAdicionar()
        {
        }

        private void NotificarTriagem(object parameter)
        {
            if (parameter.ToString() == "0")
            {
                HabilitarControles();
            }
        }

        private void HabilitarControles()
        {
        }

        private void NotificarDigitalizacao(object parameter)
        {
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.HabilitarMalote();
        }

        private void HabilitarMalote()
        {
        }

        private void ListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.Source != null)
            {
                var item = ((ListView)e.Source).SelectedItem;
            }
        }

        /// <summary>
        /// The envelope picked in the grid loads its documents (MaloteEnvio), which the documents
        /// grid shows and from which "Adicionar documento" and "Retirar" work.
        /// </summary>
        private void listMalote_SelectionChanged(object sender, DataGridSelectionChangedEventArgs e)
        {
            // The "as" cast yields null when nothing is selected, so MaloteEnvio is cleared rather
            // than left pointing at the previous envelope.
            this.ViewModel.MaloteEnvio = this.listMalote.SelectedItem as TB_MALOTE_ENVIO;
        }

        private void ButtonDigi_Click(object sender, RoutedEventArgs e)
        {
            // Without a chosen digitization queue the click does nothing, and the busy indicator
            // stays off.
            if (this.ViewModel.FilaDigitalizacao != null)
            {
                this.busyIndicator1.IsBusy = true;
                // An opened queue starts on the first page.
                this.ViewModel.PgControl.PaginaAtual = 1;
                // The queue id is sent as a string parameter, and the completion handler later
                // clears the busy state.
                this.ViewModel.AbrirFilaDigitalizacaoCmd.Execute(this.ViewModel.FilaDigitalizacao.CO_SEQ_FILA.ToString());
            }
        }

        private void TextBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Only the Return key commits the typed maximum quantity; other keys are ignored.
            if (e.Key == Key.Return)
            {
                this.ViewModel.SetQuantMaxima();
            }
        }

        public void NotificarStatus()
        {
        }

        private void ControleFila_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.ViewModel.Timer != null)
            {
                this.ViewModel.Timer.Start();
            }
        }

        private void ControleFila_Unloaded(object sender, RoutedEventArgs e)
        {
            // Stopping the timer on unload keeps it from firing while the view is not shown;
            // loading the view again restarts it.
            if (this.ViewModel.Timer != null)
            {
                this.ViewModel.Timer.Stop();
            }
        }

        private void Grid_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {

        }


        private void btnFinalizarTriagem_Click(object sender, RoutedEventArgs e)
        {
            // Finalizing needs an open triage queue; otherwise the user is warned and no command
            // runs.
            if (this.ViewModel.FilaTriagem == null)
            {
                MessageBox.Show("Não existe fila em triagem!", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            if (MessageBox.Show("Tem certeza que deseja finalizar a fila de triagem?", "Protocolo", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                this.ViewModel.FinalizarTriagemCmd.Execute(null);
            }
        }

        private void btnFila_Click(object sender, RoutedEventArgs e)
        {
            // At least two characters are needed because the first two give the envelope type. For
            // example, "0112345" passes with type "01", and "0312" is rejected.
            if (this.txtMalote.Text.Length < 2)
            {
                MessageBox.Show("Digite o número do envelope", "Envelope", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            string tipoEnvelope = this.txtMalote.Text.Substring(0, 2);

            // tipoEnvelope is exactly two characters, so each StartsWith check here is an equality
            // test against "01" or "02".
            if (!tipoEnvelope.StartsWith("01") && !tipoEnvelope.StartsWith("02"))
            {
                MessageBox.Show("É preciso informar o tipo do envelope 01 ou 02", "Envelope", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            this.ViewModel.AdicionarMaloteCmd.Execute(null);
        }

        private void btnRemover_Click(object sender, RoutedEventArgs e)
        {
            // The remove button's Tag carries the envelope's CO_MALOTE. Single requires exactly
            // one matching entry in ListaMalotes, and the match supplies the NU_MALOTE shown in
            // the confirmation.
            int coMalote = int.Parse((sender as Button).Tag.ToString());
            TB_MALOTE_ENVIO malote = this.ViewModel.ListaMalotes.Single(p => p.CO_MALOTE == coMalote);

            if (MessageBox.Show(string.Format("Tem certeza que deseja retirar o envelope {0} da fila?", malote.TB_MALOTES.NU_MALOTE), "Protocolo", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                this.ViewModel.RemoverMaloteCmd.Execute(coMalote);
            }
        }

        private void dgpMalote_DataPageEventHandler(object sender, CLDataPageEventArgs args)
        {
            this.busyIndicator1.IsBusy = true;
            // The pager reports the requested page number, and the view model pages from it; the
            // shared completion handler then clears the busy indicator.
            this.ViewModel.PgControl.PaginaAtual = args.NuPagina;
            this.ViewModel.PaginarDigitalizacaoCmd.Execute(null);

        }

        private void btnViewFilaTriagem_Click(object sender, RoutedEventArgs e)
        {
            this.busyIndicator1.IsBusy = true;
            // Opening the triage queue always starts from page 1, whatever page was shown before.
            this.ViewModel.PgControl.PaginaAtual = 1;
            this.ViewModel.AbrirFilaCmd.Execute(null);
        }

        private void btnPesquisar_Click(object sender, RoutedEventArgs e)
        {
            // Same prefix validation as adding an envelope, so a search also requires a type "01"
            // or "02" number.
            if (this.txtMalote.Text.Length < 2)
            {
                MessageBox.Show("Digite o número do envelope", "Malote", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            string tipoEnvelope = this.txtMalote.Text.Substring(0, 2);

            if (!tipoEnvelope.StartsWith("01") && !tipoEnvelope.StartsWith("02"))
            {
                MessageBox.Show("É preciso informar o tipo do envelope 01 ou 02", "Envelope", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            this.ViewModel.PesquisarMaloteCmd.Execute(null);
        }

        private void btnImprimir_Click(object sender, RoutedEventArgs e)
        {
            if (this.ViewModel.FilaTriagem == null)
            {
                MessageBox.Show("Não existe fila em aberto!", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            // The quantity window collects how many labels to print; its generate button then runs
            // btnGerarEtiqueta_Click.
            this.childQuantidade.Show();
        }

        private void btnGerarEtiqueta_Click(object sender, RoutedEventArgs e)
        {
            int qtd = 0;
            // The label text is "FL", the triage queue id, a hyphen and the check digit from
            // DigitoVerificador. For queue 123 with check digit d, the text is "FL123-d", printed
            // qtd times.
            if (Int32.TryParse(this.txtQtde.Text, out qtd))
            {
                int digitoVerificador = DigitoVerificador.CapturarDigito(this.ViewModel.FilaTriagem.CO_SEQ_FILA);
                Impressao.ImprimirEtiquetaFila(string.Format("FL{0}-{1}", this.ViewModel.FilaTriagem.CO_SEQ_FILA, digitoVerificador), qtd);
            }
            else
            {
                MessageBox.Show("Informe a quatidade a ser impressa.", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Hand);
            }

            // The quantity window closes whether or not the typed quantity parsed.
            this.childQuantidade.Close();
        }
    }
}
