/*
 * Search screen for groupings ("agrupadores") that moves the unit, product and metadata filters
 * into its view model, runs the search and paging commands, and shows the results in a C1 data
 * grid. Metadata filters are built at run time as rows of the gridMetadatas grid: label, input box
 * and remove button. Each control is registered under a prefixed name so the handlers can find it
 * again. Search and export raise the busy indicator before their command runs, and the commands'
 * WorkedCompleted handlers lower it. Rows can be picked through header check boxes, and labels can
 * be printed, with a modal that asks for the company and unit when the grouping has no label unit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using WelvoZo.Corporativo.Controls.Events;
using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.Infrastructure.Util;
using WelvoZo.Corporativo.POCO;
using C1.WPF.DataGrid;
using System.Windows.Controls;
using WelvoZo.Corporativo.Controls;
using WelvoZo.Corporativo.Infrastructure.Base;
using System.Windows;
using C1.WPF.PdfViewer;
using System.ComponentModel;
using TipoGrupoEnum = WelvoZo.Corporativo.POCO.Enums.TipoGrupo;

namespace WelvoZo.Corporativo.Module.Protocolo.Views
{
    /// <summary>
    /// Interação lógica para ConsultaAgrupadorView.xaml
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [ViewExport(RegionName = "ConsultaAgrupadorViewRegion")]
    public partial class ConsultaAgrupadorView : CLTabbedViewBase<ConsultaAgrupadorViewModel>
    {         
        public ConsultaAgrupadorView()
        {
            InitializeComponent();

            // Column 7 is the print column; it stays collapsed until a search filtered by the
            // "MICROFILME" group type shows it.
            dgrDocs.Columns[7].Visibility = Visibility.Collapsed;

            // The completion handlers are attached once here, so every later run of these commands
            // hides the busy indicator.
            ViewModel.BuscarAgrupadoresCmd.WorkedCompleted += BuscarAgrupadoresCmd_WorkedCompleted;
            ViewModel.ExportXlsCmd.WorkedCompleted += ExportXlsCmd_WorkedCompleted;

            // Export is offered only to supervisors and administrators.
            if (!UsuarioWPF.IsSupervisor() && !UsuarioWPF.IsAdministrador())
            {
                btnExportExcel.Visibility = Visibility.Collapsed;
            }
           
        }

        private void cboTipoGrupo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Reloads the metadata types that can be offered as filters for the group type just
            // chosen.
            ViewModel.CarregarMetasCmd.Execute(null);
        }

        private void btnAdicionarMetadado_Click(object sender, RoutedEventArgs e)
        {
            // The new row index is always RowDefinitions.Count - 1 after the Add below, so the
            // label, input and button all land on the same new row.
            if (ViewModel.MetadadoSelecionado != null)
            {
                RowDefinition row = new RowDefinition();
                row.Height = GridLength.Auto;
                gridMetadatas.RowDefinitions.Add(row);

                TextBlock label = new TextBlock();
                // The user description is preferred; when it is null or empty the plain
                // description is used instead.
                label.Text = ViewModel.MetadadoSelecionado.DS_DESCRICAO_USUARIO == null ? "" : ViewModel.MetadadoSelecionado.DS_DESCRICAO_USUARIO;
                if (label.Text == string.Empty)
                {
                    label.Text = ViewModel.MetadadoSelecionado.DS_DESCRICAO;
                }
                label.VerticalAlignment = VerticalAlignment.Center;
                label.HorizontalAlignment = HorizontalAlignment.Right;
                // Controls are named by a prefix plus CO_SEQ_METADATA ("t", "r", "m" or "txt");
                // for example, id 12 gives "t12", "r12" and either "m12" or "txt12". The remove
                // handler and CapturaValoresMetadados rely on these names.
                label.Name = "t" + ViewModel.MetadadoSelecionado.CO_SEQ_METADATA.ToString();
                gridMetadatas.RegisterName(label.Name, label);

                Button btnRemover = new Button();
                btnRemover.Content = "Remover";
                btnRemover.Margin = new Thickness(3, 5, 0, 0);
                btnRemover.Height = 26;
                // The metadata id travels in CommandParameter so the shared remove handler knows
                // which row to tear down.
                btnRemover.CommandParameter = ViewModel.MetadadoSelecionado.CO_SEQ_METADATA;
                btnRemover.Click += new RoutedEventHandler(btnRemoverMetadado_Click);
                btnRemover.Name = "r" + ViewModel.MetadadoSelecionado.CO_SEQ_METADATA.ToString();
                gridMetadatas.RegisterName(btnRemover.Name, btnRemover);

                ViewModel.MetadadosAdicionados.Add(ViewModel.MetadadoSelecionado);

                gridMetadatas.Children.Add(label);
                Grid.SetRow(label, gridMetadatas.RowDefinitions.Count - 1);
                Grid.SetColumn(label, 0);

                // A metadata type with a mask gets a MaskedTextBox named "m<id>"; otherwise it
                // gets a plain TextBox named "txt<id>".
                if (!string.IsNullOrEmpty(ViewModel.MetadadoSelecionado.DS_MASCARA))
                {
                    Microsoft.Windows.Controls.MaskedTextBox txt = new Microsoft.Windows.Controls.MaskedTextBox();
                    txt.Name = "m" + ViewModel.MetadadoSelecionado.CO_SEQ_METADATA.ToString();
                    txt.Mask = ViewModel.MetadadoSelecionado.DS_MASCARA;
                    txt.Margin = new Thickness(2);
                    txt.VerticalContentAlignment = VerticalAlignment.Center;
                    txt.BorderThickness = new Thickness(0);
                    txt.MinWidth = 200;
                    txt.MaxHeight = 200;
                    gridMetadatas.RegisterName(txt.Name, txt);
                    gridMetadatas.Children.Add(txt);
                    Grid.SetRow(txt, gridMetadatas.RowDefinitions.Count - 1);
                    Grid.SetColumn(txt, 1);
                }
                else
                {
                    TextBox txt = new TextBox();
                    txt.Name = "txt" + ViewModel.MetadadoSelecionado.CO_SEQ_METADATA.ToString();
                    txt.MinWidth = 200;
                    txt.MaxHeight = 200;

                    if (ViewModel.MetadadoSelecionado.NU_TAMANHO != null)
                    {
                        // NU_TAMANHO, when set, caps how many characters can be typed.
                        txt.MaxLength = (int)ViewModel.MetadadoSelecionado.NU_TAMANHO;
                    }

                    gridMetadatas.RegisterName(txt.Name, txt);
                    gridMetadatas.Children.Add(txt);
                    Grid.SetRow(txt, gridMetadatas.RowDefinitions.Count - 1);
                    Grid.SetColumn(txt, 1);
                }
                gridMetadatas.Children.Add(btnRemover);
                Grid.SetRow(btnRemover, gridMetadatas.RowDefinitions.Count - 1);
                Grid.SetColumn(btnRemover, 3);

                // The added type is dropped from the list of choices, and the list is rebuilt
                // sorted, so the same type cannot be added twice. The filter reads
                // MetadadoSelecionado, so that property must be cleared only afterwards.
                ViewModel.Metadados = new System.Collections.ObjectModel.ObservableCollection<TA_TIPO_METADATA>(ViewModel.Metadados.Where(n => n.CO_SEQ_METADATA != ViewModel.MetadadoSelecionado.CO_SEQ_METADATA).OrderBy(n => n.DS_DESCRICAO_USUARIO));

                ViewModel.MetadadoSelecionado = null;
            }
        }
        
        private void btnRemoverMetadado_Click(object sender, RoutedEventArgs e)
        {
            // CommandParameter was set to CO_SEQ_METADATA when the row was built; parsing its text
            // gives back the id.
            int idMetadado = int.Parse(((Button)sender).CommandParameter.ToString());
            
            // First throws if the id is not in MetadadosAdicionados.
            TA_TIPO_METADATA dropado = (ViewModel.MetadadosAdicionados.First(m => m.CO_SEQ_METADATA == idMetadado));
           
            // The type goes back into the choice list, which is then rebuilt in description order.
            ViewModel.Metadados.Add(dropado);
            ViewModel.Metadados = new System.Collections.ObjectModel.ObservableCollection<TA_TIPO_METADATA>(ViewModel.Metadados.OrderBy(n => n.DS_DESCRICAO_USUARIO));
            ViewModel.MetadadosAdicionados.Remove(dropado);

            // Only one of "txt" and "m" exists for a given id, so each name is looked up before it
            // is removed and unregistered. The emptied RowDefinition stays in place until
            // btnLimpar clears them all.
            if (gridMetadatas.FindName("t" + idMetadado.ToString()) != null)
            {
                gridMetadatas.Children.Remove((UIElement)gridMetadatas.FindName("t" + idMetadado.ToString()));
                gridMetadatas.UnregisterName("t" + idMetadado.ToString());
            }

            //txt
            if (gridMetadatas.FindName("txt" + idMetadado.ToString()) != null)
            {
                gridMetadatas.Children.Remove((UIElement)gridMetadatas.FindName("txt" + idMetadado.ToString()));
                gridMetadatas.UnregisterName("txt" + idMetadado.ToString());
            }

            //mask
            if (gridMetadatas.FindName("m" + idMetadado.ToString()) != null)
            {
                gridMetadatas.Children.Remove((UIElement)gridMetadatas.FindName("m" + idMetadado.ToString()));
                gridMetadatas.UnregisterName("m" + idMetadado.ToString());
            }

            gridMetadatas.Children.Remove((UIElement)gridMetadatas.FindName("r" + idMetadado.ToString()));
            gridMetadatas.UnregisterName("r" + idMetadado.ToString());
        }

        private void btnLimpar_Click(object sender, RoutedEventArgs e)
        {
            produtoTipoDocView.Limpar();
            dgrDocs.Columns[7].Visibility = Visibility.Collapsed;

            ViewModel.LimparCmd.Execute(null);
            dgGridPage.PgControl = ViewModel.PgControl;

            // The child count is taken once and index 0 is always removed, because each removal
            // shifts the remaining children down. Each named child is unregistered as well, so a
            // later add of the same metadata can register its names again.
            for (int i = gridMetadatas.Children.Count, j = 0; j < i; ++j)
            {
                string nome = ((FrameworkElement)gridMetadatas.Children[0]).Name;
                if (!string.IsNullOrEmpty(nome) && gridMetadatas.FindName(nome) != null)
                {
                    gridMetadatas.UnregisterName(nome);
                }
                gridMetadatas.Children.Remove(gridMetadatas.Children[0]);
            }
            gridMetadatas.RowDefinitions.Clear();

            // Going back to the first group type raises SelectionChanged, and so reloads the
            // metadata choices, when the index actually changes.
            cboTipoGrupo.SelectedIndex = 0;
        }

        private void btnPesquisar_Click(object sender, RoutedEventArgs e)
        {
            // A fresh dictionary is made for each search, so the Add calls in
            // CapturaValoresMetadados do not meet keys left over from a previous search.
            ViewModel.MetadadosCodigoValor = new Dictionary<int,string>();
            //verificar se filtro por tipo grupo for microfilme, para mostrar a coluna imprimir
            if (cboTipoGrupo.Text.ToUpper().Equals("MICROFILME"))
            {
                dgrDocs.Columns[7].Visibility = Visibility.Visible;
            }
            else
            {
                dgrDocs.Columns[7].Visibility = Visibility.Collapsed;
            }

            // The unit and product selectors are not bindable; their choices are handed over here.
            ViewModel.UnidadeCadastro = unidadeCadastro.Unidade;
            // The selectors' current values are copied in on every search, so the command sees the
            // latest choices.
            ViewModel.UnidadeEtiqueta = unidadeEtiqueta.Unidade;
            ViewModel.UnidadeOrigem = selUnidadeOrigem.Unidade;
            ViewModel.UnidadeDestino = selUnidadeDestino.Unidade;
            ViewModel.Produto = produtoTipoDocView.Produto;
            ViewModel.TipoDocumento = produtoTipoDocView.ProdutoTipoDocumento;
            // A new search always starts again at page 1.
            ViewModel.PgControl.PaginaAtual = 1;

            // Metadata values are read before the command runs, so the filters go into this
            // search.
            CapturaValoresMetadados();
            busyIndicator.IsBusy = true;
            ViewModel.BuscarAgrupadoresCmd.Execute(null);
        }

        private void btnExportExcel_Click(object sender, RoutedEventArgs e)
        {
            busyIndicator.IsBusy = true;

            ViewModel.ExportXlsCmd.Execute(null);
        }

        /// <summary>
        /// This runs only when rows can be selected. Each row header is replaced by a check box
        /// whose Tag holds CO_SEQ_GRUPO.
        /// </summary>
        private void dgrDocs_LoadedRowHeaderPresenter(object sender, C1.WPF.DataGrid.DataGridRowEventArgs e)
        {
            if (ViewModel.CanSelectAgrupador)
            {
                var item = e.Row.DataItem as TB_AGRUPADOR;
                var rowPresenter = e.Row.HeaderPresenter;

                if (item != null)
                {
                    StackPanel stkPanel = new StackPanel();
                    stkPanel.Orientation = Orientation.Horizontal;
                    var chk = new CheckBox();

                    chk.Tag = item.CO_SEQ_GRUPO;
                    chk.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                    stkPanel.Children.Add(chk);

                    // The handlers are attached before IsChecked is restored, so restoring a
                    // selected row to true also raises Checked.
                    chk.Checked += new RoutedEventHandler(chkSelecioneItem_Checked);
                    chk.Unchecked += new RoutedEventHandler(chkSelecioneItem_Unchecked);

                    chk.IsChecked = false;
                    // A row that is already in AgrupadoresSelecionados shows as checked when its
                    // header is loaded again.
                    if (ViewModel.AgrupadoresSelecionados.IndexOf(item) != -1)
                    {
                        chk.IsChecked = true;
                    }

                    rowPresenter.Content = null;
                    e.Row.HeaderPresenter.Content = stkPanel; 
                }
            }
        }

        void chkSelecioneItem_Unchecked(object sender, RoutedEventArgs e)
        {
            // The Tag is parsed back to the group id, and the matching selected grouping is
            // removed if it is present.
            if (ViewModel.AgrupadoresSelecionados.Any(c => c.CO_SEQ_GRUPO == long.Parse((((CheckBox)sender).Tag).ToString())))
            {
                ViewModel.AgrupadoresSelecionados.Remove(ViewModel.AgrupadoresSelecionados.Where(c => c.CO_SEQ_GRUPO == long.Parse((((CheckBox)sender).Tag).ToString())).First());
            }
        }

        void chkSelecioneItem_Checked(object sender, RoutedEventArgs e)
        {
            var coAgrupador = long.Parse((((CheckBox)sender).Tag).ToString());

            // In single-select mode the view model resolves the grouping from its id, and the
            // result is passed to the parent view, which must be a ConsultaUnificadaGrupoView for
            // the cast to succeed.
            if (ViewModel.CanSelectAgrupador)
            {
                ViewModel.AgrupadorSelecionadoCmd.Execute(coAgrupador);

                ((ConsultaUnificadaGrupoView)ParentView).RaiseAgrupadorSelecionado(ViewModel.AgrupadorSelecionado);
            }
            else
            {
                // In multi-select mode a grouping that is already selected is skipped; otherwise
                // it is taken from the current results, and First throws if it is not there.
                if (ViewModel.AgrupadoresSelecionados.Any(c => c.CO_SEQ_GRUPO == coAgrupador))
                {
                    return;
                }

                ViewModel.AgrupadoresSelecionados.Add(
                    ViewModel.Agrupadores.Where(c => c.CO_SEQ_GRUPO == coAgrupador).First());
            }
        }

        private void CapturaValoresMetadados()
        {
            // Only TextBox and MaskedTextBox children are read; the MaskedTextBox is handled
            // through the TextBox cast. Empty boxes add no filter.
            for (int i = 0; i < gridMetadatas.Children.Count; i++)
            {
                if (gridMetadatas.Children[i].GetType() == typeof(TextBox) ||
                    gridMetadatas.Children[i].GetType() == typeof(Microsoft.Windows.Controls.MaskedTextBox))
                {
                    TextBox txt = (TextBox)gridMetadatas.Children[i];

                    if (!string.IsNullOrEmpty(txt.Text))
                    {
                        // The id is recovered from the control name: "txt12" and "m12" both give
                        // 12. The value is then passed through LimparCampos.Limpar before it is
                        // stored.
                        short codTipoMetadado = short.Parse(txt.Name.Replace("txt", "").Replace("m", ""));
                        ViewModel.MetadadosCodigoValor.Add(codTipoMetadado, LimparCampos.Limpar(txt.Text));
                    }
                }
            }
        }

        #region Impressão

        private void btnImprimir_Click(object sender, RoutedEventArgs e)
        {
            // The print button's Tag holds NUMERO_FORMATADO, and Single requires exactly one
            // grouping in the results with that number.
            var numeroFormatado = ((Button)sender).Tag.ToString();
            selUnidadeEmpresaModal.Limpar();

            ViewModel.AgrupadorImpressao = ViewModel.Agrupadores.Single(p => p.NUMERO_FORMATADO == numeroFormatado);

            // A package ("PACOTE") cannot be printed again. Any other grouping with no label unit
            // opens the modal to ask for one; otherwise the label is printed at once.
            if (ViewModel.AgrupadorImpressao.CO_TIPO_GRUPO != (int)TipoGrupoEnum.PACOTE)
            {
                if (!ViewModel.AgrupadorImpressao.CO_UNIDADE_ETIQUETA.HasValue)
                {
                    extImpressaoCaixaModal.Show();
                }
                else
                {
                    this.ImprimirEtiqueta();
                }
            }
            else
            {
                Microsoft.Windows.Controls.MessageBox.Show("Não é possível imprimir um Pacote novamente.", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        private void btnEditar_Click(object sender, RoutedEventArgs e)
        {
            var coSeqAgrupador = ((Button)sender).Tag.ToString();
            
            // The Tag carries the grouping's sequence as text, and it is passed on unchanged to
            // the command.
            ViewModel.EditarCmd.Execute(coSeqAgrupador);
        }

        private void btnTramite_Click(object sender, RoutedEventArgs e)
        {
            var coSeqAgrupador = ((Button)sender).Tag.ToString();

            ViewModel.PesquisarTramitesCmd.Execute(coSeqAgrupador);
        }
        #endregion

        private void dgGridPage_DataPageEventHandler(object sender, CLDataPageEventArgs args)
        {
            // Page changes are ignored while there are no results.
            if (ViewModel.Agrupadores == null || ViewModel.Agrupadores.Count == 0) return;

            ViewModel.PgControl.PaginaAtual = args.NuPagina;
            busyIndicator.IsBusy = true;
            ViewModel.PaginarCmd.Execute(null);
        }

        void BuscarAgrupadoresCmd_WorkedCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            dgGridPage.PgControl = ViewModel.PgControl;
            busyIndicator.IsBusy = false;
        }

        void ExportXlsCmd_WorkedCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            busyIndicator.IsBusy = false;
        }

        private void btnLimparImpressaoCaixaModal_Click(object sender, RoutedEventArgs e)
        {
            selUnidadeEmpresaModal.Limpar();
        }

        private void btnSalvarImpressaoCaixaModal_Click(object sender, RoutedEventArgs e)
        {
            // The company and unit picked in the modal are saved first, and then the label is
            // printed with them.
            this.ViewModel.EmpresaModal = selUnidadeEmpresaModal.Empresa;
            this.ViewModel.UnidadeModal = selUnidadeEmpresaModal.Unidade;
            this.ViewModel.SalvarUnidadeCmd.Execute(null);

            extImpressaoCaixaModal.Close();
            
            this.ImprimirEtiqueta();

            // The selector is cleared after printing, so the next modal opens empty.
            selUnidadeEmpresaModal.Limpar();
        }

        private void ImprimirEtiqueta()
        {
            // A company must come either from the modal or from the grouping's label unit.
            if (ViewModel.EmpresaModal == null && ViewModel.AgrupadorImpressao.VW_UNIDADE_ETIQUETA == null)
            {
                Microsoft.Windows.Controls.MessageBox.Show("O campo empresa é obrigatório!", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            else
            {
                if (ViewModel.AgrupadorImpressao != null)
                {
                    // Each print writes to a new GUID-named PDF in the folder of the running
                    // executable, so earlier files are not overwritten.
                    Impressao.PathPDF = string.Format("{0}/{1}.pdf", System.IO.Path.GetDirectoryName(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName), Guid.NewGuid());
                    
                    var noProduto = this.ViewModel.AgrupadorImpressao.VW_PRODUTO != null ? this.ViewModel.AgrupadorImpressao.VW_PRODUTO.NO_PRODUTO : null;
                    var noTipoDocumento = this.ViewModel.AgrupadorImpressao.VW_TIPO_DOCUMENTO != null ? this.ViewModel.AgrupadorImpressao.VW_TIPO_DOCUMENTO.DS_TIPO_DOCUMENTO : null;
                    // The company name comes from the label unit when the grouping has one,
                    // otherwise from the modal. The unit name comes only from the label unit.
                    var nomeEmpresa = this.ViewModel.AgrupadorImpressao.VW_UNIDADE_ETIQUETA != null ? this.ViewModel.AgrupadorImpressao.VW_UNIDADE_ETIQUETA.DS_NOME_EMPRESA : this.ViewModel.EmpresaModal.DS_NOME_EMPRESA;
                    var nomeUnidade = this.ViewModel.AgrupadorImpressao.VW_UNIDADE_ETIQUETA != null ? this.ViewModel.AgrupadorImpressao.VW_UNIDADE_ETIQUETA.DS_NOME_UNIDADE : null;

                    Impressao.ImprimirEtiquetaAgrupador(this.ViewModel.AgrupadorImpressao, nomeEmpresa, nomeUnidade, noProduto, noTipoDocumento);
                    
                    // The PDF preview opens only when Impressao reports neither a TSC printer nor
                    // the absence of any printer.
                    if (!Impressao.ImpressoraTSC && !Impressao.NenhumaImpressora)
                    {
                        pdfViewer.LoadDocument(Impressao.PathPDF, null);
                        chwPDF.Show();
                    }
                }
                else
                {
                    Microsoft.Windows.Controls.MessageBox.Show("O nome do produto ou tipo de documento estão incorretos!", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
        }

        private void chwPDF_Closed(object sender, EventArgs e)
        {
            // Closing the preview also closes the unit modal, in case printing started from it.
            extImpressaoCaixaModal.Close();
            chwPDF.Close();
        }
        
        /// <summary>
        /// Método adicionado para ser chamado de outra view.
        /// </summary>
        public void LimparCamposConsultaAgrupador()
        {
            // btnLimpar_Click does not use its sender or event arguments, so nulls are enough
            // here.
            this.btnLimpar_Click(null, null);
        }
    }
}
