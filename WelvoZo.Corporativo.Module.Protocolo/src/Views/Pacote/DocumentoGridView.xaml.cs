/*
 * Shows a paged grid of document-group links (RL_DOC_GRUPO) where rows can be checked and the
 * selection is kept across page changes. Searches, page changes and refreshes all queue
 * ViewModel.PaginarCMD on the UI dispatcher with the busy indicator on, and the command's
 * WorkedCompleted handler turns it off and refreshes the pager. Checked rows gather in
 * _docsGruposSelecionados, which the row header builder reads to restore check marks. RlsTransfer
 * exposes that list, ExcluirSelecionados sends it for removal and resets it, and
 * LimparTransferencia clears it. Row buttons carry the document id in Tag and pass it to
 * view-model commands.
 */
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Windows.Controls;
using System;
using WelvoZo.Corporativo.Controls;
using WelvoZo.Corporativo.Module.Protocolo.Base;
using WelvoZo.Corporativo.Controls.Views;
using WelvoZo.Corporativo.Controls.EventsArgs;
using System.Collections.Generic;
using System.Windows.Controls.Primitives;
using Microsoft.Practices.ServiceLocation;
using System.Linq;
using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Corporativo.POCO;
using Microsoft.Practices.Prism.Commands;
using WelvoZo.Corporativo.Infrastructure.Base;
using System.Windows.Media;
using C1.WPF.DataGrid;
using WelvoZo.Library.Exceptions;
using System.Windows.Input;
using WelvoZo.Core.Security;
using DataGridRow = C1.WPF.DataGrid.DataGridRow;
using DataGridRowEventArgs = C1.WPF.DataGrid.DataGridRowEventArgs;
using DataGridColumnEventArgs = C1.WPF.DataGrid.DataGridColumnEventArgs;
using DataGridLength = C1.WPF.DataGrid.DataGridLength;
using MessageBox = Microsoft.Windows.Controls.MessageBox;


namespace WelvoZo.Corporativo.Module.Protocolo.Views.Pacote
{
    /// <summary>
    /// Interaction logic for DocumentoGrid.xaml
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [ViewExport(RegionName = "DocumentoGridView")]
    public partial class DocumentoGrid : EditarAgrupadorViewBase<DocumentoGridViewModel>
    {
        /// <summary>
        /// Keyed by CO_SEQ_DOC_GRUPO and not cleared when pages change, so items checked on earlier
        /// pages stay selected; only LimparTransferencia and ExcluirSelecionados replace it.
        /// </summary>
        private List<RL_DOC_GRUPO> _docsGruposSelecionados = new List<RL_DOC_GRUPO>();
        private ICommand _cmdPesquisar;

        public DocumentoGrid()
        {
            InitializeComponent();

            // Handing this command to the view model sends its search through Pesquisar, so the
            // busy indicator is shown before paging starts.
            _cmdPesquisar = new DelegateCommand(
                   Pesquisar);
          
            this.ViewModel.PesquisarCMD = _cmdPesquisar;
            chkSivpfSim.IsEnabled = true;
            chkSivpfNao.IsEnabled = true;
            // Both SIVPF filters start switched on, the same state btnLimpar_Click restores.
            ViewModel.SivpfSim = true;
            ViewModel.SivpfNao = true;
            // Every paging path in this view sets IsBusy to true, and this handler is the only
            // place that sets it back to false.
            this.ViewModel.PaginarCMD.WorkedCompleted += PaginarCMD_WorkedCompleted;
        }

        void PaginarCMD_WorkedCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            busyIndicator1.IsBusy = false;
            // Reassigning PgControl after each load gives the pager the totals and page produced
            // by that load.
            dgpGrid.PgControl = this.ViewModel.PgControl;
        }

