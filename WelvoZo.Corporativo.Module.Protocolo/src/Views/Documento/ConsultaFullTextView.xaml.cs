/*
 * Runs a full-text document search screen and lets the user build an ordered set of documents to
 * download as PDFs. Search input comes from the identifier box and the product and type picker.
 * The view model's search command fills a paged grid, and each row gets a header built in code: a
 * check box that adds the document and its direct children to DocumentosSelecionados, plus a
 * toggle that expands or collapses child rows. A modal grid then shows the selection in document
 * order or digitization-date order. There the user reorders it with buttons or drag and drop
 * before BaixarPDFCmd runs. Handlers share the view model's collections, the tgBtnsChecked list
 * and the check boxes registered by "cb" name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using WelvoZo.Corporativo.Infrastructure.Base;
using System.ComponentModel.Composition;
using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Corporativo.POCO;
using C1.WPF.DataGrid;
using WelvoZo.Corporativo.Infrastructure.Events;
using System.ComponentModel;
using System.Collections.ObjectModel;
using WelvoZo.Corporativo.Controls.Events;
using Microsoft.Windows.Controls;
using Microsoft.Practices.ServiceLocation;
using System.Windows.Threading;
using Microsoft.Practices.Prism.Commands;
using WelvoZo.Corporativo.Controls.Views;
using WelvoZo.Corporativo.Controls;
using WelvoZo.Util.Enums;
using System.Configuration;
using WelvoZo.Util;
using C1.WPF;
using System.Data;
using System.Windows.Controls.Primitives;
using System.Net.Mime;
using System.IO.Compression;
using DataGridRow = C1.WPF.DataGrid.DataGridRow;
using DataGridRowEventArgs = C1.WPF.DataGrid.DataGridRowEventArgs;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Documento
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [ViewExport(RegionName = "ConsultaFullTextViewRegion")]
    public partial class ConsultaFullTextView : CLTabbedViewBase<ConsultaFullTextViewModel>
    {
        /// <summary>
        /// Read when each view instance is created. AppSettings returns null for a missing key, so
        /// construction throws if the setting is absent or is not a valid short.
        /// </summary>
        private short _coProdutoMinuta = short.Parse(ConfigurationManager.AppSettings["ProdutosEtiquetaMinuta"].ToString());
        /// <summary>
        /// One drag-drop manager serves the PDF grid as a whole and each of its row presenters, so
        /// every drop in that dialog reaches _ddmDocumentoSelecionado_DragDrop.
        /// </summary>
        private C1DragDropManager _ddmDocumentoSelecionado = new C1DragDropManager();
        /// <summary>
        /// Keeps a reference to the same DelegateCommand instance that RegistrarCommands hands to
        /// the view model as LoadTelaAnexoCmd.
        /// </summary>
        private ICommand _cmdTelaAnexo;
        private bool _aspasAbertura = true;
        private string _textoPesquisa;
        private StringBuilder _selectParametrosAnd = new StringBuilder();

        /// <summary>
        /// The setter stores the value and raises no change notification.
        /// </summary>
        public bool AspasAbertura
        {
            get { return _aspasAbertura; }
            set
            {
                _aspasAbertura = value;
            }
        }

        public string TextoPesquisa
        {
            get { return _textoPesquisa; }
            set
            {
                _textoPesquisa = value;
            }
        }

        /// <summary>
        /// The property returns the builder instance itself, so callers can append to it without
        /// going through the setter.
        /// </summary>
        public StringBuilder SelectParametrosAnd
        {
            get { return _selectParametrosAnd; }
            set { _selectParametrosAnd = value; }
        }

        #region Criadores

        /// <summary>
        /// Holds the content text (NUMERO_FORMATADO) of each row-header toggle the user has
        /// expanded. Headers are rebuilt in code, so each rebuild reads this list to restore the
        /// expanded look. Each new search and each page change resets it to an empty list.
        /// </summary>
        private List<string> tgBtnsChecked = new List<string>();
        /// <summary>
        /// InitializeComponent must run first so that named controls such as txtIdentificador,
        /// tipoDoc and dgrDocsPDFs exist. The view model must be resolved before RegistrarCommands,
        /// which subscribes to its commands.
        /// </summary>
        public ConsultaFullTextView()
        {
            InitializeComponent();
            ViewModel = ServiceLocator.Current.GetInstance<ConsultaFullTextViewModel>();
            RegistrarCommands();
            Loaded += new RoutedEventHandler(ConsultaFullTextView_Loaded);
            this.SizeChanged += new SizeChangedEventHandler(ConsultaFullTextView_SizeChanged);
            // Clears the busy flag that btnImprimirPDF_Click sets before it starts the download.
            ViewModel.BaixarPDFCmd.WorkedCompleted += new RunWorkerCompletedEventHandler(BaixarPDFCmd_WorkedCompleted);
            // The grid itself accepts drops. The rows also accept them once
            // dgrDocsPDFs_LoadedRowPresenter registers each row presenter as a source and a
            // target.
            _ddmDocumentoSelecionado.RegisterDropTarget(dgrDocsPDFs, true);
            _ddmDocumentoSelecionado.DragDrop += _ddmDocumentoSelecionado_DragDrop;
        }

        private void BaixarPDFCmd_WorkedCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ViewModel.IsBusy = false;
        }

        void ConsultaFullTextView_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            AtualizarTamanho();
        }

        /// <summary>
        /// Stretches tipoDocView to the view's current actual size. It runs on every size change
        /// and once after load.
        /// </summary>
        private void AtualizarTamanho()
        {
            tipoDocView.Height = ActualHeight;
            tipoDocView.Width = ActualWidth;
        }

        #endregion

        #region Eventos

        /// <summary>
        /// The work is queued at ContextIdle so it runs after layout. By then the box can take
        /// focus and ActualHeight and ActualWidth hold laid-out values for AtualizarTamanho.
        /// </summary>
        void ConsultaFullTextView_Loaded(object sender, RoutedEventArgs e)
        {
            Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle, new System.Action(() =>
            {
                txtIdentificador.Focus();
                AtualizarTamanho();

                // In single-document picking mode the PDF button is hidden. Checking a row there
                // raises the parent's selection event instead of building a list (see
                // chkSelecioneItem_Click).
                if (ViewModel.CanSelectDocument)
                {
                    btnPDFDocumento.Visibility = Visibility.Collapsed;
                }
            }));
        }

        /// <summary>
        /// Subscribes to the search command's completion and publishes the attachment-loading
        /// command to the view model. It also hooks Enter on the identifier box and keeps the view
        /// model's product and document type in step with the picker.
        /// </summary>
        private void RegistrarCommands()
        {
            ViewModel.PesquisaDocumentosCmd.WorkedCompleted += PesquisaDocumentosCmd_WorkedCompleted;

            _cmdTelaAnexo = new DelegateCommand<object>(LoadTelaAnexo);
            ViewModel.LoadTelaAnexoCmd = _cmdTelaAnexo;

            txtIdentificador.KeyDown += new KeyEventHandler(txtIdentificador_KeyDown);

            // The product and type chosen in the picker narrow the search.
            tipoDoc.ViewModel.PropertyChanged += (s, e) =>
            {
                // The property names are compared as string literals. If the picker's view model
                // renames its properties, this sync stops without any error.
                if (e.PropertyName == "ProdutoSelecionado")
                    ViewModel.Produto = tipoDoc.Produto;
                else if (e.PropertyName == "RlProdutoTipoDocSelecionada")
                    ViewModel.TipoDocumento = tipoDoc.ProdutoTipoDocumento;
            };
        }

        /// <summary>
        /// The argument must be a ConsultarDocArgs, because the as-cast gives null for anything
        /// else. Each parameter is applied only when present: a product sets the picker's product
        /// type and the view model's product, and a type-document code is resolved through
        /// TipoDocumentoCache.
        /// </summary>
        private void LoadTelaAnexo(object obj)
        {
            ConsultarDocArgs pParametros = obj as ConsultarDocArgs;

            if (pParametros.Produto != null)
            {
                TB_PRODUTO lProduto = (TB_PRODUTO)pParametros.Produto;
                tipoDoc.TipoProduto = lProduto.CO_TIPO_PRODUTO;
                ViewModel.Produto = lProduto;
            }

            if (pParametros.CodigoTipoDoc != null)
            {
                ViewModel.TipoDocumento = TipoDocumentoCache.GetRlProdTipoDoc((int)pParametros.CodigoTipoDoc);
            }

            // Any non-null TravarDocs locks the picker and disables Limpar, whatever its value.
            // The locked ProdutoReadOnly flag also stops expand toggles from being added to row
            // headers (see dgrDocs_LoadedRowHeaderPresenter).
            if (pParametros.TravarDocs != null)
            {
                tipoDoc.ProdutoReadOnly = true;
                tipoDoc.TipoDocReadOnly = true;
                btnLimpar.IsEnabled = false;
            }
            else
            {
                btnLimpar.IsEnabled = true;
            }

            // Once IsFromDocumentoPai is set, VerificaDigitoTipoEnvelope skips the digit checks
            // for prefixed identifiers.
            if (pParametros.Frase != null && !string.IsNullOrEmpty(pParametros.Frase.ToString()))
            {
                ViewModel.IsFromDocumentoPai = true;
            }

            // The view height is set to a fixed 550 each time attachment parameters are loaded.
            Height = 550;
        }

        /// <summary>
        /// Runs when the search command's background work ends. It clears the busy flag and passes
        /// the view model's paging state to the pager, so the totals and page count match the new
        /// result.
        /// </summary>
        private void PesquisaDocumentosCmd_WorkedCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ViewModel.IsBusy = false;

            dgGridPage.PgControl = ViewModel.PgControl;
        }

        /// <summary>
        /// Swaps the dragged row with the row it is dropped on, in whichever list the radio buttons
        /// select; it does not insert the row. Example: dragging D onto A in [A,B,C,D] gives
        /// [D,B,C,A]. The indexes are taken before either assignment, so the second write uses the
        /// original source position.
        /// </summary>
        private void _ddmDocumentoSelecionado_DragDrop(object source, DragDropEventArgs e)
        {
            DataGridRow linhaSource = ((DataGridRowPresenter)e.DragSource).Row;

            // A drop on anything other than a row presenter, such as the grid's empty area,
            // changes nothing.
            if (e.DropTarget.GetType() == typeof(DataGridRowPresenter))
            {
                DataGridRow linhaTarget = ((DataGridRowPresenter)e.DropTarget).Row;

                if (linhaTarget != null)
                {
                    // The check compares exact runtime types, so a row whose item is a subclass of
                    // TB_DOCUMENTOS is not swapped.
                    if (linhaSource.DataItem.GetType() == typeof(TB_DOCUMENTOS) && linhaTarget.DataItem.GetType() == typeof(TB_DOCUMENTOS))
                    {
                        //pegar indices nas listas
                        int iSource = rdbOrdemDocto.IsChecked.Value ? ViewModel.DocumentosSelecionados.IndexOf((TB_DOCUMENTOS)linhaSource.DataItem) : ViewModel.DocumentosPorDataDigitalizacao.IndexOf((TB_DOCUMENTOS)linhaSource.DataItem);
                        int iTarget = rdbOrdemDocto.IsChecked.Value ? ViewModel.DocumentosSelecionados.IndexOf((TB_DOCUMENTOS)linhaTarget.DataItem) : ViewModel.DocumentosPorDataDigitalizacao.IndexOf((TB_DOCUMENTOS)linhaTarget.DataItem);

                        //trocar item
                        TB_DOCUMENTOS _DocAux = (TB_DOCUMENTOS)linhaTarget.DataItem;
                        if (rdbOrdemDocto.IsChecked.Value)
                        {
                            ViewModel.DocumentosSelecionados[iTarget] = (TB_DOCUMENTOS)linhaSource.DataItem;
                            ViewModel.DocumentosSelecionados[iSource] = _DocAux;
                        }
                        else
                        {
                            ViewModel.DocumentosPorDataDigitalizacao[iTarget] = (TB_DOCUMENTOS)linhaSource.DataItem;
                            ViewModel.DocumentosPorDataDigitalizacao[iSource] = _DocAux;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gives inactive documents (ST_ATIVO false) a half-transparent red row background. Both
        /// branches assign a brush, so the background always reflects the current item.
        /// </summary>
        private void dgrDocs_LoadedRowPresenter(object sender, DataGridRowEventArgs e)
        {
            TB_DOCUMENTOS documento = e.Row.DataItem as TB_DOCUMENTOS;

            if (documento != null)
            {
                if (!documento.ST_ATIVO)
                {
                    SolidColorBrush vSolidCorBrush = new SolidColorBrush(Colors.Red);
                    vSolidCorBrush.Opacity = 0.50;
                    e.Row.Presenter.Background = vSolidCorBrush;
                }
                else
                {
                    e.Row.Presenter.Background = Brushes.Transparent;
                }
            }
        }

        /// <summary>
        /// Indents the first column by 16 pixels per Level; for example, Level 2 gets a left
        /// padding of 32. Child rows are shaded by depth: even levels get Silver and odd levels
        /// Gainsboro, so adjacent nesting levels alternate. An inactive child gets a faint red and
        /// returns at once, which also skips both foreground assignments. The text turns green when
        /// the document's ValorMetadataPrincipal equals the identifier box text exactly, including
        /// case.
        /// </summary>
        private void dgrDocs_LoadedCellPresenter(object sender, DataGridCellEventArgs e)
        {
            TB_DOCUMENTOS documento = e.Cell.Row.DataItem as TB_DOCUMENTOS;

            if (e.Cell.Column.Index == 0)
            {
                e.Cell.Presenter.Padding = new Thickness(documento.Level * 16, 0, 0, 0);
            }

            if (documento != null)
            {
                if (documento.Level > 0)
                {
                    if (!documento.ST_ATIVO)
                    {
                        SolidColorBrush vSolidCorBrush = new SolidColorBrush(Colors.Red);
                        vSolidCorBrush.Opacity = 0.10;
                        e.Cell.Presenter.Background = vSolidCorBrush;
                        return;
                    }
                    else if (documento.Level % 2 == 0)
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
                    // Level-0 rows get a new empty brush in place of any shading left from an
                    // earlier assignment.
                    e.Cell.Presenter.Background = new SolidColorBrush();
                }

                if (!string.IsNullOrEmpty(documento.ValorMetadataPrincipal) &&
                        documento.ValorMetadataPrincipal.Equals(txtIdentificador.Text))
                {
                    e.Cell.Presenter.Foreground = Brushes.Green;
                }
                else
                {
                    e.Cell.Presenter.Foreground = Brushes.Black;
                }
            }

            if (documento.ValorMetadataPrincipal != null && documento.ValorMetadataPrincipal.Equals(txtIdentificador.Text))
            {
                e.Cell.Presenter.Foreground = Brushes.Green;
            }
            else
            {
                e.Cell.Presenter.Foreground = Brushes.Black;
            }
        }

        /// <summary>
        /// Builds the row header in code: a check box bound two-way to the document's IsChecked,
        /// plus an expand toggle when there are children. The check box Tag carries
        /// CO_SEQ_DOCUMENTO, which the click and loaded handlers parse back. The toggle is added
        /// only when the document has children and the product picker is not locked.
        /// </summary>
        void dgrDocs_LoadedRowHeaderPresenter(object sender, DataGridRowEventArgs e)
        {
            TB_DOCUMENTOS documento = e.Row.DataItem as TB_DOCUMENTOS;

            DataGridRowHeaderPresenter vRowHeaderPresenter = e.Row.HeaderPresenter;

            CheckBox chk = new CheckBox();
            StackPanel stkPanel = new StackPanel();
            stkPanel.Orientation = Orientation.Horizontal;

            chk.Tag = documento.CO_SEQ_DOCUMENTO;
            chk.Name = "id" + documento.CO_SEQ_DOCUMENTO.ToString();
            chk.VerticalAlignment = System.Windows.VerticalAlignment.Center;

            stkPanel.Children.Add(chk);

            chk.Click += new RoutedEventHandler(chkSelecioneItem_Click);
            chk.Loaded += chkSelecioneItem_Loaded;
            chk.IsChecked = false;
            // The binding replaces the local false set just above. Setting IsChecked to true
            // afterwards goes through the two-way binding into documento.IsChecked, so rows
            // already in the selection show as checked.
            chk.SetBinding(ToggleButton.IsCheckedProperty, new Binding("IsChecked") { Source = documento, Mode = BindingMode.TwoWay });

            if (ViewModel.DocumentosSelecionados.IndexOf(documento) != -1)
            {
                chk.IsChecked = true;
            }

            ToggleButton tgBtn = new ToggleButton();

            if (documento.PossuiFilhos && !tipoDoc.ProdutoReadOnly)
            {
                // The negative left margin pulls the toggle up against the check box. Tag holds
                // the row so that toggleButton_Click can read its Index and DataItem.
                tgBtn.Margin = new Thickness(-7, 0, 0, 0);
                tgBtn.Width = 25;
                tgBtn.Height = 25;

                tgBtn.Style = Resources["TButtonStyle"] as Style;
                tgBtn.SetBinding(ToggleButton.IsCheckedProperty, new Binding("IsExpanded") { Source = documento, Mode = BindingMode.TwoWay });
                tgBtn.IsThreeState = false;
                tgBtn.Tag = e.Row;
                tgBtn.Content = documento.NUMERO_FORMATADO;
                tgBtn.Click += new RoutedEventHandler(toggleButton_Click);
                stkPanel.Children.Add(tgBtn);
            }
            else
            {
                vRowHeaderPresenter.Content = null;
            }

            e.Row.HeaderPresenter.Content = stkPanel;

            // Expanded state is restored at ContextIdle, after the header is in place. Toggles are
            // matched by content text, so rows that show the same formatted number share one
            // expanded entry.
            Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle, new System.Action(() =>
            {
                foreach (object item in stkPanel.Children)
                {
                    ToggleButton t = item as ToggleButton;

                    if (t != null && t.Content != null && tgBtnsChecked.Contains(t.Content.ToString()))
                        t.IsChecked = true;
                }
            }));

            //limpar checkboxs registrados ao paginar
            if (FindName("cb" + documento.CO_SEQ_DOCUMENTO.ToString()) == null)
            {
                // The check box is registered as "cb" plus the document id in this view's name
                // scope, so HabilitarFilhos and DesabilitarFilhos can find a child's box by id.
                // RegisterName throws on a duplicate, so an existing entry from a rebuilt row is
                // unregistered first. Lookups use this registered name, not the "id" name set on
                // the control.
                RegisterName("cb" + documento.CO_SEQ_DOCUMENTO.ToString(), chk);
            }
            else
            {
                UnregisterName("cb" + documento.CO_SEQ_DOCUMENTO.ToString());
                RegisterName("cb" + documento.CO_SEQ_DOCUMENTO.ToString(), chk);
            }
        }

        /// <summary>
        /// Toggles the document's membership in DocumentosSelecionados, matched by the id in the
        /// box's Tag. An unselected document is added only if VerificaDocumento accepts it, and its
        /// direct children come with it. A rejected one has its box unchecked at ContextIdle. A
        /// document that is already selected is removed together with its direct children.
        /// </summary>
        private void chkSelecioneItem_Click(object sender, RoutedEventArgs e)
        {
            Int64 coDocumento = Int64.Parse(((CheckBox)sender).Tag.ToString());

            TB_DOCUMENTOS _DocAux = ViewModel.DocumentosSelecionados.FirstOrDefault(c => c.CO_SEQ_DOCUMENTO == coDocumento);

            if (_DocAux == null)
            {
                if (ViewModel.CanSelectDocument)
                {
                    //Retorna um documento apenas para evento "OnDocumentoSelecionado".
                    ViewModel.DocSelecionadoCmd.Execute(coDocumento);
                    ((ConsultaUnificadaView)ParentView).RaiseDocumentoSelecionado(ViewModel.DocumentoSelecionado);
                    return;
                }

                if (ViewModel.DocumentosSelecionados.Any(c => c.CO_SEQ_DOCUMENTO == coDocumento))
                {
                    return;
                }

                if (ViewModel.VerificaDocumento(coDocumento))
                {
                    // The id must also be in DocumentosPesquisados, because First throws when
                    // nothing matches.
                    var Documento = ViewModel.DocumentosPesquisados.Where(c => c.CO_SEQ_DOCUMENTO == coDocumento).First();
                    ViewModel.DocumentosSelecionados.Add(Documento);
                    //Habilitar todos Filhos
                    HabilitarFilhos(Documento);
                    ((CheckBox)sender).IsChecked = true;
                }
                else
                {
                    Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle, new System.Action(() =>
                    {
                        ((CheckBox)sender).IsChecked = false;
                    }));
                }
                // The count includes selected documents without images, which the PDF dialog
                // filters out. For example, three selected gives "Baixar 3 PDFs".
                ViewModel.LabelBtnPDFs = string.Format("Baixar {0} PDFs", ViewModel.DocumentosSelecionados.Count().ToString()); 
            }
            else
            {
                //Desabilitar todos Filhos
                DesabilitarFilhos(_DocAux);
                // The children were removed and unchecked just above; this removes the document
                // itself.
                ViewModel.DocumentosSelecionados.Remove
                (
                    ViewModel.DocumentosSelecionados.Where
                    (
                        c => c.CO_SEQ_DOCUMENTO == Int64.Parse(((CheckBox)sender).Tag.ToString())
                    ).First()
                );
                ViewModel.LabelBtnPDFs = string.Format("Baixar {0} PDFs", ViewModel.DocumentosSelecionados.Count().ToString());
                ((CheckBox)sender).IsChecked = false;
            }
        }

        /// <summary>
        /// Header check boxes are created anew each time a header is built. On load, each box is
        /// set from the current selection so it matches DocumentosSelecionados.
        /// </summary>
        private void chkSelecioneItem_Loaded(object sender, RoutedEventArgs e)
        {
            Int64 coDocumento = Int64.Parse(((CheckBox)sender).Tag.ToString());

            TB_DOCUMENTOS _DocAux = ViewModel.DocumentosSelecionados.FirstOrDefault(c => c.CO_SEQ_DOCUMENTO == coDocumento);

            if (_DocAux != null)
            {
                ((CheckBox)sender).IsChecked = true;
            }
            else
            {
                ((CheckBox)sender).IsChecked = false;
            }
        }

        /// <summary>
        /// Selects only the direct children, meaning searched documents whose CO_DOCUMENTO_PAI
        /// equals this id; grandchildren are not visited. For example, selecting 10 with children
        /// 11 and 12 leaves 10, 11 and 12 selected. Setting IsChecked from code does not raise
        /// Click, so chkSelecioneItem_Click is not re-entered for the children.
        /// </summary>
        private void HabilitarFilhos(TB_DOCUMENTOS doc)
        {
            var _docFilhos = ViewModel.DocumentosPesquisados.Where(d => d.CO_DOCUMENTO_PAI == doc.CO_SEQ_DOCUMENTO).ToList();

            if (_docFilhos.Count > 0)
            {
                foreach (TB_DOCUMENTOS item in _docFilhos)
                {
                    if (!ViewModel.DocumentosSelecionados.Any(a => a.CO_SEQ_DOCUMENTO == item.CO_SEQ_DOCUMENTO))
                    {
                        ViewModel.DocumentosSelecionados.Add(item);
                    }

                    // A child with no registered box is still added to the list; only its check
                    // mark is skipped.
                    CheckBox cb = (CheckBox)FindName("cb" + item.CO_SEQ_DOCUMENTO.ToString());

                    if (cb != null)
                    {
                        cb.IsChecked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors HabilitarFilhos for direct children. ObservableCollection.Remove returns false
        /// for a child that is not selected, so unselected children pass through without error.
        /// </summary>
        private void DesabilitarFilhos(TB_DOCUMENTOS doc)
        {
            var _docFilhos = ViewModel.DocumentosPesquisados.Where(d => d.CO_DOCUMENTO_PAI == doc.CO_SEQ_DOCUMENTO).ToList();

            if (_docFilhos.Count > 0)
            {
                foreach (TB_DOCUMENTOS item in _docFilhos)
                {
                    CheckBox cb = (CheckBox)FindName("cb" + item.CO_SEQ_DOCUMENTO.ToString());

                    if (cb != null)
                    {
                        cb.IsChecked = false;
                    }

                    ViewModel.DocumentosSelecionados.Remove(item);
                }
            }
        }

        /// <summary>
        /// Drops the "cb" names of a parent's direct children from the name scope. UnregisterName
        /// throws for a name that is not registered, so each child's box must have been registered
        /// by a header build.
        /// </summary>
        private void DesRegistrarNome(Int64 coDocumentoPai)
        {
            ViewModel.DocumentosPesquisados.Where(d => d.CO_DOCUMENTO_PAI == coDocumentoPai)
                .Select(x => x.CO_SEQ_DOCUMENTO)
                .Distinct().ToList().ForEach(x => this.UnregisterName("cb" + x.ToString()));
        }

        /// <summary>
        /// When the toggle is checked, it runs GeraDocumentoFilhoCmd with the document id and the
        /// row index and records the toggle's content text. When unchecked, it runs
        /// RemoverDocumentoFilhoCmd with the id and the document's Level, unregisters the
        /// children's check box names and forgets the content text. The second argument therefore
        /// changes meaning with the direction.
        /// </summary>
        private void toggleButton_Click(object sender, RoutedEventArgs e)
        {
            DataGridRow linha = ((ToggleButton)sender).Tag as DataGridRow;

            TB_DOCUMENTOS doc = linha.DataItem as TB_DOCUMENTOS;
            object[] args = new object[2];
            args[0] = doc.CO_SEQ_DOCUMENTO;
            string value = ((ToggleButton)sender).Content != null?((ToggleButton)sender).Content.ToString() : string.Empty;
           
            if (((ToggleButton)sender).IsChecked == true)
            {
                args[1] = linha.Index;
                ViewModel.GeraDocumentoFilhoCmd.Execute(args);
                if (!tgBtnsChecked.Contains(value))
                    tgBtnsChecked.Add(value);
            }
            else
            {
                args[1] = doc.Level;
                ViewModel.RemoverDocumentoFilhoCmd.Execute(args);
                DesRegistrarNome(doc.CO_SEQ_DOCUMENTO);
                if (tgBtnsChecked.Contains(value))
                    tgBtnsChecked.Remove(value);
            }
        }
        /// <summary>
        /// Refreshes the pager from the view model whenever a binding pushes a value back. The
        /// original source must be a TextBlock for the cast to succeed.
        /// </summary>
        private void dgrDocs_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            dgGridPage.PgControl = ViewModel.PgControl;

            if (e.OriginalSource != null && e.TargetObject != null)
            {
                ((TextBlock)e.OriginalSource).Background = Brushes.Green;
            }
        }

        private void dgrDocs_LoadingRow(object sender, DataGridRowEventArgs e)
        {
        }

        #endregion

        #region Métodos

        /// <summary>
        /// A page change starts a new search with the page number passed as a string. Toggle states
        /// are cleared first because expanded rows do not carry over to another page.
        /// </summary>
        private void DataGridPage_DataPageEventHandler(object sender, CLDataPageEventArgs args)
        {
            ViewModel.PgControl.PaginaAtual = args.NuPagina;
            tgBtnsChecked = new List<string>();
            ViewModel.PesquisaDocumentosCmd.Execute((args.NuPagina).ToString());
        }

        /// <summary>
        /// Resets the pager to a new control with zero total and hides the picker view. The
        /// selection collections are replaced by new instances, not cleared. A grid whose
        /// ItemsSource was assigned directly keeps the old collection until it is assigned again.
        /// Both image filters are reset to true before the view model's clear command and the
        /// picker's reset run.
        /// </summary>
        public void btnLimpar_Click(object sender, RoutedEventArgs e)
        {
            dgGridPage.PgControl = new WelvoZo.Util.Paginacao.PaginacaoControl();
            txtIdentificador.Text = string.Empty;
            dgGridPage.PgControl.TotalRegistros = 0;
            tipoDocView.Visibility = Visibility.Collapsed;
            //Apaga documentos selecionados
            ViewModel.DocumentosSelecionados = new ObservableCollection<TB_DOCUMENTOS>();
            ViewModel.DocumentosPorDataDigitalizacao = new ObservableCollection<TB_DOCUMENTOS>();
            ViewModel.LabelBtnPDFs = "Baixar 0 PDFs";

            ViewModel.SemImagem = true;
            ViewModel.ComImagem = true;

            ViewModel.LimparCamposCmd.Execute(null);
            tipoDoc.Limpar();
        }

        /// <summary>
        /// Enter follows the same path as the search button: page 1, copy the text, validate, reset
        /// toggle states, then search with a null parameter.
        /// </summary>
        private void txtIdentificador_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                ViewModel.PgControl.PaginaAtual = 1;
                ViewModel.NomePesquisa = txtIdentificador.Text;

                if (VerificaDigitoTipoEnvelope())
                {
                    tgBtnsChecked = new List<string>();
                    ViewModel.PesquisaDocumentosCmd.Execute(null);
                }
            }
        }

        public void btnPesquisaDocumentos_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.PgControl.PaginaAtual = 1;
            ViewModel.NomePesquisa = txtIdentificador.Text;

            if (VerificaDigitoTipoEnvelope())
            {
                tgBtnsChecked = new List<string>();
                ViewModel.PesquisaDocumentosCmd.Execute(null);
            }
        }

        /// <summary>
        /// Returns true only when the text from the third character on parses as an Int32. For
        /// example, "EV12345" parses "12345" and returns true, while "EV12345678901" overflows
        /// Int32 and returns false. Callers pass at least five characters, so Substring(2) never
        /// runs past the end.
        /// </summary>
        private bool VerificaDigito(string digito)
        {
            if (string.IsNullOrWhiteSpace(digito))
                return false;

            int d = 0;

            if (Int32.TryParse(digito.Substring(2), out d))
                return true;

            if (digito.Contains("-"))
                digito = digito.Remove(digito.IndexOf("-"));

            return false;
        }

        /// <summary>
        /// Rejects input with fewer than five characters after trimming and shows a message. The
        /// five prefixes are matched case-insensitively through ToUpper. The digit checks run only
        /// when VerificaDigito passes and the screen was not opened from a parent document.
        /// Examples: "ab" gives the message and false; "ev0123" passes the "01" test and returns
        /// true; text without one of the prefixes returns true.
        /// </summary>
        private bool VerificaDigitoTipoEnvelope()
        {
            int iPontoEnvelope;

            if (txtIdentificador.Text.Trim().Length < 5)
            {
                Microsoft.Windows.Controls.MessageBox.Show("São necessários no mínimo 5 caracteres para realização da pesquisa!",
                    "Consulta Full Text", MessageBoxButton.OK, MessageBoxImage.Exclamation);

                return false;
            }

            if (txtIdentificador.Text.ToUpper().StartsWith("EV") || txtIdentificador.Text.ToUpper().StartsWith("DC") || txtIdentificador.Text.ToUpper().StartsWith("PC")
                || txtIdentificador.Text.ToUpper().StartsWith("CX") || txtIdentificador.Text.ToUpper().StartsWith("MF"))
            {
                if (VerificaDigito(txtIdentificador.Text) && !ViewModel.IsFromDocumentoPai)
                {
                    // Substring(2, 2) needs at least four characters, which the five-character
                    // check above guarantees.
                    if (txtIdentificador.Text.Substring(2, 2).StartsWith("01")
                        || txtIdentificador.Text.Substring(2, 2).StartsWith("02"))
                    {
                        return true;
                    }

                    else if (Int32.TryParse(txtIdentificador.Text.Substring(2), out iPontoEnvelope))
                    {
                        return true;
                    }

                    else
                    {
                        Microsoft.Windows.Controls.MessageBox.Show("O identificador de pesquisa não foi identificado!", "Consulta Full Text",
                            MessageBoxButton.OK, MessageBoxImage.Exclamation);

                        return false;
                    }
                }
            }

            return true;
        }

        private void dgrDocs_KeyUp(object sender, KeyEventArgs e)
        {
            string valor = null;
            if ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control && e.Key == Key.C)
            {
                if (valor != null)
                {
                    Clipboard.SetText(valor);
                }
            }
        }

        private void dgrDocs_MouseUp(object sender, MouseButtonEventArgs e)
        {
            CopiarAreaTransferencia(sender, e);
        }

        /// <summary>
        /// Opens the PDF dialog only when the selection has at least one document with NU_IMAGENS
        /// above zero. Otherwise it shows one of two messages.
        /// </summary>
        private void btnPDFDocumento_Click(object sender, RoutedEventArgs e)
        {
            if (ViewModel.DocumentosSelecionados.Count() > 0)
            {
                // Checking document order first can run rdbOrdemDocto_Checked, which assigns the
                // unfiltered selection. The filtered view assigned below replaces it. Choosing
                // document order again later in the dialog shows the unfiltered selection.
                rdbOrdemDocto.IsChecked = true;

                var _documentosPDFs = ViewModel.DocumentosSelecionados.Where(s => s.NU_IMAGENS > 0);

                if (_documentosPDFs.Count() > 0)
                {
                    // The dialog starts in document order. A filtered view over the selection
                    // follows later changes to it.
                    ListCollectionView _viewPDFs = new ListCollectionView(ViewModel.DocumentosSelecionados);
                    _viewPDFs.Filter = o => ((TB_DOCUMENTOS)o).NU_IMAGENS > 0;
                    dgrDocsPDFs.ItemsSource = _viewPDFs;

                    // Limits the grid to three quarters of the view's height minus 35. For a view
                    // 800 high, that is 565.
                    dgrDocsPDFs.MaxHeight = ActualHeight * 0.75 - 35 ;

                    extModalDocumentosPDFs.Show();

                    Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle, new System.Action(() =>
                    {
                        // The dialog's top is set after Show, at idle, to a tenth of the view's
                        // height; for example, 80 for a view 800 high.
                        extModalDocumentosPDFs.Top = ActualHeight * 0.10;
                    }));
                }
                else
                {
                    Microsoft.Windows.Controls.MessageBox.Show("Documento não possui imagem para gerar PDF.", "Consulta Full Text",
                        MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
            }
            else
            {
                Microsoft.Windows.Controls.MessageBox.Show("Nenhum documento selecionado!", "Consulta Full Text",
                    MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        /// <summary>
        /// The button's Tag holds the document id. In document order, the matching document leaves
        /// DocumentosSelecionados, the label is updated and the dialog closes when nothing is left.
        /// In date order, CommandParameter holds an image id. The first entry whose
        /// VW_IMAGEM_DOCUMENTO contains that document and image pair is removed from
        /// DocumentosPorDataDigitalizacao only, leaving the selection untouched.
        /// </summary>
        private void btnRemove_Click(object sender, RoutedEventArgs e)
        {
            if (rdbOrdemDocto.IsChecked.Value)
            {
                ViewModel.DocumentosSelecionados.Remove
                (
                    ViewModel.DocumentosSelecionados.Where
                    (
                        c => c.CO_SEQ_DOCUMENTO == Int64.Parse(((Button)sender).Tag.ToString())
                    ).First()
                );
                ViewModel.LabelBtnPDFs = string.Format("Baixar {0} PDFs", ViewModel.DocumentosSelecionados.Count().ToString());
                if (ViewModel.DocumentosSelecionados.Count() == 0)
                {
                    extModalDocumentosPDFs.Close();
                }
            }
            else
            {
                ViewModel.DocumentosPorDataDigitalizacao.Remove
                (
                    ViewModel.DocumentosPorDataDigitalizacao.Where
                    (
                        c => c.VW_IMAGEM_DOCUMENTO.FirstOrDefault
                                                    (
                                                        p => p.CO_DOCUMENTO == Int64.Parse(((Button)sender).Tag.ToString()) && p.CO_IMAGEM == Int64.Parse(((Button)sender).CommandParameter.ToString())
                                                    ) != null
                    ).First()
                );
            }
        }

        /// <summary>
        /// Passes the document-order radio's nullable state to the download command, so the command
        /// gets the order currently shown. BaixarPDFCmd_WorkedCompleted clears the busy flag.
        /// </summary>
        private void btnImprimirPDF_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.IsBusy = true;
            
            ViewModel.BaixarPDFCmd.Execute(rdbOrdemDocto.IsChecked);
        }

        /// <summary>
        /// Each row presenter becomes a move source with no modifier key and a drop target. A drop
        /// onto any row then reaches the shared swap handler.
        /// </summary>
        private void dgrDocsPDFs_LoadedRowPresenter(object sender, DataGridRowEventArgs e)
        {
            //habilitando arrastar item do dataGrid
            _ddmDocumentoSelecionado.RegisterDragSource(e.Row.Presenter, DragDropEffect.Move, ModifierKeys.None);
            _ddmDocumentoSelecionado.RegisterDropTarget(e.Row.Presenter, true);
        }

        /// <summary>
        /// Swaps the entry with the one before it. In document order it acts only if the list has
        /// two or more entries and the document is not already first. For example, up on C in
        /// [A,B,C] gives [A,C,B]. In date order, entries are matched by the document and image pair
        /// from Tag and CommandParameter. The guard checks that the pair is not in the first entry.
        /// </summary>
        private void btnUpDocumento_Click(object sender, RoutedEventArgs e)
        {
            if (rdbOrdemDocto.IsChecked.Value)
            {
                if (ViewModel.DocumentosSelecionados.Count() > 1 &&
                    ViewModel.DocumentosSelecionados.First().CO_SEQ_DOCUMENTO != Int64.Parse(((Button)sender).Tag.ToString()))
                {
                    int indexDoc = ViewModel.DocumentosSelecionados.IndexOf
                                        (
                                            ViewModel.DocumentosSelecionados.First
                                            (
                                                p => p.CO_SEQ_DOCUMENTO == Int64.Parse(((Button)sender).Tag.ToString())
                                            )
                                        );

                    TB_DOCUMENTOS docUp = ViewModel.DocumentosSelecionados[indexDoc - 1];

                    ViewModel.DocumentosSelecionados[indexDoc - 1] =
                        ViewModel.DocumentosSelecionados.First(p => p.CO_SEQ_DOCUMENTO == Int64.Parse(((Button)sender).Tag.ToString()));

                    ViewModel.DocumentosSelecionados[indexDoc] = docUp;
                }
            }
            else
            {
                if (ViewModel.DocumentosPorDataDigitalizacao.Count() > 1 &&
                    ViewModel.DocumentosPorDataDigitalizacao.First().VW_IMAGEM_DOCUMENTO
                    .FirstOrDefault(c => c.CO_DOCUMENTO == Int64.Parse(((Button)sender).Tag.ToString()) && 
                    c.CO_IMAGEM == Int64.Parse(((Button)sender).CommandParameter.ToString())) == null)
                {
                    int indexDoc = ViewModel.DocumentosPorDataDigitalizacao.IndexOf
                                        (
                                            ViewModel.DocumentosPorDataDigitalizacao.First
                                            (
                                                c => c.VW_IMAGEM_DOCUMENTO.FirstOrDefault
                                                                            (
                                                                                p => p.CO_DOCUMENTO == Int64.Parse(((Button)sender).Tag.ToString()) && p.CO_IMAGEM == Int64.Parse(((Button)sender).CommandParameter.ToString())
                                                                            ) != null
                                            )
                                        );

                    TB_DOCUMENTOS docUp = ViewModel.DocumentosPorDataDigitalizacao[indexDoc - 1];

                    ViewModel.DocumentosPorDataDigitalizacao[indexDoc - 1] =
                    ViewModel.DocumentosPorDataDigitalizacao.First
                    (
                        c => c.VW_IMAGEM_DOCUMENTO.FirstOrDefault
                        (
                            p => p.CO_DOCUMENTO == Int64.Parse(((Button)sender).Tag.ToString()) && p.CO_IMAGEM == Int64.Parse(((Button)sender).CommandParameter.ToString())
                        ) != null
                    );

                    ViewModel.DocumentosPorDataDigitalizacao[indexDoc] = docUp;
                }
            }
        }

        /// <summary>
        /// Mirrors the up button using the following entry, and the guards check the last entry
        /// instead of the first. For example, down on A in [A,B,C] gives [B,A,C].
        /// </summary>
        private void btnDownDocumento_Click(object sender, RoutedEventArgs e)
        {
            if (rdbOrdemDocto.IsChecked.Value)
            {
                if (ViewModel.DocumentosSelecionados.Count() > 1 &&
                    ViewModel.DocumentosSelecionados.Last().CO_SEQ_DOCUMENTO != Int64.Parse(((Button)sender).Tag.ToString()))
                {
                    int indexDoc = ViewModel.DocumentosSelecionados.IndexOf
                                        (
                                            ViewModel.DocumentosSelecionados.First
                                            (
                                                p => p.CO_SEQ_DOCUMENTO == Int64.Parse(((Button)sender).Tag.ToString())
                                            )
                                        );

                    TB_DOCUMENTOS docDown = ViewModel.DocumentosSelecionados[indexDoc + 1];

                    ViewModel.DocumentosSelecionados[indexDoc + 1] =
                        ViewModel.DocumentosSelecionados.First(p => p.CO_SEQ_DOCUMENTO == Int64.Parse(((Button)sender).Tag.ToString()));

                    ViewModel.DocumentosSelecionados[indexDoc] = docDown;
                }
            }
            else
            {
                if (ViewModel.DocumentosPorDataDigitalizacao.Count() > 1 &&
                    ViewModel.DocumentosPorDataDigitalizacao.Last().VW_IMAGEM_DOCUMENTO
                    .FirstOrDefault(c => c.CO_DOCUMENTO == Int64.Parse(((Button)sender).Tag.ToString()) &&
                    c.CO_IMAGEM == Int64.Parse(((Button)sender).CommandParameter.ToString())) == null)
                {
                    int indexDoc = ViewModel.DocumentosPorDataDigitalizacao.IndexOf
                                        (
                                            ViewModel.DocumentosPorDataDigitalizacao.First
                                            (
                                                c => c.VW_IMAGEM_DOCUMENTO.FirstOrDefault
                                                                            (
                                                                                p => p.CO_DOCUMENTO == Int64.Parse(((Button)sender).Tag.ToString()) && p.CO_IMAGEM == Int64.Parse(((Button)sender).CommandParameter.ToString())
                                                                            ) != null
                                            )
                                        );

                    TB_DOCUMENTOS docDown = ViewModel.DocumentosPorDataDigitalizacao[indexDoc + 1];

                    ViewModel.DocumentosPorDataDigitalizacao[indexDoc + 1] =
                    ViewModel.DocumentosPorDataDigitalizacao.First
                    (
                        c => c.VW_IMAGEM_DOCUMENTO.FirstOrDefault
                        (
                            p => p.CO_DOCUMENTO == Int64.Parse(((Button)sender).Tag.ToString()) && p.CO_IMAGEM == Int64.Parse(((Button)sender).CommandParameter.ToString())
                        ) != null
                    );

                    ViewModel.DocumentosPorDataDigitalizacao[indexDoc] = docDown;
                }
            }
        }

        /// <summary>
        /// The null check covers Checked firing before dgrDocsPDFs exists. In document order the
        /// grid shows DocumentosSelecionados directly, without the image filter.
        /// </summary>
        private void rdbOrdemDocto_Checked(object sender, RoutedEventArgs e)
        {
            if (((RadioButton)sender).IsChecked.Value && dgrDocsPDFs != null)
            {
                dgrDocsPDFs.ItemsSource = ViewModel.DocumentosSelecionados;
            }
        }

        /// <summary>
        /// The view model rebuilds DocumentosPorDataDigitalizacao before the grid switches to it.
        /// Up, down, remove and drag then act on that list instead of the selection.
        /// </summary>
        private void rdbOrdemDataDigitalizacao_Checked(object sender, RoutedEventArgs e)
        {
            if (((RadioButton)sender).IsChecked.Value && dgrDocsPDFs != null)
            {
                ViewModel.AtualizaGrideDataDigitalizacaoCmd.Execute(null);
                dgrDocsPDFs.ItemsSource = ViewModel.DocumentosPorDataDigitalizacao;
            }
        }

        /// <summary>
        /// Lets tool buttons raise and clear the shared busy flag through these two public
        /// handlers.
        /// </summary>
        public void HandleToolsButtonBusyEvent(object sender, RoutedEventArgs e)
        {
            ViewModel.IsBusy = true;
        }

        public void HandleToolsButtonNotBusyEvent(object sender, RoutedEventArgs e)
        {
            ViewModel.IsBusy = false;
        }

        /// <summary>
        /// Detaches the identifier box and the download completion handler and replaces the
        /// searched list with an empty collection. It then runs the clear command and disposes both
        /// picker views. tipoDocView is removed on its own before the main grid's children are
        /// cleared. Finally it clears the results grid's source and columns, forces a garbage
        /// collection and waits for pending finalizers.
        /// </summary>
        public void Dispose()
        {
            RemoveMouseUp(this);
            txtIdentificador.KeyDown -= new KeyEventHandler(txtIdentificador_KeyDown);
            stkConsultaFull.Children.Remove(txtIdentificador);

            ViewModel.BaixarPDFCmd.WorkedCompleted -= new RunWorkerCompletedEventHandler(BaixarPDFCmd_WorkedCompleted);

            ViewModel.DocumentosPesquisados = new ObservableCollection<TB_DOCUMENTOS>();

            ViewModel.LimparCamposCmd.Execute(null);

            if (tipoDoc != null)
            {
                tipoDoc.Dispose();
            }

            if (tipoDocView != null)
            {
                tipoDocView.Dispose();
                gdrPrincipal.Children.Remove(tipoDocView);
            }

            gdrPrincipal.Children.Clear();

            dgrDocs.KeyUp -= dgrDocs_KeyUp;
            dgrDocs.ItemsSource = null;
            dgrDocs.Columns.Clear();
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        #endregion
    }
}
