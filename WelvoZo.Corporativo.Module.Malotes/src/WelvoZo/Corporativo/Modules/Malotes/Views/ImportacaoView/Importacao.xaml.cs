/*
 * Code-behind for a WPF view that searches bundle files and imports them. The constructor hooks
 * completion handlers onto the view model's search and import commands. It also gives the view
 * model two delegate commands, which run on the UI thread to open or close the import window and
 * to swap the Confirm and Cancel buttons. It then runs a first search. The search button builds a
 * fresh filter from the controls and searches from page 1, while Clear resets the controls, paging
 * and results without searching. Grid paging and the per-row download buttons go back through the
 * view model's commands.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Windows.Controls;
using System.Collections.Generic;

using Microsoft.Win32;
using System.ComponentModel.Composition;

using C1.WPF.DataGrid;
using System.ComponentModel;

using WelvoZo.Util.Paginacao;

using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.Controls.Events;

using Microsoft.Practices.Prism.Commands;

namespace WelvoZo.Corporativo.Modules.Malotes.Views.ImportacaoView
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class Importacao : CLViewBase<ImportacaoModel>
    {
        /// <summary>
        /// The view model invokes this command with true to show the import window and with false
        /// to close it.
        /// </summary>
        private ICommand _showModalArquivosCmd = null;
        private ICommand _alterarVisibilidadeCmd = null;
     
        #region Construtores
        /// <summary>
        /// The handlers are subscribed before the first PesquisarCmd.Execute, so the completion of
        /// the initial search also reaches PesquisarCmd_WorkedCompleted.
        /// </summary>
        public Importacao()
        {
            InitializeComponent();
           
            ViewModel.PesquisarCmd.WorkedCompleted += new RunWorkerCompletedEventHandler(PesquisarCmd_WorkedCompleted);
            ViewModel.ImportarCmd.WorkedCompleted += new RunWorkerCompletedEventHandler(ImportarCmd_WorkedCompleted);
            
            _showModalArquivosCmd = new DelegateCommand<Object>(ShowModalArquivos);
            ViewModel.ShowModalArquivosCmd = _showModalArquivosCmd;


            _alterarVisibilidadeCmd = new DelegateCommand<Object>(AlterarVisibilidade);
            ViewModel.AlterarVisibilidade = _alterarVisibilidadeCmd;
            
            // The first item is selected only when the list has items.
            if (cboTipoMalote.Items.Count > 0)
            {
                cboTipoMalote.SelectedIndex = 0;
            }
            if (cboCor.Items.Count > 0)
            {
                cboCor.SelectedIndex = 0;
            }
            // Initial search with a null parameter, before the user has set any filter.
            ViewModel.PesquisarCmd.Execute(null);
        }

     
        private void ShowModalArquivos(Object obj)
        {
            // BeginInvoke queues the work onto the UI dispatcher, so the command can be invoked
            // from another thread. The parameter must be a boxed bool, or the cast throws inside
            // the queued action.
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                if ((bool)obj)
                {
                    cwImportar.Show();
                }
                else
                {
                    cwImportar.Close();
                }
            }));
        }

        private void AlterarVisibilidade(Object obj)
        {
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                // True hides Confirm and shows Cancel; false shows Confirm and hides Cancel.
                if ((bool)obj)
                {
                    btnConfImport.Visibility = Visibility.Collapsed;
                    btnCancelImport.Visibility = Visibility.Visible;
                }
                else
                {
                    btnConfImport.Visibility = Visibility.Visible;
                    btnCancelImport.Visibility = Visibility.Collapsed;
                }
            }));
        }
        #endregion

        #region Eventos

        void PesquisarCmd_WorkedCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // After each search finishes, the grid's pager takes the paging state held by the view
            // model.
            dgGridPage.PgControl = ViewModel.PgControl;
            }       

        void ImportarCmd_WorkedCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        #endregion


        #region Command

        private void btnPesquisar_Click(object sender, RoutedEventArgs e)
        {
            // A new filter object on every click keeps fields from an earlier search from carrying
            // over.
            ViewModel.FiltroArquivo = new ArquivoMalote();
            ViewModel.ListaArquivos = new List<WelvoZo.Corporativo.POCO.sp_ListarArquivoMalotes_Result>();

            ViewModel.FiltroArquivo.DT_INICIO_PROCESSAMENTO = dtpDe.Value;
            ViewModel.FiltroArquivo.DT_FIM_PROCESSAMENTO = dtpAte.Value;


            // Each filter field is set only when its box has text. A parse failure returns before
            // PesquisarCmd runs, so no search happens.
            if (!String.IsNullOrEmpty(txtLote.Text))
            {
                // The key filter lets only digits through; pasted text or values past
                // Int32/Int64 range are not searched.
                int lote;
                if (!int.TryParse(txtLote.Text, out lote))
                {
                    return;
                }
                ViewModel.FiltroArquivo.NU_LOTE = lote;
            }
            if (!String.IsNullOrEmpty(txtEnvelope.Text))
            {
                long malote;
                if (!long.TryParse(txtEnvelope.Text, out malote))
                {
                    return;
                }
                ViewModel.FiltroArquivo.NU_MALOTE = malote;
            }
            if (!String.IsNullOrEmpty(cboImportado.Text) && cboImportado.Text != "Todos")
            {
                ViewModel.FiltroArquivo.ST_PROCESSAMENTO = cboImportado.Text == "Sim" ? (byte)1 : (byte)0;
            }
            // A selected value of 0 means no colour filter, and for example 3 gives CO_COR = 3.
            // Convert.ToByte throws for values above 255.
            if (Convert.ToInt32(cboCor.SelectedValue) != 0)
            {
                ViewModel.FiltroArquivo.CO_COR = Convert.ToByte(cboCor.SelectedValue);
            }
            if(Convert.ToInt32(cboTipoMalote.SelectedValue) != 0)
            {
                ViewModel.FiltroArquivo.NU_TIPO_MALOTE = Convert.ToByte(cboTipoMalote.SelectedValue);
            }               
            // A new search starts on the first page.
            ViewModel.PgControl.PaginaAtual = 1;
            ViewModel.PesquisarCmd.Execute(null); 
        }


        private void BtnLimpar_Click(object sender, RoutedEventArgs e)
        {
            dtpDe.Value = null;
            dtpAte.Value = null;
            cboTipoMalote.SelectedIndex = 0;
            cboImportado.SelectedIndex = 0;
            cboCor.SelectedIndex = 0;
            txtLote.Text = null;
            txtEnvelope.Text = null;
            // The grid gets a new PaginacaoControl while the view model keeps its own, with the
            // page reset to 1.
            dgGridPage.PgControl = new PaginacaoControl();
            ViewModel.PgControl.PaginaAtual = 1;
            ViewModel.FiltroArquivo = new ArquivoMalote();
            ViewModel.ListaArquivos = new List<WelvoZo.Corporativo.POCO.sp_ListarArquivoMalotes_Result>();

        }
        #endregion

        #region Eventos

        private void cboTipoMalote_SelectedItemChanged(object sender, object e)
        {

        }

        private void cboCor_SelectedItemChanged(object sender, object e)
        {

        }

        private void btnBaixarArquivo_Click(object sender, RoutedEventArgs e)
        {
            string[] param = new string[2];
            // The button's Tag identifies the row's file. The second element picks the mode, "1"
            // here and "2" for the error view.
            param[0] = ((Button)sender).Tag.ToString();
            param[1] = "1";
            ViewModel.BaixarArquivoCmd.Execute(param);
        }

        private void dtpDe_GotFocus(object sender, RoutedEventArgs e)
        {
            // An empty start date becomes today at midnight.
            if (!dtpDe.Value.HasValue)
                dtpDe.Value = DateTime.Now.Date;
        }

        private void dtpAte_GotFocus(object sender, RoutedEventArgs e)
        {
            if (!dtpAte.Value.HasValue)
                dtpAte.Value = DateTime.Now.Date.AddDays(1).AddSeconds(-1);
        }

        private void DataGridPage_DataPageEventHandler(object sender, CLDataPageEventArgs args)
        {
            // Page changes are ignored when there are no results. Otherwise the page number is
            // passed to the search as text.
            if (ViewModel.ListaArquivos != null && ViewModel.ListaArquivos.Count > 0)
            {
                ViewModel.PesquisarCmd.Execute(args.NuPagina.ToString());
            }
        }

        private void btnImportar_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.ImportarCmd.Execute(null);
        }

        private void btnVisualizarErro_Click(object sender, RoutedEventArgs e)
        {
            string[] param = new string[2];
            param[0] = ((Button)sender).Tag.ToString();
            param[1] = "2";
            ViewModel.BaixarArquivoCmd.Execute(param);
        }

        private void btnConfImport_Click(object sender, RoutedEventArgs e)
        {

            // Confirm only closes the window and issues no cancel.
            cwImportar.Close();
        }

        private void btnCancelImport_Click(object sender, RoutedEventArgs e)
        {
            // Requests cancellation through the view model's Cancelar before closing the window.
            ViewModel.Cancelar.Cancel();
            cwImportar.Close();
        }
        #endregion


        private void txtLote_KeyDown(object sender, KeyEventArgs e)
        {
            // Tab, top-row digits without Shift and numpad digits pass through. Any other key is
            // marked handled, so the text box ignores it.
            if(e.Key == Key.Tab || 
               (e.Key >= Key.D0 && e.Key <= Key.D9 && (Keyboard.Modifiers & ModifierKeys.Shift) == 0) || 
               (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9))
            {
                return;
            }
            e.Handled = true;

        }
    }
}