        private void Pesquisar()
        {
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                busyIndicator1.IsBusy = true;
                // A new search always starts again from page 1.
                this.ViewModel.PaginarCMD.Execute("1");
            }));
        }

        public void Atualizar(string pagina)
        {
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                busyIndicator1.IsBusy = true;
                // int.Parse throws on a non-numeric page. The current page is set before the pager
                // is updated so the pager shows the requested page while it loads.
                this.ViewModel.PgControl.PaginaAtual = int.Parse(pagina);
                dgpGrid.PgControl = this.ViewModel.PgControl;
                this.ViewModel.PaginarCMD.Execute(pagina); 
            }));
        }

        public void LimparTransferencia()
        {
            _docsGruposSelecionados = new List<RL_DOC_GRUPO>();
        }

        public void Atualizar()
        {
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                busyIndicator1.IsBusy = true;
                // Reloads whatever page the pager currently shows, keeping the user's position.
                this.ViewModel.PaginarCMD.Execute(dgpGrid.PgControl.PaginaAtual.ToString());
            }));
        }

        private void dgpGrid_DataPageEventHandler(object sender, Corporativo.Controls.Events.CLDataPageEventArgs args)
        {
            busyIndicator1.IsBusy = true;
            this.ViewModel.PaginarCMD.Execute(args.NuPagina.ToString());
        }

        private void btnTramite_Click(object sender, RoutedEventArgs e)
        {
            // The button's Tag holds the document id as text, which is parsed to long for the
            // command.
            this.ViewModel.TramitarDocumentoCmd.Execute(long.Parse(((System.Windows.Controls.Button)sender).Tag.ToString()));
        }

        private void infoDocumentos_Click(object sender, RoutedEventArgs e)
        {
            // Passes CommandParameter through as is, unlike the other row buttons, which parse
            // Tag.
            this.ViewModel.EditarDocumentoCmd.Execute(((System.Windows.Controls.Button)sender).CommandParameter);
        }

        private void btnImagem_Click(object sender, RoutedEventArgs e)
        {
          this.ViewModel.VisualizarImagemCmd.Execute(long.Parse(((System.Windows.Controls.Button)sender).Tag.ToString()));
        }

        private void btnRemover_Click(object sender, RoutedEventArgs e)
        {
             // Removal runs only when the user answers Yes.
             if (MessageBox.Show("Tem certeza que deseja remover o documento?", "Protocolo", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
             this.ViewModel.RemoverDocumentoCmd.Execute(long.Parse(((System.Windows.Controls.Button)sender).Tag.ToString()));
        }
       

        private void btnImprimir_Click(object sender, RoutedEventArgs e)
        {
            long coDocumento = long.Parse(((System.Windows.Controls.Button)sender).Tag.ToString());
            // Finds the grid item for the clicked document by matching its sequence id.
            TB_DOCUMENTOS doc = ViewModel.ListaDocs.Where(n => n.TB_DOCUMENTOS.CO_SEQ_DOCUMENTO == coDocumento).FirstOrDefault().TB_DOCUMENTOS;

            if(doc != null)
            {
                // The label-printing control gets the document before the modal opens, so the
                // modal shows that document.
                this.ucImprimirEtiquetaDoc.ViewModel.Documento = doc;
                ucImprimirEtiquetaDoc_OpenModalEtiquetaDocumento(null, null);
            }
        }

        private void ucImprimirEtiquetaDoc_OpenModalEtiquetaDocumento(object sender, ImprimirEtiquetaDocumentoEventArgs args)
        {
            extModalConfirmacaoDocumento.Show();
        }

        private void ucImprimirEtiquetaDoc_CloseModalEtiquetaDocumento(object sender, ImprimirEtiquetaDocumentoEventArgs args)
        {
            extModalConfirmacaoDocumento.Close();
        }

        private void dgrDocs_LoadedRowHeaderPresenter(object sender, DataGridRowEventArgs e)
        {
            StackPanel sp = new StackPanel();
            sp.Orientation = Orientation.Vertical; 
            sp.HorizontalAlignment = HorizontalAlignment.Center;
            sp.VerticalAlignment = VerticalAlignment.Center;

            Label label = new Label();

            label.HorizontalAlignment = HorizontalAlignment.Center;
            // Row number across pages, for example index 0 on page 3 with 20 rows per page gives 0
            // + 1 + 2 × 20 = 41.
            label.Content = (e.Row.Index + 1 +
                            ((this.ViewModel.PgControl.PaginaAtual - 1) * this.ViewModel.PgControl.RegistrosPorPagina)).ToString();
            sp.Children.Add(label);

            RL_DOC_GRUPO docGrupo = (RL_DOC_GRUPO)e.Row.DataItem; 
            // Removed items get no checkbox, so their header holds only the label. SelecionarTodos
            // uses the child count to tell these headers apart.
            if(!docGrupo.DT_REMOCAO.HasValue)
            {
                CheckBox cb = new CheckBox();
                cb.Tag = docGrupo.CO_SEQ_DOC_GRUPO;
                cb.Checked += new RoutedEventHandler(this.chkSelecioneItem_Checked);
                cb.Unchecked += new RoutedEventHandler(this.chkSelecioneItem_Unchecked);
                // The handlers are attached first, so setting IsChecked to true below raises
                // Checked. Its duplicate check keeps the already-listed item from being added
                // twice.
                cb.IsChecked = false;
                var it = _docsGruposSelecionados.SingleOrDefault(p => p.CO_SEQ_DOC_GRUPO == docGrupo.CO_SEQ_DOC_GRUPO);

                if (it != null)
                {
                    cb.IsChecked = true;
                }
                sp.Children.Add(cb);
            }


            // Rows have a fixed height of 35 so the label and checkbox stacked in the header fit.
            e.Row.Height = new DataGridLength(35);
            e.Row.HeaderPresenter.Content = sp;
        }

        private void chkSelecioneItem_Unchecked(object sender, RoutedEventArgs e)
        {
            long coSeq = long.Parse(((CheckBox)sender).Tag.ToString());
            // Depends on the Checked handler having added this group id to the list earlier.
            var it = _docsGruposSelecionados.Single(p => p.CO_SEQ_DOC_GRUPO == coSeq);
            _docsGruposSelecionados.Remove(it);
        }

        private void chkSelecioneItem_Checked(object sender, RoutedEventArgs e)
        {
            long coSeqDocGrupo = long.Parse(((CheckBox)sender).Tag.ToString());
            // The Tag holds only the id, so the full item is looked up in the view model's current
            // list.
            RL_DOC_GRUPO rl = ViewModel.ListaDocs.Single(p => p.CO_SEQ_DOC_GRUPO == coSeqDocGrupo);

            // Without this guard, items added by SelecionarTodos or by restoring check marks would
            // be listed twice when Checked fires for them.
            var it = _docsGruposSelecionados.SingleOrDefault(p => p.CO_SEQ_DOC_GRUPO == rl.CO_SEQ_DOC_GRUPO);

            if (it == null)
            {
                _docsGruposSelecionados.Add(rl);
            }
        }

        private void dgrDocs_LoadedColumnHeaderPresenter(object sender, DataGridColumnEventArgs e)
        {
        }

        /// <summary>
        /// Returns the field's own list, not a copy. After ExcluirSelecionados or
        /// LimparTransferencia replace the field, a reference taken earlier keeps the old contents.
        /// </summary>
        public List<RL_DOC_GRUPO> RlsTransfer
        {
            get { return _docsGruposSelecionados; }
        }

        public void SelecionarTodos()
        { 
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
            ViewModel.CanSelectionAll = true;

            // atualiza a lista de ids
           
            foreach (var rl in ViewModel.ListaDocs.Where(n => !n.DT_REMOCAO.HasValue))
            {
                // Only items that are not removed are added, and the match on id prevents
                // duplicates.
                var jaSelecionado = _docsGruposSelecionados.SingleOrDefault(p => p.CO_SEQ_DOC_GRUPO == rl.CO_SEQ_DOC_GRUPO);
                if (jaSelecionado == null)
                {
                    _docsGruposSelecionados.Add(rl); 
                }
            }

            //atuliza o check na grid.
            foreach (DataGridRow dgr in dgrDocs.Rows)
            {

                if (dgr.HeaderPresenter != null)
                {
                    StackPanel sp = dgr.HeaderPresenter.Content as StackPanel;
                    if (sp != null)
                    {
                        // Only headers with more than one child have a checkbox at index 1.
                        // Checking it raises Checked, which skips the items already added above.
                        if (sp.Children.Count > 1)
                        {
                            ((CheckBox)sp.Children[1]).IsChecked = true;
                        }
                    }
                }
            }
        }));
        }

        private void dgrDocs_LoadedRowPresenter(object sender, DataGridRowEventArgs e)
        {

            RL_DOC_GRUPO rlDocGrupo = (e.Row.DataItem as RL_DOC_GRUPO);
            // Removed items are painted half-transparent red. Other rows are set to Transparent
            // explicitly rather than left as they were.
            if (rlDocGrupo.DT_REMOCAO.HasValue)
            {
                SolidColorBrush sb = new SolidColorBrush(Colors.Red);
                sb.Opacity = 0.50;
                e.Row.Presenter.Background = sb;
            }
            else
            {
                e.Row.Presenter.Background = Brushes.Transparent;
            }

        }
         
        internal void ExcluirSelecionados()
        {
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
            // Nothing is sent when the selection is empty. The list is replaced after the call, so
            // the command receives the old list instance.
            if (_docsGruposSelecionados != null && _docsGruposSelecionados.Count > 0)
            {  
                    this.ViewModel.RemoverDocumentosCmd.Execute(_docsGruposSelecionados);
                    _docsGruposSelecionados = new List<RL_DOC_GRUPO>(); 
            }
            }));
        }

        private void btnConsulta_Click(object sender, RoutedEventArgs e)
        {
            // Going back to page 1 and zeroing the total before filtering makes the new result set
            // start fresh.
            ViewModel.PgControl.PaginaAtual = 1;
            ViewModel.PgControl.TotalRegistros = 0;
            this.ViewModel.FiltrarDocumentosCmd.Execute(null);
            this.Atualizar("1");
        }

        private void btnLimpar_Click(object sender, RoutedEventArgs e)
        {
            this.txtNumeroDocumento.Text = string.Empty;
            this.txtMetadata.Text = string.Empty;
            // Switches both filters back on, as in the constructor, and filters again with the
            // cleared text boxes.
            this.ViewModel.SivpfNao = true; 
            this.ViewModel.SivpfSim = true;
            this.ViewModel.FiltrarDocumentosCmd.Execute(null);
        }

        private void Enter_KeyUp(object sender, KeyEventArgs e)
        {
            // The Return key filters and goes to page 1 like the search button, but TotalRegistros
            // is not zeroed first.
            if (e.Key == Key.Return)
            {
                this.ViewModel.FiltrarDocumentosCmd.Execute(null);
                this.Atualizar("1");
            }
        }

    }
}
