/*
 * Code-behind for a paged grid of items awaiting acceptance, where each row button carries the
 * item's code as text in its Tag. Most handlers pass that text to a view-model command. Others
 * first fill the view-model of an embedded child view and then show its window: conversation,
 * divergence, closing and tracking. When the view-model's background search completes, the busy
 * flag is cleared, the grid gets the current paging state, and every child window is closed.
 * Confirmation dialogs appear only while CanApresentaMensagem is true; otherwise the action runs
 * at once.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.Module.Malotes.Base;
using WelvoZo.Corporativo.Module.Protocolo.Views.AcompanhaTramites;
using WelvoZo.Corporativo.Module.Protocolo.Views.Conversa;
using WelvoZo.Corporativo.Module.Protocolo.Views.Divergencia;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Enums;
using Microsoft.Windows.Controls;
using MessageBox = Microsoft.Windows.Controls.MessageBox;

namespace WelvoZo.Corporativo.Module.Malotes.Views.Aceite
{
    /// <summary>
    /// Interação com o objeto devolve uma lista de Tramites com os campos que nos interessam.
    /// Faz o aceite dos Tramites de acordo com o número do Tramite.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class GridAceiteItensView : AceiteViewBase<GridAceiteItensViewModel>
    {
        #region Constructor


        /// <summary>
        /// Inicializa uma nova instância da classe <see cref="GridAceiteItensView"/>.
        /// </summary>
        public GridAceiteItensView()
        {
            // The completion handler and the close command are attached here, so the view-model
            // can signal the end of a search and close the child windows from its own code.
            InitializeComponent();
            Loaded += GridAceiteItensView_Loaded;
            ViewModel.FiltrarTramitesPendentes.WorkedCompleted += FiltrarTramitesPendentes_WorkedCompleted;
            ViewModel.CloseAllWindowCMD = new Microsoft.Practices.Prism.Commands.DelegateCommand(CloseAllWindow);
        }

        #endregion Constructor

        #region #Events -------------------------------

        private void GridAceiteItensView_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Called after each search completes, so no child window opened for a row from an earlier
        /// result stays visible.
        /// </summary>
        private void CloseAllWindow()
        {
            extDivergencia.Close();
            extEncerrar.Close();
            extConversa.Close();
            extAcompanhamento.Close();
            extDivergencia.Close();
        }

        /// <summary>
        /// Responsável por tratar o evento de finalização da thread de pesquisa da datagrid
        /// </summary>
        /// <param name="sender">Contexto de quem chamou</param>
        /// <param name="e">Argumentos passados nessa chamada</param>
        void FiltrarTramitesPendentes_WorkedCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // The grid takes the view-model's PgControl after every search, so its page indicator
            // follows the result just loaded.
            ViewModel.IsBusy = false;
            dgpGrid.PgControl = ViewModel.PgControl;
            CloseAllWindow();
        }

        #endregion

        #region METODOS --------------------------------
        /// <summary>
        /// The requested page is stored in PgControl before the search runs and is also passed as
        /// text; clicking page 3 sets PaginaAtual to 3 and executes the search with "3".
        /// </summary>
        private void dgpGrid_DataPageEventHandler(object sender, WelvoZo.Corporativo.Controls.Events.CLDataPageEventArgs args)
        {
            ViewModel.PgControl.PaginaAtual = args.NuPagina;
            ViewModel.FiltrarTramitesPendentes.Execute(args.NuPagina.ToString());
        }


        private void btnConversa_Click(object sender, RoutedEventArgs e)
        {
            // long.Parse throws if the Tag is not numeric text. The code, save flag and mode are
            // set before OnSelect and Show, so the window opens already loaded for this item.
            long cod = long.Parse(((Button)sender).Tag.ToString());
            consConversaView.ViewModel.CodigoTramite = cod;
            consConversaView.ViewModel.CanSave = true;
            consConversaView.ViewModel.IsMalote = false;

            consConversaView.ViewModel.OnSelect();
            extConversa.Show();
        }

        private void btnAceitar_Click(object sender, RoutedEventArgs e)
        {
            // Only a Button sender proceeds, and an inactive unit on the user stops acceptance
            // before any confirmation is asked.
            if (sender != null && sender.GetType() == typeof(Button))
            {
                if (!UsuarioWPF.Unidade.ST_ATIVA)
                {
                    MessageBox.Show("A unidade vinculada ao usuário está inativada!", "Divergência",
                        MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                // Both branches run the same command with the Tag text; the flag only decides
                // whether the user is asked first.
                if (ViewModel.CanApresentaMensagem)
                {
                    var msg = MessageBox.Show("Tem certeza que deseja aceitar o item?", "Malotes",
                        MessageBoxButton.YesNo);
                    if (msg != MessageBoxResult.Yes) return;

                    ViewModel.AceitarTramiteCmd.Execute(((Button)sender).Tag.ToString());
                }
                else
                {
                    ViewModel.AceitarTramiteCmd.Execute(((Button)sender).Tag.ToString());
                }
            }
        }

        private void btnRejeitar_Click(object sender, RoutedEventArgs e)
        {
            // The divergence command runs first. bindingAutomatico then opens the divergence
            // window only if TramiteSelecionado is non-null at that point.
            if (confirmaMensagemRejeicao())
            {
                ViewModel.DivergenciaCmd.Execute(((Button)sender).Tag.ToString());
                bindingAutomatico();
            }
        }

        /// <summary>
        /// Returns true without a dialog when confirmations are off; returns false only when the
        /// user answers anything other than Yes.
        /// </summary>
        private bool confirmaMensagemRejeicao()
        {
            if (ViewModel.CanApresentaMensagem)
            {
                var msg = MessageBox.Show("Tem certeza que deseja rejeitar o item?", "Malotes", MessageBoxButton.YesNo);
                if (msg != MessageBoxResult.Yes) return false;
            }
            return true;
        }

        private void bindingAutomatico()
        {
            if (ViewModel.TramiteSelecionado != null)
            {
                // The reason text is cleared and the item code is copied, so the divergence window
                // starts empty for the selected item.
                this.consDivergenciaView.Guid = this.Guid;
                this.consDivergenciaView.ViewModel.Divergencia = string.Empty;
                this.consDivergenciaView.ViewModel.CoTramite = this.ViewModel.TramiteSelecionado.CO_SEQ_TRAMITE;
                extDivergencia.Show();
            }
        }

        private void btnVisualizarDigitalizacao_Click(object sender, RoutedEventArgs e)
        {
            // A null Tag does nothing. BuscarDocSelecionado runs before the command, and the
            // command is executed with a null parameter.
            if (((Button)sender).Tag != null)
            {
                ViewModel.BuscarDocSelecionado(((Button)sender).Tag.ToString());
                ViewModel.VisualizarDigitalizacaoCmd.Execute(null);
            }
        }

        private void btnBaixarPdf_Click(object sender, RoutedEventArgs e)
        {
            if (((Button)sender).Tag != null)
            {
                ViewModel.BuscarDocSelecionado(((Button)sender).Tag.ToString());
                ViewModel.BaixarPdfCmd.Execute(null);
            }
        }

        private void btnEncerrarAcompTramite_Click(object sender, RoutedEventArgs e)
        {
            // Single throws if ListaTramite holds no item with the parsed code, or more than one.
            // TrTramite is later read again by btnSalvarEncerramento_Click.
            ViewModel.TrTramite = ViewModel.ListaTramite.Single(p => p.CO_SEQ_TRAMITE == long.Parse(((Button)sender).Tag.ToString()));

            // Tracking can be closed only for items that are not pending. The conversation type is
            // set to Acompanhamento before the closing window is shown.
            if (ViewModel.TrTramite.ST_TRAMITE != (short)SituacaoTramite.PENDENTE)
            {                
                ViewModel.TipoConversaTramite = TipoConversa.Acompanhamento;
                extEncerrar.Show();
            }
            else
            {
                MessageBox.Show("Não é possível encerrar este acompanhamento, pois o trâmite encontra-se pendente", "Divergência", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }


        }

        private void btnSalvarEncerramento_Click(object sender, RoutedEventArgs e)
        {
            // The inactive-unit block applies only when the conversation type is Divergencia. With
            // the Acompanhamento type set in btnEncerrarAcompTramite_Click, saving goes ahead
            // whether or not the unit is active.
            if (ViewModel.TipoConversaTramite != null && ViewModel.TipoConversaTramite.Equals(TipoConversa.Divergencia) && !UsuarioWPF.Unidade.ST_ATIVA)
            {
                MessageBox.Show("A unidade vinculada ao usuário está inativada!", "Divergência",
                    MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            // Closing the window after the command raises extEncerrar_Closed, which clears
            // ViewModel.Divergencia.
            ViewModel.EncerrarAcompanhamentoTramiteCmd.Execute(ViewModel.TrTramite.CO_SEQ_TRAMITE);
            extEncerrar.Close();
        }

        private void extEncerrar_Closed(object sender, EventArgs e)
        {
            // The reason is the same Divergencia that AceitarTramite sends, so it does not outlive
            // the window.
            ViewModel.Divergencia = null;
        }

        private void btnVisualizarDocumentoPacote_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.ApresentarDocumentoPacotesCMD.Execute(((Button)sender).Tag.ToString());
        }

        private void btnAcompanharTramite_Click(object sender, RoutedEventArgs e)
        {
            // The command runs first. The tracking window is filled and shown only if
            // TramiteSelecionado is then non-null with a positive code, and CurrentTramite is set
            // before CarregaTramites loads the history.
            ViewModel.AcompanhaTramiteOutrosCmd.Execute(((Button)sender).Tag.ToString());
            if (ViewModel.TramiteSelecionado != null)
            {
                if (ViewModel.TramiteSelecionado.CO_SEQ_TRAMITE > 0)
                {
                    consAcompanhaTramitesView.ViewModel.Guid = this.Guid;
                    consAcompanhaTramitesView.ViewModel.CurrentTramite = ViewModel.TramiteSelecionado;
                    consAcompanhaTramitesView.ViewModel.CarregaTramites();
                    extAcompanhamento.Show();
                }
            }
           
        }



        #endregion

        private void btnImprimir_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.ListaTramite.First(x => x.CO_SEQ_TRAMITE == int.Parse(((Button)sender).Tag.ToString()));
        }

        private void btnExtravio_Click(object sender, RoutedEventArgs e)
        {

            // This follows the same pattern as acceptance: an optional Yes/No question, then
            // ExtraviarCMD with the Tag text.
            if (ViewModel.CanApresentaMensagem)
            {
                var msg = MessageBox.Show("Tem certeza que deseja extraviar o item?", "Malote",
                    MessageBoxButton.YesNo, MessageBoxImage.Question);
                if (msg != MessageBoxResult.Yes) return;
                ViewModel.ExtraviarCMD.Execute(((Button)sender).Tag.ToString());
            }
            else
            {
                ViewModel.ExtraviarCMD.Execute(((Button)sender).Tag.ToString());
            }

        }

        private void btnImagemPacote_Click(object sender, RoutedEventArgs e)
        {
            string nuImagemPacote = ((Button)sender).Tag.ToString();
            // The message reads NumeroImagensPacote after the command returns; with Tag "15" and a
            // count of 4 it shows "O pacote 15 apresenta 4 imagem(ns).".
            ViewModel.AtualizaNumeroImagensPacoteCmd.Execute(nuImagemPacote);

            MessageBox.Show(
                string.Format("O pacote {0} apresenta {1} imagem(ns).", nuImagemPacote, ViewModel.NumeroImagensPacote),
                "Aceite", MessageBoxButton.OK);
        }
    }
}
