/*
 * Code-behind for a search screen over agrupadores: it reads the filter controls, validates them,
 * copies their values into the view model and runs PesquisarCmd, and when that command's
 * background work completes it ends the busy state, hands the paging control to the pager and
 * refills the number box. The grid's row headers can hold checkboxes that either pass one
 * agrupador to the parent view or build a selection list in the view model. Label printing finds
 * the clicked row's agrupador by its Tag. If that agrupador has no CO_UNIDADE_ETIQUETA, a modal
 * first collects the empresa and unidade.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.Composition;
using System.Windows.Controls;
using System.Windows;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.Controls;
using WelvoZo.Corporativo.Controls.Events;
using WelvoZo.Corporativo.Infrastructure;
using C1.WPF.DataGrid;
using System.Windows.Threading;
using System.Windows.Input;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Library.Exceptions;
using WelvoZo.Corporativo.Infrastructure.Util;
using System.Diagnostics;
using System.IO;
using Microsoft.Windows.Controls;
using MessageBox = Microsoft.Windows.Controls.MessageBox;
using TipoGrupoEnum = WelvoZo.Corporativo.POCO.Enums.TipoGrupo;

namespace WelvoZo.Corporativo.Module.Protocolo.Views
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [ViewExport(RegionName = "CapaLoteViewRegion")]
    public partial class CapaLoteView : CLTabbedViewBase<CapaLoteViewModel>
    {
        /// <summary>
        /// The completion handler is attached in the constructor, before any search can start, so
        /// every PesquisarCmd run, including the one started from Loaded, resets the busy indicator
        /// and the pager.
        /// </summary>
        public CapaLoteView()
        {
            InitializeComponent();
            ViewModel.PesquisarCmd.WorkedCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(PesquisarCmd_WorkedCompleted);
            Loaded += new RoutedEventHandler(CapaLoteView_Loaded);
        }

        private void CapaLoteView_Loaded(object sender, RoutedEventArgs e)
        {
            // Focus and the column toggle are queued at ContextIdle priority so that they run
            // after layout and data binding have been processed.
            Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle, (Action)(() =>
            {
                this.txtNuPacote.Focus();

                // Column 8 is shown only when the selected TA_TIPO_GRUPO description, uppercased,
                // equals "MICROFILME"; for example, "Microfilme" shows it and any other text hides
                // it.
                this.lstAgrupadores.Columns[8].Visibility = ((TA_TIPO_GRUPO)this.cboTipoGrupo.SelectedValue).DS_DESCRICAO.ToUpper().Equals("MICROFILME") ? Visibility.Visible : Visibility.Collapsed;
            }));
            // The search is rerun on load only when the view model already holds results, and it
            // passes "isLoaded" instead of the null that the button search passes.
            if (ViewModel.ListAgrupadores != null && ViewModel.ListAgrupadores.Count() > 0)
            {
                ViewModel.PesquisarCmd.Execute("isLoaded");
            }
        }
        

        /// <summary>
        /// Ends the busy state that btnPesquisar_Click set and gives the pager the view model's
        /// PgControl. The box then shows NuAgrupador, or NuLacre when NuAgrupador is empty; a null
        /// NuLacre becomes an empty string through ToString.
        /// </summary>
        private void PesquisarCmd_WorkedCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            busyIndicator1.IsBusy = false;
            dgpGrid.PgControl = ViewModel.PgControl;
            
            if (ViewModel.NuAgrupador.Equals(""))
            {
                txtNuPacote.Text = ViewModel.NuLacre.ToString();
            }
            else
            {
                txtNuPacote.Text = ViewModel.NuAgrupador;
            }
        }

        /// <summary>
        /// A page change reruns PesquisarCmd with the filters already held by the view model, and
        /// it does nothing while the result list is null or empty.
        /// </summary>
        private void DataGridPage_DataPageEventHandler(object sender, CLDataPageEventArgs args)
        {
            if (ViewModel.ListAgrupadores != null && ViewModel.ListAgrupadores.Count > 0)
            {
                ViewModel.PesquisarCmd.Execute(null);
            }
        }

        /// <summary>
        /// Copies every selected row into a new Agrupadores list. For the PACOTE type it runs
        /// GerarCmd with false, and for any other type it runs ImprimirAgrupadorCmd. Nothing
        /// happens when no row is selected.
        /// </summary>
        private void menuItem_Click(object sender, RoutedEventArgs e)
        {
            if (lstAgrupadores.SelectedItem != null)
            {
                ViewModel.Agrupadores = new List<TB_AGRUPADOR>();
                foreach (var item in lstAgrupadores.SelectedItems)
                {
                   ViewModel.Agrupadores.Add((TB_AGRUPADOR)item);
                }
                if (ViewModel.TipoGrupo.CO_SEQ_TIPO_GRUPO == (int)TipoGrupoEnum.PACOTE)
                {
                    ViewModel.GerarCmd.Execute(false);
                }
                else
                {
                    ViewModel.ImprimirAgrupadorCmd.Execute(null);
                }
            }
        }
        /// <summary>
        /// The two date pickers are enabled only while the checkbox is checked. IsChecked.Value
        /// throws if IsChecked is null.
        /// </summary>
        private void cbxData_Click(object sender, RoutedEventArgs e)
        {
            if (cbxData.IsChecked.Value)
            {
                dtInicial.IsEnabled = true;
                dtFinal.IsEnabled = true;
            }
            else
            {
                dtInicial.IsEnabled = false;
                dtFinal.IsEnabled = false;
            }
        }

        /// <summary>
        /// Passes when the date filter is off, and then also clears FiltrarPorData. It also passes
        /// when both dates are set and DataFinal is not earlier than DataInicial, so equal dates
        /// pass. In every other case it warns and returns false. It never sets FiltrarPorData to
        /// true.
        /// </summary>
        private Boolean ValidaData()
        {
            if (!(Boolean)cbxData.IsChecked)
            {
                ViewModel.FiltrarPorData = false;
                return true;
            }
            if (ViewModel.DataInicial != null && ViewModel.DataFinal != null &&
                ViewModel.DataFinal >= ViewModel.DataInicial)
            {
                return true;
            }
            MessageBox.Show("As datas informadas são inválidas.", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Warning);

            return false;
        }

        /// <summary>
        /// The dates are checked first. The lacre fields are set before the "DC" and empresa
        /// checks, so those fields keep their new values even when a later check fails.
        /// </summary>
        private Boolean ValidaCampos()
        {
            if (!ValidaData())
            {
                return false;
            }
            // The combo item is compared by reference with the LACRE entry of ListTipoGrupo, so
            // the branch is taken only when both are the same object.
            if (cboTipoGrupo.SelectedItem == ViewModel.ListTipoGrupo.FirstOrDefault(n => n.CO_SEQ_TIPO_GRUPO == (int)TipoGrupoEnum.LACRE))
            {
                Int64 nuPacote;
                // A failed parse leaves 0, so empty text, non-numeric text and "0" all clear
                // NuLacre; for example, "LC123" gives null and "123" gives 123.
                Int64.TryParse(txtNuPacote.Text, out nuPacote);
                if (nuPacote == 0)
                {
                    ViewModel.NuLacre = null;
                }
                else
                {
                    ViewModel.NuLacre = nuPacote;
                }
                ViewModel.IsLacre = true;
            }
            else
            {
                ViewModel.IsLacre = false;
            }
            // "DC" found anywhere in the text, in any case, blocks the search; for example, "dc10"
            // and "ADC5" are both rejected.
            if (txtNuPacote.Text.ToUpper().Contains("DC"))
            {
                MessageBox.Show("Não é possível realizar consultas por documentos.", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            // An empresa is accepted only together with a unidade. A unidade alone, or neither,
            // passes.
            if (unidadeEtiqueta.Empresa != null && unidadeEtiqueta.Unidade == null)
            {
                MessageBox.Show("Não é possível informar apenas a Empresa sem Informar a unidade!", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Validation runs before the prefix below can change cboTipoGrupo, so IsLacre reflects the
        /// type that was selected before the prefix was read.
        /// </summary>
        private void btnPesquisar_Click(object sender, RoutedEventArgs e)
        {
            if (ValidaCampos())
            {
                busyIndicator1.IsBusy = true;
                ViewModel.NuAgrupador = txtNuPacote.Text;
                ViewModel.PalavraChave = txtPalavraChave.Text;
                ViewModel.UnidadeEtiqueta = unidadeEtiqueta.Unidade;

                // Requiring a length greater than 1 makes sure Substring(0, 2) has two characters
                // to take.
                if (!string.IsNullOrEmpty(txtNuPacote.Text)
                    && txtNuPacote.Text.Length > 1)
                {
                    string prefixo = txtNuPacote.Text.Substring(0, 2).ToUpper();

                    // A known prefix selects the type whose DS_LETRA_ETIQ matches its uppercased
                    // letters; for example, "cx0042" selects the entry whose DS_LETRA_ETIQ is
                    // "CX".
                    if (prefixo.StartsWith("PC") 
                        || prefixo.StartsWith("CX") 
                        || prefixo.StartsWith("LC") 
                        || prefixo.StartsWith("CA") 
                        || prefixo.StartsWith("MF") 
                        || prefixo.StartsWith("CD") 
                        || prefixo.StartsWith("PL") 
                        || prefixo.StartsWith("PA"))
                    {
                        this.cboTipoGrupo.SelectedValue = ViewModel.ListTipoGrupo
                            .FirstOrDefault(n => n.DS_LETRA_ETIQ == txtNuPacote.Text.Substring(0, 2).ToUpper());
                    }                    
                }

                // Column 8 visibility is recomputed because the prefix may just have changed the
                // selected type.
                this.lstAgrupadores.Columns[8].Visibility = ((TA_TIPO_GRUPO)this.cboTipoGrupo.SelectedValue).DS_DESCRICAO.ToUpper().Equals("MICROFILME") ? Visibility.Visible : Visibility.Collapsed;

                // A new search starts on the first page.
                ViewModel.PgControl.PaginaAtual = 1;
                ViewModel.PesquisarCmd.Execute(null);
            }
        }

        /// <summary>
        /// The button's Tag carries the string passed to PesquisarTramitesCmd.
        /// </summary>
        private void btnTramite_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.PesquisarTramitesCmd.Execute(((Button)sender).Tag.ToString());
        }
        /// <summary>
        /// The Tag holds NUMERO_FORMATADO, and Single throws unless exactly one listed agrupador
        /// has that value. A PACOTE is refused. An agrupador without CO_UNIDADE_ETIQUETA opens the
        /// modal, and any other agrupador is printed at once.
        /// </summary>
        private void btnImprimir_Click(object sender, RoutedEventArgs e)
        {
            var numeroFormatado = ((Button)sender).Tag.ToString();
            
            // The modal selector is cleared first, so a selection left from an earlier print is
            // not reused.
            selUnidadeEmpresaModal.Limpar();

            ViewModel.Agrupador = ViewModel.ListAgrupadores.Single(p => p.NUMERO_FORMATADO == numeroFormatado);

            if (ViewModel.Agrupador.CO_TIPO_GRUPO != (int)TipoGrupoEnum.PACOTE)
            {
                if (ViewModel.Agrupador.CO_UNIDADE_ETIQUETA == null)
                {
                    extImpressaoCaixaModal.Show();
                }
                else
                {
                    ImprimirEtiqueta();
                }
            }
            else
            {
                MessageBox.Show("Não é possível imprimir um Pacote novamente.", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }
        /// <summary>
        /// Pressing Enter copies the text and then takes the same validated search path as the
        /// button, with null arguments.
        /// </summary>
        private void txtNuPacote_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                ViewModel.NuAgrupador = txtNuPacote.Text;
                btnPesquisar_Click(null, null);
            }
        }

        /// <summary>
        /// The date fields are cleared only when the checkbox is checked. cboTipoGrupo returns to
        /// its first entry, column 8 is hidden, and the pager gets a new PaginacaoControl before
        /// LimparCmd runs.
        /// </summary>
        private void btnLimpar_Click(object sender, RoutedEventArgs e)
        {
            this.txtNuPacote.Text = String.Empty;
            if (cbxData.IsChecked.Equals(true))
            {
                this.dtFinal.Text = String.Empty;
                this.dtInicial.Text = String.Empty;
                cbxData.IsChecked = false;
            }
            ViewModel.PalavraChave = String.Empty;
            this.cboSituacao.SelectedIndex = -1;
            this.cboProduto.SelectedIndex = -1;
            this.cboTipoGrupo.SelectedIndex = 0;
            this.txtPalavraChave.Text = String.Empty;
            this.lstAgrupadores.Columns[8].Visibility = Visibility.Collapsed;
            this.dgpGrid.PgControl = new WelvoZo.Util.Paginacao.PaginacaoControl();
            ViewModel.LimparCmd.Execute(null);
            unidadeEtiqueta.Limpar();
        }

        private void btnEditar_Click(object sender, RoutedEventArgs e)
        {
            this.ViewModel.EditarCmd.Execute(((Button)sender).Tag.ToString());
        }

        /// <summary>
        /// Prints with only the empresa name and empty strings for unidade, produto and tipo
        /// documento, and never opens the PDF viewer.
        /// </summary>
        private void btnSalvarUnidade_Click(object sender, RoutedEventArgs e)
        {
            if (ViewModel.EmpresaModal == null)
            {
                MessageBox.Show("O campo empresa é obrigatório!", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }
            extImpressaoCaixaModal.Close();
            Impressao.ImprimirEtiquetaAgrupador(ViewModel.Agrupador, ViewModel.EmpresaModal.DS_NOME_EMPRESA, String.Empty, String.Empty, String.Empty);
            selUnidadeEmpresaModal.Limpar();
        }

        /// <summary>
        /// Stores the modal's empresa and unidade and saves them through SalvarUnidadeCmd. It then
        /// prints through ImprimirEtiqueta, which can use EmpresaModal's name when the agrupador
        /// has no VW_UNIDADE_ETIQUETA.
        /// </summary>
        private void btnSalvarImpressaoCaixaModal_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.EmpresaModal = selUnidadeEmpresaModal.Empresa;
            ViewModel.UnidadeModal = selUnidadeEmpresaModal.Unidade;
            ViewModel.SalvarUnidadeCmd.Execute(null);
            extImpressaoCaixaModal.Close();
            ImprimirEtiqueta();
            selUnidadeEmpresaModal.Limpar();
        }

        /// <summary>
        /// Requires EmpresaModal or the agrupador's VW_UNIDADE_ETIQUETA. The empresa name comes
        /// from VW_UNIDADE_ETIQUETA when it is present. A missing produto, tipo documento or
        /// unidade is passed as null.
        /// </summary>
        private void ImprimirEtiqueta()
        {
            if (ViewModel.EmpresaModal == null && ViewModel.Agrupador.VW_UNIDADE_ETIQUETA == null)
            {
                MessageBox.Show("O campo empresa é obrigatório!", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }
            if (ViewModel.Agrupador != null)
            {
                // Each print writes its PDF to a new GUID-named file in the directory of the
                // running executable, so successive prints do not share a file.
                Impressao.PathPDF = String.Format("{0}/{1}.pdf", System.IO.Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName), Guid.NewGuid());
                string produto = ViewModel.Agrupador.VW_PRODUTO != null ? ViewModel.Agrupador.VW_PRODUTO.NO_PRODUTO : null;
                string tipoDocumento = ViewModel.Agrupador.VW_TIPO_DOCUMENTO != null ? ViewModel.Agrupador.VW_TIPO_DOCUMENTO.DS_TIPO_DOCUMENTO : null;
                string nomeEmpresa = ViewModel.Agrupador.VW_UNIDADE_ETIQUETA != null ? ViewModel.Agrupador.VW_UNIDADE_ETIQUETA.DS_NOME_EMPRESA : ViewModel.EmpresaModal.DS_NOME_EMPRESA;
                string nomeUnidade = ViewModel.Agrupador.VW_UNIDADE_ETIQUETA != null ? ViewModel.Agrupador.VW_UNIDADE_ETIQUETA.DS_NOME_UNIDADE : null;

                Impressao.ImprimirEtiquetaAgrupador(ViewModel.Agrupador, nomeEmpresa, nomeUnidade, produto, tipoDocumento);
                
                // Unless ImpressoraTSC is set, the PDF just written is loaded into pdfViewer and
                // shown in chwPDF.
                if (!Impressao.ImpressoraTSC)
                {
                    pdfViewer.LoadDocument(Impressao.PathPDF, null);
                    chwPDF.Show();
                }
            }
            else
            {
                MessageBox.Show("O nome do produto ou tipo de documento estão incorretos!", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }

        private void btnLimparImpressaoCaixaModal_Click(object sender, RoutedEventArgs e)
        {
            selUnidadeEmpresaModal.Limpar();
        }
        
        /// <summary>
        /// Closing the PDF window also closes the empresa and unidade modal.
        /// </summary>
        private void chwPDF_Closed(object sender, EventArgs e)
        {
            this.extImpressaoCaixaModal.Close();
            this.chwPDF.Close();
        }

        private void txtPalavraChave_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                ViewModel.PalavraChave = txtPalavraChave.Text;
                btnPesquisar_Click(null, null);
            }
        }

        /// <summary>
        /// Runs only when CanSelectAgrupador is true, and it reads the agrupador at the row's index
        /// in ListAgrupadores. It replaces the header with a checkbox whose Tag is CO_SEQ_GRUPO.
        /// </summary>
        private void lstAgrupadores_LoadedRowHeaderPresenter(object sender, C1.WPF.DataGrid.DataGridRowEventArgs e)
        {
            if (ViewModel.CanSelectAgrupador)
            {
                var agrupador = ViewModel.ListAgrupadores[e.Row.Index];
                DataGridRowHeaderPresenter rowPresenter = e.Row.HeaderPresenter;
                if (agrupador != null)
                {

                    var stackPanel = new StackPanel { Orientation = Orientation.Horizontal };
                    var chk = new CheckBox
                    {
                        Tag = agrupador.CO_SEQ_GRUPO,
                        VerticalAlignment = VerticalAlignment.Center
                    };

                    stackPanel.Children.Add(chk);

                    // The handlers are attached before IsChecked is set, so restoring the check
                    // for a row already in AgrupadoresSelecionados runs chkSelecioneItem_Checked.
                    chk.Checked += chkSelecioneItem_Checked;
                    chk.Unchecked += chkSelecioneItem_Unchecked;

                    chk.IsChecked = false;

                    if (ViewModel.AgrupadoresSelecionados.IndexOf(agrupador) != -1)
                        chk.IsChecked = true;

                    rowPresenter.Content = null;
                    e.Row.HeaderPresenter.Content = stackPanel;

                }
            }
        }

        /// <summary>
        /// Removes the first selected entry whose CO_SEQ_GRUPO matches the Tag. Nothing changes
        /// when there is no match.
        /// </summary>
        private void chkSelecioneItem_Unchecked(object sender, RoutedEventArgs e)
        {
            if (ViewModel.AgrupadoresSelecionados.Any(c => c.CO_SEQ_GRUPO == Int64.Parse(((CheckBox)sender).Tag.ToString())))
            {
                ViewModel.AgrupadoresSelecionados.Remove(ViewModel.AgrupadoresSelecionados.Where(c => c.CO_SEQ_GRUPO == Int64.Parse(((CheckBox)sender).Tag.ToString())).First());
            }
        }

        /// <summary>
        /// In selection mode, the id goes to AgrupadorSelecionadoCmd and the result is raised on
        /// the parent, cast to ConsultaUnificadaGrupoView. Otherwise the matching ListAgrupadores
        /// entry is added unless its CO_SEQ_GRUPO is already selected.
        /// </summary>
        private void chkSelecioneItem_Checked(object sender, RoutedEventArgs e)
        {
            var coAgrupador = Int64.Parse(((CheckBox)sender).Tag.ToString());
            
            if(ViewModel.CanSelectAgrupador)
            {
                //Retornar Agrupador
                ViewModel.AgrupadorSelecionadoCmd.Execute(coAgrupador);
                ((ConsultaUnificadaGrupoView)ParentView).RaiseAgrupadorSelecionado(ViewModel.AgrupadorSelecionado);      
            }
            else
            {
                if (ViewModel.AgrupadoresSelecionados.Any(c => c.CO_SEQ_GRUPO == coAgrupador))
                    return;

                ViewModel.AgrupadoresSelecionados.Add(ViewModel.ListAgrupadores.Where(c => c.CO_SEQ_GRUPO == coAgrupador).First());
            }
        }

        /// <summary>
        /// Lets other views reset the filters by reusing btnLimpar_Click with null arguments.
        /// </summary>
        public void LimparCamposConsultaAgrupador()
        {
            this.btnLimpar_Click(null, null);
        }
    }
}
