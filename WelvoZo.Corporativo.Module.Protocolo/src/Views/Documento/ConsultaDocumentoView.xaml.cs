/*
 * Runs a document search screen. It copies the filters typed in the view into the view model,
 * checks them in ValidarCampos, and then runs the view model's search, Excel export or PDF command
 * while busyIndicator1 is shown; each command's WorkedCompleted handler turns the indicator off
 * again. Each result row gets a header checkbox for selection and, when the document has children,
 * a toggle that asks the view model to insert or remove the child rows. Selected documents live in
 * ViewModel.DocumentosSelecionados, and selecting a parent also selects its direct children. A
 * modal lists the selected documents that have images for PDF download; its order can be changed
 * by drag and drop or by up/down buttons, either in selection order or in the digitization-date
 * order picked with two radio buttons. Dispose detaches commands and child views and is exposed to
 * the view model as DisposeCmd.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Configuration;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using C1.WPF;
using C1.WPF.DataGrid;
using WelvoZo.Corporativo.Controls;
using WelvoZo.Corporativo.Controls.Events;
using WelvoZo.Corporativo.Controls.ExtensionMethods;
using WelvoZo.Corporativo.Controls.Views;
using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.Infrastructure.Util;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Util.Paginacao;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Windows.Controls;
using DataGridCellEventArgs = C1.WPF.DataGrid.DataGridCellEventArgs;
using DataGridRow = C1.WPF.DataGrid.DataGridRow;
using DataGridRowDetailsEventArgs = C1.WPF.DataGrid.DataGridRowDetailsEventArgs;
using DataGridRowEventArgs = C1.WPF.DataGrid.DataGridRowEventArgs;
using MessageBox = Microsoft.Windows.Controls.MessageBox;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Documento
{
    /// <summary>
    /// Interaction logic for ConsultaDocumentoView.xaml
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [ViewExport(RegionName = "ConsultaDocumentoRegion")]
    public partial class ConsultaDocumentoView : CLTabbedViewBase<ConsultaDocumentoViewModel>
    {
        #region membros

        /// <summary>
        /// Reset to true at the start of every ValidarCampos call and cleared when tramite filters
        /// or a product are in use, so the final "some filter is required" rule applies only when
        /// neither of those is present.
        /// </summary>
        private bool _validBusca = true;

        /// <summary>
        /// Read once per instance from the ProdutosEtiquetaMinuta app setting. A missing key makes
        /// AppSettings return null and ToString throw, and a non-numeric value makes Int16.Parse
        /// throw, so in either case the view cannot be constructed.
        /// </summary>
        private short _coProdutoMinuta =
            Int16.Parse(ConfigurationManager.AppSettings["ProdutosEtiquetaMinuta"].ToString());

        /// <summary>
        /// Metadata items the user has added as search fields. Button_Click moves an item here from
        /// ViewModel.ListaMetadados, and buttonRemover_Click moves it back.
        /// </summary>
        private List<RL_PRODUTO_TIPODOC_METADATA> ListaMetadaVinc;

        // armazena os filhos já abertos.
        private List<string> tgBtnsChecked = new List<string>();
        private TB_DOCUMENTOS docSelecionado;

        /// <summary>
        /// Reorders the rows of the PDF modal grid. The grid itself becomes a drop target in the
        /// constructor, and each row presenter becomes both drag source and drop target as it
        /// loads.
        /// </summary>
        private C1DragDropManager _ddmDocumentoSelecionado = new C1DragDropManager();

        /// <summary>
        /// Guarta os ids de metadados que foram incluidos na pesquisa.
        /// </summary>
        private List<int> metasAdd = new List<int>();

        /// <summary>
        /// When true, ValidarCampos reads the free-text metadata value from txtCustomMask;
        /// otherwise it reads it from txtCustom.
        /// </summary>
        private bool _isMetaComMascara;

        /// <summary>
        /// Handed to the view model as LoadTelaAnexoCmd, so the view model can drive LoadTelaAnexo
        /// with either a message string or a ConsultarDocArgs.
        /// </summary>
        private ICommand _cmdTelaAnexo;

        #endregion

        #region construtores

        /// <summary>
        /// Builds the XAML tree, wires the view model commands, drag and drop and the size handler,
        /// and hides Excel export for users who are neither supervisor nor administrator.
        /// </summary>
        public ConsultaDocumentoView()
        {
            InitializeComponent();
            // Must come after InitializeComponent because it uses named elements such as
            // gridMetadatas and produtoTipoDocView.
            Inicializar();
            //Comandos do DragDrop
            _ddmDocumentoSelecionado.RegisterDropTarget(dgrDocsPDFs, true);
            // The handler swaps the dragged row with the target row in whichever list the modal
            // currently shows.
            _ddmDocumentoSelecionado.DragDrop += _ddmDocumentoSelecionado_DragDrop;

            // Keeps tipoDocView stretched to the view's full size whenever the view is resized.
            this.SizeChanged += ConsultaDocumentoView_SizeChanged;

            this.Loaded += ConsultaDocumentoView_Loaded;

            // The role check only hides the button; the Loaded handler may hide it again for the
            // document-picking mode.
            if (!UsuarioWPF.IsSupervisor() && !UsuarioWPF.IsAdministrador())
            {
                btnExportExcel.Visibility = Visibility.Hidden;
            }

            // Lets the view model ask the view to tear itself down through Dispose.
            ViewModel.DisposeCmd = new DelegateCommand(Dispose);
        }

        private void ConsultaDocumentoView_Loaded(object sender, RoutedEventArgs e)
        {
          
            // Deferred to ContextIdle so the check runs after pending layout and binding work. In
            // that mode both buttons are hidden whatever the user's role.
            Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle, new Action(() =>
           {
               // Desabilita os botoes de exportar excel e PDF quando a tela de consulta de documento
               // e aberta a partir da tela de liberacao dos documentos.
               if (ViewModel.CanSelectDocument)
               {
                   btnPDFDocumento.Visibility = Visibility.Hidden;
                   btnExportExcel.Visibility = Visibility.Hidden;
               }
           }));
        }


        #endregion

        #region private methods

        private void ConsultaDocumentoView_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            AtualizarTamanho();
        }

        /// <summary>
        /// Called on every SizeChanged. tipoDocView follows ActualHeight and ActualWidth, which
        /// already reflect the new size.
        /// </summary>
        private void AtualizarTamanho()
        {
            tipoDocView.Height = this.ActualHeight;
            tipoDocView.Width = this.ActualWidth;
        }

        /// <summary>
        /// Handles the parameter of LoadTelaAnexoCmd. A string is only shown as a message box over
        /// the main window and the method returns. Any other value is treated as ConsultarDocArgs,
        /// whose nullable parts each apply independently.
        /// </summary>
        private void LoadTelaAnexo(object obj)
        {
            if (obj is string)
            {
                MessageBox.Show(Application.Current.MainWindow, (string) obj,
                                "Protocolo",
                                MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            var arg = obj as ConsultarDocArgs;

            // A product sets both the picker's product type and the product the view model
            // searches by.
            if (arg.Produto != null)
            {
                var paramProduto = (TB_PRODUTO) arg.Produto;
                produtoTipoDocView.TipoProduto = paramProduto.CO_TIPO_PRODUTO;
                ViewModel.ProdutoConsulta = paramProduto;
            }
            if (arg.CodigoTipoDoc != null)
            {
                // The type code is resolved through TipoDocumentoCache and becomes the search
                // document type.
                var tipodoc = TipoDocumentoCache.GetRlProdTipoDoc((int) arg.CodigoTipoDoc);
                ViewModel.TipoDocumentoConsulta = tipodoc;
            }
            // With TravarDocs set, the picker is enabled only when TravarDocs is false, only the
            // product filter expander stays open, and Limpar is disabled so the preset filters
            // cannot be cleared. For example, TravarDocs = true locks the picker. With TravarDocs
            // null, both the picker and Limpar are enabled.
            if (arg.TravarDocs != null)
            {
                produtoTipoDocView.IsEnabled = !(bool) arg.TravarDocs;
                expBuscaRapida.IsExpanded = false;
                expFiltroProduto.IsExpanded = true;
                expFiltroTramite.IsExpanded = false;
                btnLimpar.IsEnabled = false;
            }
            else
            {
                btnLimpar.IsEnabled = true;
                produtoTipoDocView.IsEnabled = true;
            }

            // The optional phrase is shown in lblInfo; without one, the label is hidden and
            // emptied so text from an earlier call does not remain.
            if (arg.Frase != null)
            {
                lblInfo.Visibility = Visibility.Visible;
                lblInfo.Content = arg.Frase;
            }
            else
            {
                lblInfo.Visibility = Visibility.Hidden;
                lblInfo.Content = "";
            }

            // Every call that reaches here leaves the view at a fixed height of 550.
            Height = 550;
        }

        /// <summary>
        /// Gives gridMetadatas its own NameScope. The dynamic metadata controls registered with
        /// prefixed names are then kept in the grid, apart from the view's own scope, where the
        /// "cb" checkbox names live.
        /// </summary>
        private void Inicializar()
        {
            ListaMetadaVinc = new List<RL_PRODUTO_TIPODOC_METADATA>();
            NameScope.SetNameScope(gridMetadatas, new NameScope());

            // Each completion handler turns off the busy indicator that the corresponding click
            // handler turned on.
            ViewModel.PesquisarCmd.WorkedCompleted += PesquisarCmd_WorkedCompleted;
            ViewModel.ExportXslCmd.WorkedCompleted += ExportXslCmd_WorkedCompleted;
            ViewModel.BaixarPDFCmd.WorkedCompleted += BaixarPDFCmd_WorkedCompleted;

            _cmdTelaAnexo = new DelegateCommand<object>(LoadTelaAnexo);

            ViewModel.LoadTelaAnexoCmd = _cmdTelaAnexo;

            // The product and type chosen in the picker narrow the search; the type also fills
            // the metadata list offered for the search.
            produtoTipoDocView.ViewModel.PropertyChanged += (s, e) =>
            {
                // Picker properties other than these two are ignored.
                if (e.PropertyName == "ProdutoSelecionado")
                    ViewModel.ProdutoConsulta = produtoTipoDocView.Produto;
                else if (e.PropertyName == "RlProdutoTipoDocSelecionada")
                    ViewModel.TipoDocumentoConsulta = produtoTipoDocView.ProdutoTipoDocumento;
            };
        }

        /// <summary>
        /// Pairs with btnImprimirPDF_Click, which turns the indicator on before running
        /// BaixarPDFCmd.
        /// </summary>
        private void BaixarPDFCmd_WorkedCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            busyIndicator1.IsBusy = false;
        }

        /// <summary>
        /// Adds a row to gridMetadatas for the metadata currently chosen in ViewModel.Metadado: a
        /// label in column 0, a MaskedTextBox (when the type has a mask) or a TextBox in column 1,
        /// and a Remover button in column 3, all on a new Auto-height row. Controls are registered
        /// as prefix plus CO_METADATA: "t" for the label, "m" for the masked box, "txt" for the
        /// plain box and "r" for the button. For example, metadata 12 without a mask gives t12,
        /// txt12 and r12. Nothing happens when no metadata is chosen.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (ViewModel.Metadado != null)
            {
                RowDefinition rd = new RowDefinition();
                rd.Height = GridLength.Auto;

                gridMetadatas.RowDefinitions.Add(rd);

                TextBlock lbl = new TextBlock();
                // Prefers the user-facing description; a null or empty one falls back to
                // DS_DESCRICAO.
                var desc = (ViewModel.Metadado.TA_TIPO_METADATA.DS_DESCRICAO_USUARIO == null) ? "" : ViewModel.Metadado.TA_TIPO_METADATA.DS_DESCRICAO_USUARIO;
                if (desc == string.Empty)
                    desc = ViewModel.Metadado.TA_TIPO_METADATA.DS_DESCRICAO;
                lbl.Text = desc;
                lbl.VerticalAlignment = VerticalAlignment.Center;
                lbl.HorizontalAlignment = HorizontalAlignment.Right;
                lbl.Name = "t" + ViewModel.Metadado.CO_METADATA;
                gridMetadatas.RegisterName(lbl.Name, lbl);


                Button remover = new Button();
                remover.Content = "Remover";
                remover.Margin = new Thickness(3, 5, 0, 0);
                remover.Height = 26;
                // Carries the metadata id so that buttonRemover_Click knows which controls and
                // list entries to undo.
                remover.CommandParameter = ViewModel.Metadado.CO_METADATA;
                remover.Click += buttonRemover_Click;
                remover.Name = "r" + ViewModel.Metadado.CO_METADATA;
                gridMetadatas.RegisterName(remover.Name, remover);

                ListaMetadaVinc.Add(ViewModel.Metadado);
                gridMetadatas.Children.Add(lbl);
                Grid.SetRow(lbl, gridMetadatas.RowDefinitions.Count - 1);
                Grid.SetColumn(lbl, 0);

                // A mask on the metadata type selects the masked box, registered with the "m"
                // prefix; otherwise a plain box with the "txt" prefix is used. ValidarCampos and
                // the removal code depend on these prefixes.
                if (!String.IsNullOrEmpty(ViewModel.Metadado.TA_TIPO_METADATA.DS_MASCARA))
                {
                    MaskedTextBox txt = new MaskedTextBox();
                    txt.Name = "m" + ViewModel.Metadado.CO_METADATA;
                    txt.Mask = ViewModel.Metadado.TA_TIPO_METADATA.DS_MASCARA;
                    txt.Margin = new Thickness(2);
                    txt.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
                    txt.BorderThickness = new Thickness(0);
                    txt.MinWidth = 200;
                    txt.MaxHeight = 200;
                    txt.TextChanged += txtValida_TextChanged;

                    gridMetadatas.RegisterName(txt.Name, txt);
                    gridMetadatas.Children.Add(txt);
                    Grid.SetRow(txt, gridMetadatas.RowDefinitions.Count - 1);
                    Grid.SetColumn(txt, 1);
                }
                else
                {
                    TextBox txt = new TextBox();
                    txt.Name = "txt" + ViewModel.Metadado.CO_METADATA;
                    txt.MinWidth = 200;
                    txt.MaxHeight = 200;
                    // The length limit applies only when the metadata type defines NU_TAMANHO.
                    if (ViewModel.Metadado.TA_TIPO_METADATA.NU_TAMANHO != null)
                        txt.MaxLength = (int)ViewModel.Metadado.TA_TIPO_METADATA.NU_TAMANHO;
                    txt.TextChanged += txtValida_TextChanged;
                    gridMetadatas.RegisterName(txt.Name, txt);
                    gridMetadatas.Children.Add(txt);
                    Grid.SetRow(txt, gridMetadatas.RowDefinitions.Count - 1);
                    Grid.SetColumn(txt, 1);
                }

                gridMetadatas.Children.Add(remover);
                Grid.SetRow(remover, gridMetadatas.RowDefinitions.Count - 1);

                Grid.SetColumn(remover, 3);

                // Remembered so that btnLimpar_Click can find and unregister this id's controls.
                metasAdd.Add((int) ViewModel.Metadado.CO_METADATA);
                // Removing the item from the choice list keeps the same metadata from being added
                // twice while its row is shown.
                ViewModel.ListaMetadados.Remove(ViewModel.Metadado);
            }
        }

        private void txtValida_TextChanged(object sender, TextChangedEventArgs e)
        {
        }

        /// <summary>
        /// Reverses Button_Click for one metadata id. It returns the item to
        /// ViewModel.ListaMetadados, drops it from ListaMetadaVinc and metasAdd, and removes and
        /// unregisters the label, the input box and the button. First throws if the id is not in
        /// ListaMetadaVinc.
        /// </summary>
        private void buttonRemover_Click(object sender, RoutedEventArgs e)
        {
            // The id comes from the CommandParameter that Button_Click set.
            int idMetadado = int.Parse(((Button)sender).CommandParameter.ToString());

            RL_PRODUTO_TIPODOC_METADATA meta = (from m in ListaMetadaVinc where m.CO_METADATA == idMetadado select m).First();
                                             
            ViewModel.ListaMetadados.Add(meta);
            ListaMetadaVinc.Remove(meta);

            // Each lookup is guarded because, for a given id, only one of the "txt" and "m" boxes
            // exists.
            if (this.gridMetadatas.FindName("t" + idMetadado) != null)
            {
                this.gridMetadatas.Children.Remove((UIElement)this.gridMetadatas.FindName("t" + idMetadado));
                this.gridMetadatas.UnregisterName("t" + idMetadado);
            }

            if (this.gridMetadatas.FindName("txt" + idMetadado) != null)
            {
                this.gridMetadatas.Children.Remove((UIElement)this.gridMetadatas.FindName("txt" + idMetadado));
                this.gridMetadatas.UnregisterName("txt" + idMetadado);
            }

            if (this.gridMetadatas.FindName("m" + idMetadado) != null)
            {
                this.gridMetadatas.Children.Remove((UIElement)this.gridMetadatas.FindName("m" + idMetadado));
                this.gridMetadatas.UnregisterName("m" + idMetadado);
            }

            metasAdd.Remove(idMetadado);
            // The "r" button always exists here because it is the control that raised this
            // handler.
            this.gridMetadatas.Children.Remove((UIElement)this.gridMetadatas.FindName("r" + idMetadado));
            this.gridMetadatas.UnregisterName("r" + idMetadado);
        }

        /// <summary>
        /// Runs the search only when validation passes. Clearing tgBtnsChecked keeps toggles from
        /// earlier results from being reopened on the new rows.
        /// </summary>
        private void btnPesquisar_Click(object sender, RoutedEventArgs e)
        {
            if (ValidarCampos())
            {
                busyIndicator1.IsBusy = true;
                tgBtnsChecked = new List<string>();
                // Passes an empty string where paging passes a page number.
                ViewModel.PesquisarCmd.Execute("");
            }
        }

        /// <summary>
        /// Copies the view's filters into the view model and returns whether the search may run,
        /// showing a message for the first failing rule. The rules are: the envelope must start
        /// with "01" or "02"; any tramite filter needs both dates, a start not after the end, and
        /// at least one unit; a product without an end date needs another filter; and, absent
        /// those, at least one of document, envelope, grouper or document unit must be filled. The
        /// view model keeps the copied values even when false is returned.
        /// </summary>
        private bool ValidarCampos()
        {
            _validBusca = true;

            // The filters typed in this view are handed to the view model before checking them.
            ViewModel.UnidadeSegmento = selUnidadeDocumento.Unidade;
            ViewModel.UnidadeOrigemTramite = selUnidadeOrigem.Unidade;
            ViewModel.UnidadeDestinoTramite = selUnidadeDestino.Unidade;
            ViewModel.DataInicial = dtDe.Value;
            ViewModel.DataFinal = dtAte.Value;

            // Uppercased before both the check and the hand-off, so "01ab" is stored as "01AB". An
            // empty box skips the prefix rule.
            string numeroEnvelope = this.txtNumeroEnvelope.Text.ToUpper();
            ViewModel.NumeroEnvelope = numeroEnvelope;

            if (numeroEnvelope.Length > 0)
            {
                if (!numeroEnvelope.StartsWith("01") && !numeroEnvelope.StartsWith("02"))
                {
                    MessageBox.Show("O número do envelope deve começar com o tipo 01 ou 02.",
                                    "Envelope",
                                    MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return false;
                }
            }
                // The raw text is stored first and replaced below by the formatted number when it
                // is not empty.
                ViewModel.CodDocumento = txtDocumento.Text;

                // Rebuilt on each call. Every input box in gridMetadatas becomes one entry: the
                // key is a new TA_TIPO_METADATA carrying only the id, and the value is the box
                // text passed through Limpar.
                ViewModel.ListaMetasVinc = new Dictionary<TA_TIPO_METADATA, string>();
                for (int i = 0; i < gridMetadatas.Children.Count; i++)
                {
                    // The exact type comparison picks out the two input box kinds, so labels and
                    // Remover buttons are skipped.
                    if (gridMetadatas.Children[i].GetType() == typeof(TextBox) || gridMetadatas.Children[i].GetType() == typeof(MaskedTextBox))
                    {
                        TA_TIPO_METADATA ta = new TA_TIPO_METADATA();
                        TextBox txt = (TextBox)gridMetadatas.Children[i];

                        // Recovers the id by stripping the name prefixes: "txt12" gives "12" and
                        // "m12" gives "12".
                        ta.CO_SEQ_METADATA = short.Parse(txt.Name.Replace("txt", "").Replace("m", ""));
                        ViewModel.ListaMetasVinc.Add(ta, txt.Text.Limpar());
                    }
                }

                // The single free-text metadata value comes from the masked or the plain box,
                // depending on _isMetaComMascara.
                var meta = "";
                if (_isMetaComMascara)
                {
                    meta = ((TextBox)this.txtCustomMask).Text;
                }
                else
                {
                    meta = this.txtCustom.Text;
                }
                ViewModel.TxMetadata = meta.Limpar();

                if (txtDocumento.Text != string.Empty)
                {
                    ViewModel.CodDocumento = txtDocumento.Text.FormataNumeroDocumento().ToString();
                }

                // The grouper number is copied only when non-empty; an empty box leaves the view
                // model's previous value in place.
                if (!string.IsNullOrEmpty(txtNumeroAgrupador.Text))
                {
                    ViewModel.NumeroAgrupador = txtNumeroAgrupador.Text;
                }

                // Validacoes dos dados do Trâmite.
                if (dtAte.Value != null || dtDe.Value != null || selUnidadeDestino.Unidade != null || selUnidadeOrigem.Unidade != null)
                {
                    // A tramite filter counts as a search filter by itself, so the final check
                    // below is skipped once it passes these rules.
                    _validBusca = false;

                    if (dtAte.Value == null)
                    {
                        MessageBox.Show("É necessário selecionar a data de fim do trâmite",
                            "Protocolo",
                            MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return false;
                    }

                    if (dtDe.Value == null)
                    {
                        MessageBox.Show("É necessário selecionar a data de inicio do trâmite",
                            "Protocolo",
                            MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return false;
                    }

                    // Equal dates pass. A start of the 10th with an end of the 5th is rejected.
                    if (dtAte.Value.Value < dtDe.Value.Value)
                    {
                        MessageBox.Show("A data inicial não pode ser maior que a data final.",
                            "Protocolo",
                            MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return false;
                    }

                    // The document unit also satisfies this rule, not only the tramite origin or
                    // destination.
                    if (selUnidadeDestino.Unidade == null && selUnidadeOrigem.Unidade == null && selUnidadeDocumento.Unidade == null)
                    {
                        MessageBox.Show("É necessário escolher alguma unidade na pesquisa de trâmites",
                            "Protocolo",
                            MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return false;
                    }
                }

                // A product counts as a filter, but without an end date it needs another one. For
                // example, a product alone with no dates, units or metadata is rejected.
                if (produtoTipoDocView.Produto != null)
                {
                    _validBusca = false;
                    if (!ViewModel.DataFinal.HasValue)
                    {
                        // caso data final nao esteja preenchida, verifica se algum outro campo foi digitado
                        // caso nao tenha, emite uma mensagem para o usuario
                        if (!ViewModel.DataInicial.HasValue && selUnidadeOrigem.Unidade == null &&
                           selUnidadeDestino.Unidade == null && 
                           string.IsNullOrEmpty(ViewModel.TxMetadata) && ViewModel.ListaMetasVinc.Count == 0)
                        {
                          MessageBox.Show("É necessário mais um filtro de pesquisa!",
                                          "Protocolo",
                                          MessageBoxButton.OK, MessageBoxImage.Asterisk);
                          return false;
                        }
                    }
                }

                // Reached with _validBusca still true only when no tramite filter and no product
                // were given.
                if (_validBusca && string.IsNullOrEmpty(txtDocumento.Text) && string.IsNullOrEmpty(txtNumeroEnvelope.Text) && string.IsNullOrEmpty(txtNumeroAgrupador.Text)
                    && ViewModel.UnidadeSegmento == null)
                {
                    MessageBox.Show("É necessário algum filtro para pesquisa!",
                                    "Protocolo",
                                    MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return false;
                }

                return true;
        }

        /// <summary>
        /// Runs when the search finishes; the pager then takes the page state the view model
        /// produced.
        /// </summary>
        private void PesquisarCmd_WorkedCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            busyIndicator1.IsBusy = false;

            dgGridPage.PgControl = ViewModel.PgControl;
        }

        private void _backThread_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = 1000;
        }

        private void Pesquisar()
        {
        }

        #endregion

        #region Eventos Tela

        /// <summary>
        /// Enter in the document box runs the same path as the search button, with null event
        /// arguments.
        /// </summary>
        private void txtDocumento_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                btnPesquisar_Click(sender, null);
            }
        }


        private void textBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ((Storyboard) Resources["Final"]).Begin();
        }

        private void Grid_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// The checkbox Tag holds the document id that DocSelecionadoCmd expects.
        /// </summary>
        private void Complete_Checked(object sender, RoutedEventArgs e)
        {
            long coDocumento = long.Parse(((CheckBox)sender).Tag.ToString());
            ViewModel.DocSelecionadoCmd.Execute(coDocumento);
        }


        /// <summary>
        /// Public entry point for resetting the screen; it reuses the Limpar click handler, which
        /// does not use its arguments.
        /// </summary>
        public void LimparCamposConsultaDocumento()
        {
            btnLimpar_Click(null, null);
        }

        /// <summary>
        /// Resets every filter, removes the dynamic metadata controls, empties results and
        /// selection, sets the pager to page 0 with 0 records, and finally runs LimparCamposCmd so
        /// the view model can reset its own state.
        /// </summary>
        public void btnLimpar_Click(object sender, RoutedEventArgs e)
        {
            txtCustom.Text = string.Empty;
            txtDocumento.Text = string.Empty;
            txtNumeroEnvelope.Text = string.Empty;
            txtNumeroAgrupador.Text = string.Empty;
            tipoDocView.Visibility = Visibility.Hidden;

            ViewModel.SemImagem = true;
            ViewModel.ComImagem = true;
            ViewModel.DocumentosSelecionados = new ObservableCollection<TB_DOCUMENTOS>();
            // Gives the label "Baixar 0 PDFs", matching the emptied selection.
            ViewModel.LabelBtnPDFs = "Baixar " + 0 + " PDFs";

            // Names are unregistered here because the Children.Clear below only detaches the
            // controls. A later Button_Click for the same id would otherwise call RegisterName
            // with a name still in the grid's scope, which throws.
            foreach (var m in metasAdd)
            {
                var id = m.ToString();

                if (this.gridMetadatas.FindName("t" + id) != null)
                {
                    this.gridMetadatas.Children.Remove((UIElement)this.gridMetadatas.FindName("t" + id));
                    this.gridMetadatas.UnregisterName("t" + id);
                }

                if (this.gridMetadatas.FindName("txt" + id) != null)
                {
                    this.gridMetadatas.Children.Remove((UIElement)this.gridMetadatas.FindName("txt" + id));
                    this.gridMetadatas.UnregisterName("txt" + id);
                }

                if (this.gridMetadatas.FindName("m" + id) != null)
                {
                    this.gridMetadatas.Children.Remove((UIElement)this.gridMetadatas.FindName("m" + id));
                    this.gridMetadatas.UnregisterName("m" + id);
                }

                if (this.gridMetadatas.FindName("r" + id) != null)
                {
                    this.gridMetadatas.Children.Remove((UIElement)this.gridMetadatas.FindName("r" + id));
                    this.gridMetadatas.UnregisterName("r" + id);
                }
            }

            if (ViewModel.ListaMetadados != null)
                ViewModel.ListaMetadados = null;
            this.ViewModel.ListaDocumentos = new ObservableCollection<TB_DOCUMENTOS>();
            // A fresh pager state with page 0 and 0 records, so the paging control shows no
            // results.
            dgGridPage.PgControl = new PaginacaoControl(){
                PaginaAtual=0,
                TotalRegistros=0,
            };

            dtDe.Value = null;
            dtAte.Value = null;

            selUnidadeDestino.Limpar();
            selUnidadeOrigem.Limpar();
            selUnidadeDocumento.Limpar();
            // Removes any remaining children of the metadata grid after their names have been
            // released.
            gridMetadatas.Children.Clear();
            produtoTipoDocView.Limpar();
            ViewModel.LimparCamposCmd.Execute(null);
        }

        /// <summary>
        /// Swaps the dragged row with the row it is dropped on; it does not insert. For example,
        /// dropping the item at index 3 onto index 1 exchanges the two. The list changed is
        /// DocumentosSelecionados when rdbOrdemDocto is checked, otherwise
        /// DocumentosPorDataDigitalizacao. Drops on anything other than a row presenter, or between
        /// non-TB_DOCUMENTOS items, do nothing.
        /// </summary>
        private void _ddmDocumentoSelecionado_DragDrop(object source, DragDropEventArgs e)
        {
            var dragDataItem = ((DataGridRowPresenter) e.DragSource).Row;

            if (e.DropTarget.GetType() == typeof(DataGridRowPresenter))
            {
                var dropTargetDataItem = ((DataGridRowPresenter) e.DropTarget).Row;

                if (dropTargetDataItem != null)
                {
                    if (dragDataItem.DataItem.GetType() == typeof (TB_DOCUMENTOS) 
                        && dropTargetDataItem.DataItem.GetType() == typeof(TB_DOCUMENTOS))
                    {
                        // Both indexes are read from the same list that the swap below writes to.
                        var indexAtual = rdbOrdemDocto.IsChecked.Value
                          ? ViewModel.DocumentosSelecionados.IndexOf((TB_DOCUMENTOS) dragDataItem.DataItem)
                          : ViewModel.DocumentosPorDataDigitalizacao.IndexOf((TB_DOCUMENTOS) dragDataItem.DataItem);
                        var indexArrastar = rdbOrdemDocto.IsChecked.Value
                          ? ViewModel.DocumentosSelecionados.IndexOf((TB_DOCUMENTOS) dropTargetDataItem.DataItem)
                          : ViewModel.DocumentosPorDataDigitalizacao.IndexOf((TB_DOCUMENTOS) dropTargetDataItem.DataItem);

                        // The target item is kept before its slot is overwritten, so it can go
                        // into the dragged item's old slot.
                        var aux = (TB_DOCUMENTOS) dropTargetDataItem.DataItem;
                        if (rdbOrdemDocto.IsChecked.Value)
                        {
                          ViewModel.DocumentosSelecionados[indexArrastar] = (TB_DOCUMENTOS) dragDataItem.DataItem;
                          ViewModel.DocumentosSelecionados[indexAtual] = aux;
                        }
                        else
                        {
                          ViewModel.DocumentosPorDataDigitalizacao[indexArrastar] = (TB_DOCUMENTOS) dragDataItem.DataItem;
                          ViewModel.DocumentosPorDataDigitalizacao[indexAtual] = aux;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An empty end date defaults to the last second of today: midnight plus one day minus one
        /// second, which is 23:59:59.
        /// </summary>
        private void dtAte_GotFocus(object sender, RoutedEventArgs e)
        {
            if (dtAte.Value == null)
            {
                dtAte.Value = (DateTime.Now.Date.AddDays(1)).AddSeconds(-1);
            }
        }

        /// <summary>
        /// An empty start date defaults to today at midnight, so focusing both boxes yields a
        /// full-day range.
        /// </summary>
        private void dtDe_GotFocus(object sender, RoutedEventArgs e)
        {
            if (dtDe.Value == null)
            {
                dtDe.Value = DateTime.Now.Date;
            }
        }

       
        private void dgrDocs_LoadingRow(object sender, DataGridRowEventArgs e)
        {
        }

        /// <summary>
        /// Shows the row only when the document has children.
        /// </summary>
        private static void UpdateRowVisibility(DataGridRow row, TB_DOCUMENTOS doc)
        {
          row.Visibility = doc.PossuiFilhos ? Visibility.Visible : Visibility.Collapsed;
        }

        private void dgrDocs_LoadedRowDetailsPresenter(object sender, DataGridRowDetailsEventArgs e)
        {
        }

        /// <summary>
        /// Keeps the pager in step with the view model whenever the grid's binding source updates.
        /// </summary>
        private void dgrDocs_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            dgGridPage.PgControl = ViewModel.PgControl;
        }

        #region datagridpage

        /// <summary>
        /// Requests the chosen page as a string, records it on PgControl, and forgets open toggles
        /// because the rows change.
        /// </summary>
        private void DataGridPage_DataPageEventHandler(object sender, CLDataPageEventArgs args)
        {
            busyIndicator1.IsBusy = true;
            ViewModel.PesquisarCmd.Execute(args.NuPagina.ToString());
            ViewModel.PgControl.PaginaAtual = args.NuPagina;
            tgBtnsChecked = new List<string>();
        }

        #endregion

        /// <summary>
        /// Adiciona o check e o toggle para os elementos da grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgrDocs_LoadedRowHeaderPresenter(object sender, DataGridRowEventArgs e)
        {
            // Builds each row header: a checkbox whose Tag is the document id and which is bound
            // two-way to doc.IsChecked, plus, for documents with children, a toggle bound to
            // doc.IsExpanded whose Tag is the row and whose content is NUMERO_FORMATADO.
            TB_DOCUMENTOS doc = e.Row.DataItem as TB_DOCUMENTOS;
            var header = e.Row.HeaderPresenter;
            CheckBox chk = new CheckBox();
            StackPanel stkPanel = new StackPanel();
            stkPanel.Orientation = Orientation.Horizontal;
            stkPanel.Width = 200;
            chk.Tag = doc.CO_SEQ_DOCUMENTO;
            chk.VerticalAlignment = VerticalAlignment.Center;
            stkPanel.Children.Add(chk);
            chk.Click += chkSelecioneItem_Click;
            chk.Loaded += chkSelecioneItem_Loaded;
            chk.IsChecked = false;

            chk.SetBinding(CheckBox.IsCheckedProperty, new Binding("IsChecked") { Source = doc, Mode = BindingMode.TwoWay});
            // Setting the value locally after the TwoWay binding writes true back into
            // doc.IsChecked for documents already in the selection.
            if (ViewModel.DocumentosSelecionados.IndexOf(doc) != -1)
                chk.IsChecked = true;

            if (doc.PossuiFilhos)
            {
                var btn = new System.Windows.Controls.Primitives.ToggleButton();

                btn.Margin = new Thickness(3, 0, 0, 0);
                btn.Style = this.Resources["TButtonStyle"] as Style;
                btn.SetBinding(System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty, new Binding("IsExpanded") { Source = doc, Mode = BindingMode.TwoWay});
                btn.IsThreeState = false;
                // No toggle eh passado a linha e nao a mais
                btn.Tag = e.Row;
                btn.Content = doc.NUMERO_FORMATADO;
                btn.Click += toggleButton_Click;
                stkPanel.Children.Add(btn);
            }
            else
            {
                header.Content = null;
            }
            e.Row.HeaderPresenter.Content = stkPanel;
          
            // At ContextIdle, re-checks toggles whose label is in tgBtnsChecked, so an expanded
            // parent keeps its toggle state when its header is rebuilt.
            Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle, new Action(() =>
           {
               foreach (var c in stkPanel.Children)
               {
                   var tg = c as System.Windows.Controls.Primitives.ToggleButton;
                   if (tg != null)
                   {
                       if (tg.Content != null)
                       {
                           if (tgBtnsChecked.Contains(tg.Content.ToString()))
                               tg.IsChecked = true;
                       }
                   }
               }
           }));

            // Registers the checkbox as "cb" plus id in the view's name scope, replacing any
            // earlier registration for the same id; RegisterName alone would throw on a duplicate.
            // HabilitarFilhos and DesabilitarFilhos then reach the current checkbox.
            if (FindName("cb" + doc.CO_SEQ_DOCUMENTO) == null)
                RegisterName("cb" + doc.CO_SEQ_DOCUMENTO, chk);
            else
            {
                UnregisterName("cb" + doc.CO_SEQ_DOCUMENTO);
                RegisterName("cb" + doc.CO_SEQ_DOCUMENTO, chk);
            }
        }

        /// <summary>
        /// Toggles selection of one document. If it is not yet selected: in picking mode it runs
        /// DocSelecionadoCmd and notifies the parent ConsultaUnificadaView without adding to the
        /// list; otherwise VerificaDocumento decides whether the document and its direct children
        /// are added. If it is already selected, its children and then the document itself are
        /// removed.
        /// </summary>
        private void chkSelecioneItem_Click(object sender, RoutedEventArgs e)
        {
            long coDocumento = long.Parse(((CheckBox)sender).Tag.ToString());

            TB_DOCUMENTOS documentoSelecionado = ViewModel.DocumentosSelecionados.FirstOrDefault(c => c.CO_SEQ_DOCUMENTO == coDocumento);

            if (documentoSelecionado == null)
            { 
                if (ViewModel.CanSelectDocument)
                {
                    ViewModel.DocSelecionadoCmd.Execute(coDocumento);
                    ((ConsultaUnificadaView)ParentView).RaiseDocumentoSelecionado(ViewModel.DocumentoSelecionado);
                    return;
                }

                //Verificar se o documento ja esta presente na lista de documentos selecionados
                //se estiver nao inclusive novamente
                var jaSelecionado = ViewModel.DocumentosSelecionados.Any(c => c.CO_SEQ_DOCUMENTO == coDocumento);

                if (jaSelecionado)
                {
                    return;
                }   

                if (ViewModel.VerificaDocumento(coDocumento))
                {
                  TB_DOCUMENTOS doc = ViewModel.ListaDocumentos.Where(c => c.CO_SEQ_DOCUMENTO == coDocumento).First();
                  ViewModel.DocumentosSelecionados.Add(doc);
                  HabilitarFilhos(doc);
                  ((CheckBox)sender).IsChecked = true;
                }
                else
                {
                  // A refused document is unchecked at ContextIdle, after the click's own
                  // IsChecked change has been processed, so that change does not leave the box
                  // checked.
                  Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle, new Action(() =>
                  {
                    ((CheckBox)sender).IsChecked = false;
                  }));
                }

                // The label reflects the selection count; for example, 3 documents give "Baixar 3
                // PDFs".
                ViewModel.LabelBtnPDFs = "Baixar " + ViewModel.DocumentosSelecionados.Count().ToString() + " PDFs";
            }
            else
            {
                DesabilitarFilhos(documentoSelecionado);
                ViewModel.DocumentosSelecionados.Remove(ViewModel.DocumentosSelecionados.Where(c => c.CO_SEQ_DOCUMENTO == long.Parse(((CheckBox)sender).Tag.ToString())).First());

                ViewModel.LabelBtnPDFs = "Baixar " + ViewModel.DocumentosSelecionados.Count().ToString() + " PDFs";
                ((CheckBox)sender).IsChecked = false;
            }
        }

        /// <summary>
        /// Syncs a checkbox with the current selection when it loads, whatever the bound value
        /// says.
        /// </summary>
        private void chkSelecioneItem_Loaded(object sender, RoutedEventArgs e)
        {
            long coDocumento = long.Parse(((CheckBox)sender).Tag.ToString());

            if (ViewModel.DocumentosSelecionados.FirstOrDefault(c => c.CO_SEQ_DOCUMENTO == coDocumento) != null)
            {
                ((CheckBox)sender).IsChecked = true;
            }
            else
            {
                ((CheckBox)sender).IsChecked = false;
            }
        }

        /// <summary>
        /// Handles only direct children among the loaded ListaDocumentos rows (CO_DOCUMENTO_PAI
        /// equal to the parent id). It adds the ones not yet selected and checks their checkboxes
        /// when registered.
        /// </summary>
        private void HabilitarFilhos(TB_DOCUMENTOS doc)
        {

            //Verifica se o documento selecionado tem filho
            // caso sim, marca os filhos
            var tbFilhos = ViewModel.ListaDocumentos.Where(d => d.CO_DOCUMENTO_PAI == doc.CO_SEQ_DOCUMENTO).ToList();
            if (tbFilhos.Count > 0)
            {
                foreach (TB_DOCUMENTOS item in tbFilhos)
                {
                    if (!ViewModel.DocumentosSelecionados.Any(a => a.CO_SEQ_DOCUMENTO == item.CO_SEQ_DOCUMENTO))
                    {
                        ViewModel.DocumentosSelecionados.Add(item);
                    }
                    // FindName returns null when the child's header has not been loaded or its
                    // name was released by DesRegistrarNome.
                    CheckBox cb = (CheckBox)FindName("cb" + item.CO_SEQ_DOCUMENTO);
                    if (cb != null)
                        cb.IsChecked = true;
                }
            }
        }

        /// <summary>
        /// Mirrors HabilitarFilhos: it unchecks and removes the direct children of the document
        /// being deselected.
        /// </summary>
        private void DesabilitarFilhos(TB_DOCUMENTOS doc)
        {
            // verifica se o documento selecionado tem filhos
            // caso sim desmarca os filhos
            var tbFilhos = ViewModel.ListaDocumentos.Where(d => d.CO_DOCUMENTO_PAI == doc.CO_SEQ_DOCUMENTO).ToList();
            if (tbFilhos.Count > 0)
            {
                foreach (TB_DOCUMENTOS item in tbFilhos)
                {
                    CheckBox cb = (CheckBox)FindName("cb" + item.CO_SEQ_DOCUMENTO);
                    if (cb != null)
                        cb.IsChecked = false;
                    ViewModel.DocumentosSelecionados.Remove(item);
                }
            }
        }

        /// <summary>
        /// Releases the "cb" names of a parent's direct children when the parent is collapsed.
        /// </summary>
        private void DesRegistrarNome(long doc)
        {
            var tbFilhos = ViewModel.ListaDocumentos.Where(d => d.CO_DOCUMENTO_PAI == doc).ToList();
            if (tbFilhos.Count > 0)
            {
                foreach (TB_DOCUMENTOS item in tbFilhos)
                {
                    if (item != null && FindName("cb" + item.CO_SEQ_DOCUMENTO) != null)
                        UnregisterName("cb" + item.CO_SEQ_DOCUMENTO);
                }
            }
        }

        /// <summary>
        /// Opening a toggle runs GeraDocumentoFilhoCmd with the document id and the row index.
        /// Closing it runs RemoverDocumentoFilhoCmd with the id and the document Level, then
        /// releases the children's checkbox names. Open toggles are tracked by their label text in
        /// tgBtnsChecked.
        /// </summary>
        private void toggleButton_Click(object sender, RoutedEventArgs e)
        {

            var row = ((System.Windows.Controls.Primitives.ToggleButton) sender).Tag as DataGridRow;
            var doc = row.DataItem as TB_DOCUMENTOS;
            object[] parametros = new object[2];
            parametros[0] = doc.CO_SEQ_DOCUMENTO;
            // NUMERO_FORMATADO, shown as the toggle content, is the key used to restore toggle
            // state in dgrDocs_LoadedRowHeaderPresenter.
            var coNome = ((System.Windows.Controls.Primitives.ToggleButton)sender).Content.ToString();

            // faz o controle dos nomes dos toggles abertos
            if ((bool)((System.Windows.Controls.Primitives.ToggleButton)sender).IsChecked)
            {
                parametros[1] = row.Index;
                ViewModel.GeraDocumentoFilhoCmd.Execute(parametros);
                if (!tgBtnsChecked.Contains(coNome))
                {
                    tgBtnsChecked.Add(coNome);
                }
            }
            else
            {
                parametros[1] = doc.Level;
                ViewModel.RemoverDocumentoFilhoCmd.Execute(parametros);
                DesRegistrarNome(doc.CO_SEQ_DOCUMENTO);
                if (tgBtnsChecked.Contains(coNome))
                {
                    tgBtnsChecked.Remove(coNome);
                }
            }
        }

        /// <summary>
        /// The first column is indented 16 px per level; for example, Level 2 gives 32 px of left
        /// padding.
        /// </summary>
        private void dgrDocs_LoadedCellPresenter(object sender, DataGridCellEventArgs e)
        {
            if (e.Cell.Column.Index == 0)
            {
                TB_DOCUMENTOS doc = e.Cell.Row.DataItem as TB_DOCUMENTOS;
                e.Cell.Presenter.Padding = new Thickness((doc.Level * 16), 0, 0, 0);
            }

                TB_DOCUMENTOS tbDoc = e.Cell.Row.DataItem as TB_DOCUMENTOS;

                // Child rows are shaded: inactive ones in red at 10% opacity, even levels Silver,
                // odd levels Gainsboro. Top-level cells get a default SolidColorBrush, whose color
                // is fully transparent.
                if (tbDoc.Level > 0)
                {
                    if (!tbDoc.ST_ATIVO)
                    {
                        SolidColorBrush sc = new SolidColorBrush(Colors.Red);
                        sc.Opacity = 0.1;
                        e.Cell.Presenter.Background = sc;
                    }
                    else if (tbDoc.Level % 2 == 0)
                    {
                        e.Cell.Presenter.Background = Brushes.Silver;
                    }
                    else
                    {
                        e.Cell.Presenter.Background = Brushes.Gainsboro;
                    }
                }
                else
                {
                    e.Cell.Presenter.Background = new SolidColorBrush();
                }
        }

        /// <summary>
        /// Inactive documents get a red row at 50% opacity and active ones a transparent row; the
        /// cell backgrounds set in dgrDocs_LoadedCellPresenter are drawn over this.
        /// </summary>
        private void dgrDocs_LoadedRowPresenter(object sender, DataGridRowEventArgs e)
        {
            var doc = e.Row.DataItem as TB_DOCUMENTOS;
            if (doc != null)
            {
                if (!doc.ST_ATIVO)
                {
                    var sc = new SolidColorBrush(Colors.Red);
                    sc.Opacity = 0.5;
                    e.Row.Presenter.Background = sc;
                }
                else
                {
                    e.Row.Presenter.Background = Brushes.Transparent;
                }
            }
        }

        /// <summary>
        /// The export passes through the same validation as the search, which also copies the
        /// current filters into the view model.
        /// </summary>
        private void btnExportExcel_Click(object sender, RoutedEventArgs e)
        {
            if(ValidarCampos())
            {   
                busyIndicator1.IsBusy = true;
                ViewModel.ExportXslCmd.Execute(null);
            } 
        }

        private void ExportXslCmd_WorkedCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            busyIndicator1.IsBusy = false;
            // After the export, BusyText is set back to "Carregando Dados..." at ContextIdle on
            // the application dispatcher.
            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle, (Action)delegate()
            {
                ViewModel.BusyText = "Carregando Dados...";
            });
        }

        /// <summary>
        /// Opens the PDF modal only when the selection holds at least one document with NU_IMAGENS
        /// above 0. Documents without images stay selected but are hidden from the modal by the
        /// filtered view.
        /// </summary>
        private void btnPDFDocumento_Click(object sender, RoutedEventArgs e)
        {
            if (ViewModel.DocumentosSelecionados.Count() > 0)
            {
                // Checking this radio first means its Checked handler, which assigns the
                // unfiltered list, runs before the filtered view below replaces it.
                rdbOrdemDocto.IsChecked = true;
                var list = ViewModel.DocumentosSelecionados.Where(s => s.NU_IMAGENS > 0);
                if (list.Count() > 0)
                {
                    dgrDocsPDFs.ItemsSource = new ListCollectionView(ViewModel.DocumentosSelecionados) { Filter = o => ((TB_DOCUMENTOS)o).NU_IMAGENS > 0 };
                    // The grid is capped at 75% of the view height minus 35; for example, an 800
                    // px view gives 565 px.
                    dgrDocsPDFs.MaxHeight = this.ActualHeight * 0.75 - 35; 

                    extModalDocumentosPDFs.Show();
                    // The modal is positioned at ContextIdle, after Show, at 10% of the view
                    // height from the top.
                    Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle, new Action(() =>
                    {
                        extModalDocumentosPDFs.Top = this.ActualHeight * 0.10;
                    }));
                }
                else
                {
                    MessageBox.Show("Documento não possui imagem para gerar PDF.", "Consulta Full Text", MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            else
            {
                MessageBox.Show("Nenhum documento selecionado!", "Consulta Full Text", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        /// <summary>
        /// In selection order, this removes the document whose id is in the button Tag, updates the
        /// label, and closes the modal when none are left. In date order, it removes the entry
        /// whose VW_IMAGEM_DOCUMENTO holds an image with that document id and the CommandParameter
        /// image id. First throws if no entry matches.
        /// </summary>
        private void btnRemove_Click(object sender, RoutedEventArgs e)
        {
            if (rdbOrdemDocto.IsChecked.Value)
            {
              ViewModel.DocumentosSelecionados.Remove(ViewModel.DocumentosSelecionados.Where(c => c.CO_SEQ_DOCUMENTO == long.Parse(((Button)sender).Tag.ToString())).First());
              ViewModel.LabelBtnPDFs = "Baixar " + ViewModel.DocumentosSelecionados.Count().ToString() + " PDFs";

              if (ViewModel.DocumentosSelecionados.Count() == 0)
              {
                  extModalDocumentosPDFs.Close();
              }
            }
            else
            {
              ViewModel.DocumentosPorDataDigitalizacao.Remove(ViewModel.DocumentosPorDataDigitalizacao.Where(c => 
                                                                                c.VW_IMAGEM_DOCUMENTO.FirstOrDefault
                                                                                  (p => 
                                                                                    p.CO_DOCUMENTO == long.Parse(((Button)sender).Tag.ToString()) 
                                                                                    && p.CO_IMAGEM == long.Parse(((Button)sender).CommandParameter.ToString()))
                                                                                      != null).First());
            }
        }

        private void btnImprimirPDF_Click(object sender, RoutedEventArgs e)
        {
          busyIndicator1.IsBusy = true;
          // Passes the radio state, true for selection order and false for date order, so the
          // command knows which list's order to use.
          ViewModel.BaixarPDFCmd.Execute(rdbOrdemDocto.IsChecked);
        }

        private void dgrDocsPDFs_LoadedRowPresenter(object sender, DataGridRowEventArgs e)
        {
            // Every row presenter becomes a Move drag source with no modifier key, and also a drop
            // target, as it loads.
            _ddmDocumentoSelecionado.RegisterDragSource(e.Row.Presenter, DragDropEffect.Move, ModifierKeys.None);
            _ddmDocumentoSelecionado.RegisterDropTarget(e.Row.Presenter, true);
        }

        /// <summary>
        /// Swaps the clicked entry with the one before it, skipping the first entry. For example,
        /// ids [5, 8, 9] with up on 8 give [8, 5, 9]. In date order, entries are matched by
        /// document id from Tag and image id from CommandParameter.
        /// </summary>
        private void btnUpDocumento_Click(object sender, RoutedEventArgs e)
        {
            if (rdbOrdemDocto.IsChecked.Value)
            {
              if (ViewModel.DocumentosSelecionados.Count() > 1 &&
                  ViewModel.DocumentosSelecionados.First().CO_SEQ_DOCUMENTO != long.Parse(((Button)sender).Tag.ToString()))
              {
                var index = ViewModel.DocumentosSelecionados.IndexOf(ViewModel.DocumentosSelecionados.First(p => p.CO_SEQ_DOCUMENTO == long.Parse(((Button)sender).Tag.ToString())));
                var aux = ViewModel.DocumentosSelecionados[index - 1];
                ViewModel.DocumentosSelecionados[index - 1] = ViewModel.DocumentosSelecionados.First(p => p.CO_SEQ_DOCUMENTO == long.Parse(((Button)sender).Tag.ToString()));
                ViewModel.DocumentosSelecionados[index] = aux;
              }
            }
            else
            {
              if (ViewModel.DocumentosPorDataDigitalizacao.Count() > 1 &&
                  ViewModel.DocumentosPorDataDigitalizacao.First().VW_IMAGEM_DOCUMENTO.FirstOrDefault(c => c.CO_DOCUMENTO == long.Parse(((Button)sender).Tag.ToString()) && c.CO_IMAGEM == long.Parse(((Button)sender).CommandParameter.ToString())) == null)
              {
                var index = ViewModel.DocumentosPorDataDigitalizacao.IndexOf(ViewModel.DocumentosPorDataDigitalizacao.First(c => c.VW_IMAGEM_DOCUMENTO.FirstOrDefault(p => p.CO_DOCUMENTO == long.Parse(((Button)sender).Tag.ToString()) && p.CO_IMAGEM == long.Parse(((Button)sender).CommandParameter.ToString())) != null));
                var aux = ViewModel.DocumentosPorDataDigitalizacao[index - 1];
                ViewModel.DocumentosPorDataDigitalizacao[index - 1] = ViewModel.DocumentosPorDataDigitalizacao.Where(c => c.VW_IMAGEM_DOCUMENTO.FirstOrDefault(p => p.CO_DOCUMENTO == long.Parse(((Button)sender).Tag.ToString()) && p.CO_IMAGEM == long.Parse(((Button)sender).CommandParameter.ToString())) != null).First();
                ViewModel.DocumentosPorDataDigitalizacao[index] = aux;
              }
            }
        }

        /// <summary>
        /// Swaps the clicked entry with the one after it, skipping the last entry, so index + 1
        /// always stays in range.
        /// </summary>
        private void btnDownDocumento_Click(object sender, RoutedEventArgs e)
        {
            if (rdbOrdemDocto.IsChecked.Value)
            {
              if (ViewModel.DocumentosSelecionados.Count() > 1 &&
                  ViewModel.DocumentosSelecionados.Last().CO_SEQ_DOCUMENTO != long.Parse(((Button)sender).Tag.ToString()))
              {
                var index = ViewModel.DocumentosSelecionados.IndexOf(ViewModel.DocumentosSelecionados.First(p => p.CO_SEQ_DOCUMENTO == long.Parse(((Button)sender).Tag.ToString())));
                var aux = ViewModel.DocumentosSelecionados[index + 1];
                ViewModel.DocumentosSelecionados[index + 1] = ViewModel.DocumentosSelecionados.First(p => p.CO_SEQ_DOCUMENTO == long.Parse(((Button)sender).Tag.ToString()));
                ViewModel.DocumentosSelecionados[index] = aux;
              }
            }
              else
            {
              if (ViewModel.DocumentosPorDataDigitalizacao.Count() > 1 &&
                  ViewModel.DocumentosPorDataDigitalizacao.Last().VW_IMAGEM_DOCUMENTO.FirstOrDefault(c => c.CO_DOCUMENTO == long.Parse(((Button)sender).Tag.ToString()) && c.CO_IMAGEM == long.Parse(((Button)sender).CommandParameter.ToString())) == null)
              {
                var index = ViewModel.DocumentosPorDataDigitalizacao.IndexOf(ViewModel.DocumentosPorDataDigitalizacao.First(c => c.VW_IMAGEM_DOCUMENTO.FirstOrDefault(p => p.CO_DOCUMENTO == long.Parse(((Button)sender).Tag.ToString()) && p.CO_IMAGEM == long.Parse(((Button)sender).CommandParameter.ToString())) != null));                
                var aux = ViewModel.DocumentosPorDataDigitalizacao[index + 1];
                ViewModel.DocumentosPorDataDigitalizacao[index + 1] = ViewModel.DocumentosPorDataDigitalizacao.Where(c => c.VW_IMAGEM_DOCUMENTO.FirstOrDefault(p => p.CO_DOCUMENTO == long.Parse(((Button)sender).Tag.ToString()) && p.CO_IMAGEM == long.Parse(((Button)sender).CommandParameter.ToString())) != null).First();                
                ViewModel.DocumentosPorDataDigitalizacao[index] = aux;
              }
            }
        }

        private void rdbOrdemDocto_Checked(object sender, RoutedEventArgs e)
        {
            // The null check guards against Checked firing while the XAML is still loading, before
            // dgrDocsPDFs is assigned.
            if (((System.Windows.Controls.RadioButton)sender).IsChecked.Value && dgrDocsPDFs != null)
            {
                dgrDocsPDFs.ItemsSource = ViewModel.DocumentosSelecionados;
            }
        }

        private void rdbOrdemDataDigitalizacao_Checked(object sender, RoutedEventArgs e)
        {
            if (((System.Windows.Controls.RadioButton)sender).IsChecked.Value && dgrDocsPDFs != null)
            {
                // The view model rebuilds DocumentosPorDataDigitalizacao before the grid is
                // pointed at it.
                ViewModel.AtualizaGrideDataDigitalizacaoCmd.Execute(null);
                dgrDocsPDFs.ItemsSource = ViewModel.DocumentosPorDataDigitalizacao;
            }
        }

        #endregion

        /// <summary>
        /// Tears the view down in order: mouse handlers, the view model command references and the
        /// view model itself, then the child views, with tipoDocView also removed from
        /// gdrPrincipal. It ends with a full collection and a wait for pending finalizers.
        /// </summary>
        public void Dispose()
        {
            RemoveMouseUp(this);
            ViewModel.PesquisarCmd = null;
            ViewModel.ExportXslCmd = null;
            ViewModel.BaixarPDFCmd = null;
            ViewModel.Dispose();

            if (null != produtoTipoDocView) produtoTipoDocView.Dispose();
            if (null != tipoDocView)
            {
                tipoDocView.Dispose();
                gdrPrincipal.Children.Remove(tipoDocView);
            }

            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
