/*
 * Drives the product registration screen by turning drag-and-drop gestures and modal-window events
 * into view-model commands. Three C1DragDropManager instances pair drag sources with drop targets.
 * Document types move from the left grid, or from rows inside the linked tree, onto the tree.
 * Metadata rows and data-group rows move onto their linked grids inside the metadata modal. Drag
 * sources are registered row by row each time a row presenter loads. After a drop or an import on
 * a saved product (CO_SEQ_PRODUTO > 0), the document-type cache is refreshed and the tree is
 * reloaded through ProdutoSelecionado, keeping its filter text. Closing the metadata modal
 * validates the principal metadata before saving. The import modal shows nested products, indented
 * and shaded by Level.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;

using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Module.Configuracao.ViewModels.ProdutoViewModel;
using WelvoZo.Corporativo.ServiceClient;
using C1.WPF;
using System.Windows;
using WelvoZo.Corporativo.Controls;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.Controls.TreeView;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Windows.Controls;
using WelvoZo.Corporativo.Controls.Events;
using WelvoZo.Corporativo.Infrastructure.Events;
using C1.WPF.DataGrid;
using Microsoft.Practices.Prism.Commands;
using System;
using WelvoZo.Corporativo.Controls.Views;
using Label = System.Windows.Controls.Label;
using DataGridRow = C1.WPF.DataGrid.DataGridRow;
using DataGridRowEventArgs = C1.WPF.DataGrid.DataGridRowEventArgs;
using DataGridCellEventArgs = C1.WPF.DataGrid.DataGridCellEventArgs;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Threading;
namespace WelvoZo.Corporativo.Module.Configuracao.Views.ProdutoView
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class CadastroView : CLViewBase<CadastroViewModel>
    {
        #region Constructor

        /// <summary>
        /// Feeds the linked-document tree. The tree view itself and every row presenter of its main
        /// grid are drop targets. Rows of dgrTipoDocs and of the tree's grid are drag sources.
        /// </summary>
        C1DragDropManager _ddmTipoDocsVinculados = new C1DragDropManager();
        /// <summary>
        /// Rows of dgrMetasTodos are the drag sources; dgMetadadosV is the only drop target, so
        /// where a row lands inside it does not matter.
        /// </summary>
        C1DragDropManager _ddmMetas = new C1DragDropManager();
        /// <summary>
        /// Rows of both dgrGrupoDadosTodos and dgGrupoDadosVinculados are drag sources; only
        /// dgGrupoDadosVinculados is a drop target.
        /// </summary>
        C1DragDropManager _ddmGrupoDados = new C1DragDropManager();
        /// <summary>
        /// Handed to the view model so it can ask this view to reload the tree for a product; the
        /// field keeps the command instance.
        /// </summary>
        private System.Windows.Input.ICommand _produtoSelecionadoCMD;
        private CustomDragDrop _dragDrop;
        public CadastroView()
        {
            InitializeComponent();
            // In the designer no handlers are attached and the view model is never touched, so the
            // view can render without live data.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                this.Loaded += new RoutedEventHandler(CadastroView_Loaded);
                this._ddmTipoDocsVinculados.RegisterDropTarget(this.trvDocsVinculados, true);
                this._ddmTipoDocsVinculados.DragDrop += new DragDropEventHandler(_ddmTipoDocsVinculados_DragDrop);
                this._ddmMetas.DragDrop += new DragDropEventHandler(_ddmMetas_DragDrop);

                _ddmMetas.RegisterDropTarget(this.dgMetadadosV, true);

                _ddmGrupoDados.DragDrop += new DragDropEventHandler(_ddmGrupoDados_DragDrop);

                _ddmGrupoDados.RegisterDropTarget(this.dgGrupoDadosVinculados, true);

                _produtoSelecionadoCMD = new DelegateCommand<object>(this.ProdutoSelecionado);
                this.ViewModel.ProdutoSelecionadoCMD = _produtoSelecionadoCMD;
                // The view model reports the linked type chosen in the tree; its metadata modal
                // opens here.
                this.ViewModel.TipoDocSelecionadoCMD = new DelegateCommand<object>(o => this.trvDocsVinculados_TipoDocSelecionado(this, (RlProdutoTipoDocEventArgs)o));
            }

            // Runs in design mode as well. The tree receives this view's Guid instead of keeping
            // its own.
            this.Guid = System.Guid.NewGuid();
            this.trvDocsVinculados.Guid = this.Guid;
            
        }

        /// <summary>
        /// Builds a two-slot payload for AddAnexoCmd: slot 0 holds the parent item, or null for top
        /// level, and slot 1 holds the dragged item. A drop on a grid or on the TipoDocumentoView
        /// control yields a top-level link. A drop on a tree row makes that row's item the parent.
        /// </summary>
        void _ddmTipoDocsVinculados_DragDrop(object source, C1.WPF.DragDropEventArgs e)
        {

            // The drag source is always a row presenter, because this manager only registers row
            // presenters as drag sources.
            DataGridRow currentProdTipoDoc = ((DataGridRowPresenter)(FrameworkElement)e.DragSource).Row;

            C1.WPF.DataGrid.C1DataGrid dataGridDrop = e.DropTarget as C1.WPF.DataGrid.C1DataGrid;

            object[] obj = new object[2];

            if (dataGridDrop != null)
            {
                DataGridRow dropRow = ((DataGridRowPresenter)(FrameworkElement)e.DragSource).Row;
                obj[0] = null;
                obj[1] = currentProdTipoDoc.DataItem;
            }
            else
            {
                if (e.DropTarget.GetType() == typeof(WelvoZo.Corporativo.Controls.Views.TipoDocumentoView))
                {
                    obj[0] = null;
                }
                else
                {
                    // Any target other than a grid or the tree view control is a row presenter
                    // registered in GridPrincipal_LoadedRowPresenter. Enabling details on that row
                    // lets the new child be expanded under it.
                    DataGridRow dropRow = ((DataGridRowPresenter)(FrameworkElement)e.DropTarget).Row;
                    obj[0] = dropRow.DataItem;
                    dropRow.CanUserToggleDetails = true;
                }

                obj[1] = currentProdTipoDoc.DataItem;
            }

            this.ViewModel.AddAnexoCmd.Execute(obj);

            // The cache refresh needs a product id, so an unsaved product (Current null or id 0)
            // gets only trvDocsVinculados.Atualizar and no reload.
            if (this.ViewModel.Current != null && this.ViewModel.Current.CO_SEQ_PRODUTO > 0)
            {
                // Atualiza 
                TipoDocumentoCache.RefreshProdutoCache(this.ViewModel.Current.CO_SEQ_PRODUTO);
                //serve de refresh na grid.
                ProdutoTipoDocumentoEventArgs args = new ProdutoTipoDocumentoEventArgs { Produto = this.ViewModel.Current };
                string filtroAnt = this.trvDocsVinculados.ViewModel.TxtFiltro;
                //reload trvDocsVinculados.
                this.ProdutoSelecionado(args);
                //coloca o valor do filtro anterior, após recarregar a grid.
                this.trvDocsVinculados.ViewModel.TxtFiltro = filtroAnt;
            }
            else
            {
                trvDocsVinculados.Atualizar();
            }
        }

        /// <summary>
        /// Hooks the tree's inner grid once the view has loaded. Checking the metadata radio button
        /// fires RadioButtonMetadata_Checked, so the modal starts on the metadata grids.
        /// </summary>
        void CadastroView_Loaded(object sender, RoutedEventArgs e)
        {
            this.trvDocsVinculados.GridPrincipal.LoadedRowPresenter -= new EventHandler<DataGridRowEventArgs>(GridPrincipal_LoadedRowPresenter);
            this.trvDocsVinculados.GridPrincipal.LoadedRowPresenter += new EventHandler<DataGridRowEventArgs>(GridPrincipal_LoadedRowPresenter);
            RadioButtonMetadata.IsChecked = true;
        }

        /// <summary>
        /// Every tree row is both source and target for the same manager, so one linked document
        /// type can be dropped onto another to become its child.
        /// </summary>
        void GridPrincipal_LoadedRowPresenter(object sender, DataGridRowEventArgs e)
        {
            this._ddmTipoDocsVinculados.RegisterDragSource(e.Row.Presenter, DragDropEffect.Move, ModifierKeys.None);
            this._ddmTipoDocsVinculados.RegisterDropTarget(e.Row.Presenter, true);
        }


        #endregion

        /// <summary>
        /// Reached through the command and from the drop and import handlers. Anything other than
        /// ProdutoTipoDocumentoEventArgs is ignored.
        /// </summary>
        private void ProdutoSelecionado(object obj)
        {
            ProdutoTipoDocumentoEventArgs args = obj as ProdutoTipoDocumentoEventArgs;
            if (args != null)
            {
                this.trvDocsVinculados.ViewModel.OnTipoDocumentoSelect(args);
            }
        }

        /// <summary>
        /// Only the dragged row's item is used; it goes to AdicionarMetadadoCmd whatever the drop
        /// position.
        /// </summary>
        void _ddmMetas_DragDrop(object source, C1.WPF.DragDropEventArgs e)
        {
            DataGridRow currentProdTipoDoc = ((DataGridRowPresenter)(FrameworkElement)e.DragSource).Row;

            this.ViewModel.AdicionarMetadadoCmd.Execute(currentProdTipoDoc.DataItem);
        }

        /// <summary>
        /// Because the linked group rows are also drag sources, dropping one back onto its own grid
        /// runs AdicionarGrupoDadosCmd with that linked item.
        /// </summary>
        void _ddmGrupoDados_DragDrop(object source, C1.WPF.DragDropEventArgs e)
        {
            DataGridRow currentProdTipoDoc = ((DataGridRowPresenter)(FrameworkElement)e.DragSource).Row;

            this.ViewModel.AdicionarGrupoDadosCmd.Execute(currentProdTipoDoc.DataItem);
        }

        /// <summary>
        /// Registers each prepared item element as a metadata drag source. A non-FrameworkElement
        /// element is passed as null.
        /// </summary>
        private void trvMetas_ItemPrepared(object sender, C1.WPF.ItemPreparedEventArgs e)
        {
            this._ddmMetas.RegisterDragSource(e.Element as FrameworkElement, DragDropEffect.Move, ModifierKeys.None);
        }

        /// <summary>
        /// Resolves the caption text in one of three ways. A saved link (id not 0) looks up
        /// CO_TIPO_DOCUMENTO in ListaTipoDocsFull, and Single there throws unless exactly one entry
        /// matches. A link that carries its TB_TIPO_DOCUMENTO reads it directly. Any other link
        /// falls back to the cache.
        /// </summary>
        private void trvDocsVinculados_TipoDocSelecionado(object sender, RlProdutoTipoDocEventArgs args)
        {
            string tipoDocDesc = string.Empty;
            if (args.RlTipoDoc.CO_SEQ_PRODUTO_TIPODOC != 0)
            {
                tipoDocDesc = this.ViewModel.ListaTipoDocsFull.Single(p => p.CO_SEQ_TIPO_DOCUMENTO == args.RlTipoDoc.CO_TIPO_DOCUMENTO).DS_TIPO_DOCUMENTO;
            }
            else if (args.RlTipoDoc.TB_TIPO_DOCUMENTO != null)
            {
                tipoDocDesc = args.RlTipoDoc.TB_TIPO_DOCUMENTO.DS_TIPO_DOCUMENTO;
            }
            else
            {
                tipoDocDesc = TipoDocumentoCache.GetRlProdTipoDoc(args.RlTipoDoc.CO_SEQ_PRODUTO_TIPODOC).TB_TIPO_DOCUMENTO.DS_TIPO_DOCUMENTO;
            }

            // Runs before the caption is set and the modal is shown.
            this.ViewModel.ExibirMetadasCmd.Execute(args.RlTipoDoc);

            this.chwMetas.Caption = string.Format("Edição de Metadados. Tipo de Documento {0}", tipoDocDesc);
            this.chwMetas.Show();
        }

        private void trvIcones_ItemPrepared(object sender, C1.WPF.ItemPreparedEventArgs e)
        {
        }

        private void trvTiposDoc_ItemPrepared(object sender, C1.WPF.ItemPreparedEventArgs e)
        {
            
        }

        /// <summary>
        /// Does the same as _ddmMetas_DragDrop: the dragged row's item goes to
        /// AdicionarMetadadoCmd.
        /// </summary>
        private void ddmMetas_DragDrop(object source, C1.WPF.DragDropEventArgs e)
        {
            DataGridRow currentProdTipoDoc = ((DataGridRowPresenter)(FrameworkElement)e.DragSource).Row;

            this.ViewModel.AdicionarMetadadoCmd.Execute(currentProdTipoDoc.DataItem);
        }
        /// <summary>
        /// Builds the same parent/child payload as _ddmTipoDocsVinculados_DragDrop. It has no
        /// tree-view branch, since every non-grid target is cast to a row presenter. No cache
        /// refresh or reload follows the command.
        /// </summary>
        private void ddm_DragDrop(object source, C1.WPF.DragDropEventArgs e)
        {
            DataGridRow currentProdTipoDoc = ((DataGridRowPresenter)(FrameworkElement)e.DragSource).Row;

            C1.WPF.DataGrid.C1DataGrid dataGridDrop = e.DropTarget as C1.WPF.DataGrid.C1DataGrid;

            object[] obj = new object[2];

            if (dataGridDrop != null)
            {
                DataGridRow dropRow = ((DataGridRowPresenter)(FrameworkElement)e.DragSource).Row;
                obj[0] = null;
                obj[1] = currentProdTipoDoc.DataItem;
            }
            else
            {
                DataGridRow dropRow = ((DataGridRowPresenter)(FrameworkElement)e.DropTarget).Row;
                obj[0] = dropRow.DataItem;
                obj[1] = currentProdTipoDoc.DataItem;
                dropRow.CanUserToggleDetails = true;
            }
            this.ViewModel.AddAnexoCmd.Execute(obj);
        }

        /// <summary>
        /// The toggle is reset to false first, so only a link with at least one child (a non-null,
        /// non-empty RL_PRODUTO_TIPODOCUMENTO_FILHOS) ends up expandable.
        /// </summary>
        private void dgTiposDocsV_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            RL_PRODUTO_TIPODOCUMENTO tipoDocV = e.Row.DataItem as RL_PRODUTO_TIPODOCUMENTO;
            if(tipoDocV != null)
            {
                e.Row.CanUserToggleDetails = false;
                if (tipoDocV.RL_PRODUTO_TIPODOCUMENTO_FILHOS != null && tipoDocV.RL_PRODUTO_TIPODOCUMENTO_FILHOS.Count > 0)
                {
                    e.Row.CanUserToggleDetails = true;
                }
            }
        }

        /// <summary>
        /// Makes each loaded row a drag source for the tree manager.
        /// </summary>
        private void dgTiposDocsV_LoadedRowPresenter(object sender, DataGridRowEventArgs e)
        {
            this._ddmTipoDocsVinculados.RegisterDragSource(e.Row.Presenter, DragDropEffect.Move, ModifierKeys.None);
        }

        #region UnidadeView

        private void LimparUnidade()
        {
        }

        /// <summary>
        /// Shows the loaded product's unit in the picker.
        /// </summary>
        public override void DefineTab(object parameter)
        {
            base.DefineTab(parameter);
            if (this.ViewModel.Unidade != null)
                this.selecionarUnidade.Unidade = this.ViewModel.Unidade;
        }

        /// <summary>
        /// The unit comes from the picker, which has no binding, so it is handed over before the
        /// save.
        /// </summary>
        private void btnCadastrar_Click(object sender, RoutedEventArgs e)
        {
            this.ViewModel.Unidade = this.selecionarUnidade.Unidade;
            this.ViewModel.SalvarCmd.Execute(null);
        }
        #endregion
        /// <summary>
        /// Accepts an input chunk only if it parses as a short. "7" passes, while "-" alone, "a" or
        /// a pasted "40000" (above 32767) are blocked. Only the chunk is checked, not the resulting
        /// text.
        /// </summary>
        private void txtTamanho_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {

            short numText;
            if (!short.TryParse(e.Text, out numText))
            {
                e.Handled = true;
            }


        }

        /// <summary>
        /// The reset runs at ContextIdle priority, after pending input, binding and render work on
        /// the dispatcher. Nulling TipoProduto and ProdutoHcpVinculado clears the two-way bound
        /// combos; the C1 combo's index is also set to -1.
        /// </summary>
        private void btnCancelar_Click(object sender, RoutedEventArgs e)
        {
            base.Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle, new Action(() =>
            {

                this.LimparUnidade();
                this.txtNome.Text = string.Empty;
                this.txtFitro.Text = string.Empty;
                this.ViewModel.TipoProduto = null;
                this.ViewModel.ProdutoHcpVinculado = null;
                this.comboProdutoHcp.SelectedIndex = -1;
                this.selecionarUnidade.Limpar();

            }));
        }

        private void dgMetadadosV_LoadedRowPresenter(object sender, DataGridRowEventArgs e)
        {
        }

        /// <summary>
        /// Left-grid rows can be dragged onto the tree; they are sources only, never targets.
        /// </summary>
        private void dgrTipoDocs_LoadedRowPresenter(object sender, DataGridRowEventArgs e)
        {
            this._ddmTipoDocsVinculados.RegisterDragSource(e.Row.Presenter, DragDropEffect.Move, ModifierKeys.None);
        }

        /// <summary>
        /// Makes each row of the full metadata list draggable onto dgMetadadosV.
        /// </summary>
        private void dgrMetasTodos_LoadedRowPresenter(object sender, DataGridRowEventArgs e)
        {
            this._ddmMetas.RegisterDragSource(e.Row.Presenter, DragDropEffect.Move, ModifierKeys.None);
        }

        /// <summary>
        /// On Yes, validates the principal flags, and setting e.Cancel keeps the modal open. No
        /// principal is allowed only for a child link, one whose CO_PRODUTO_TIPODOC_PAI has a
        /// value. More than one principal is rejected, and a single principal must not have
        /// ST_OBRIGATORIO false. For example, flags [true, false, true] count 2, so the "only one"
        /// warning shows and the close is cancelled. metadadosPrincipal is a deferred query and is
        /// re-evaluated by every Count call.
        /// </summary>
        private void chwMetas_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (Microsoft.Windows.Controls.MessageBox.Show("Deseja salvar as alterações?","Protocolo", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                var metadadosPrincipal = this.ViewModel.ListaMetadatasVinculadas.Where(metas => metas.Principal);

                if (metadadosPrincipal.Count() == 0 && !this.ViewModel.TipoDocAnexo.CO_PRODUTO_TIPODOC_PAI.HasValue)
                {
                    Microsoft.Windows.Controls.MessageBox.Show("É necessário escolher um metadado principal.", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Warning);
                    e.Cancel = true;
                    return;
                }
                if (metadadosPrincipal.Count() > 1)
                {
                    Microsoft.Windows.Controls.MessageBox.Show("Escolha apenas um metadado principal.", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Warning);
                    e.Cancel = true;
                    return;
                }
                else if (metadadosPrincipal.Count() == 1)
                {
                    if (metadadosPrincipal.Single().ST_OBRIGATORIO == false)
                    {
                        Microsoft.Windows.Controls.MessageBox.Show("O metadado principal deve ser obrigatório.", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Warning);
                        e.Cancel = true;
                        return;
                    }
                }
                // Here AddAnexoCmd gets null, unlike the two-slot array the drop handlers pass.
                this.ViewModel.AddAnexoCmd.Execute(null);
            }
            else
            {
                // On No, the current link is passed back so the view model can undo the metadata
                // loaded for it.
                this.ViewModel.CancelarLoadMetasCMD.Execute(this.ViewModel.TipoDocAnexo);
            }

            // Reached after a save or a cancel, never after a failed validation, because those
            // branches return early.
            this.trvDocsVinculados.SetWindowActive();
        }

        /// <summary>
        /// Numbers row headers from 1: Index 0 shows "1", and Index 4 shows "5".
        /// </summary>
        private void dgMetadadosV_LoadedRowHeaderPresenter(object sender, DataGridRowEventArgs e)
        {
            Label content = new Label();
            content.Content = (e.Row.Index + 1).ToString();
            content.HorizontalAlignment = HorizontalAlignment.Center;
            content.VerticalAlignment = VerticalAlignment.Center;
            e.Row.HeaderPresenter.Content = content;
        }
        
        /// <summary>
        /// The two pairs of grids share the same cells, so exactly one pair is visible at a time.
        /// </summary>
        private void RadioButtonGrupoMeta_Checked(object sender, RoutedEventArgs e)
        {
            dgrMetasTodos.Visibility = Visibility.Collapsed;
            dgrGrupoDadosTodos.Visibility = Visibility.Visible;
            dgMetadadosV.Visibility = Visibility.Collapsed;
            dgGrupoDadosVinculados.Visibility = Visibility.Visible;
        }
        private void RadioButtonMetadata_Checked(object sender, RoutedEventArgs e)
        {
            dgrGrupoDadosTodos.Visibility = Visibility.Collapsed;
            dgrMetasTodos.Visibility = Visibility.Visible;
            dgGrupoDadosVinculados.Visibility = Visibility.Collapsed;
            dgMetadadosV.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Makes each row of the full data-group list draggable onto dgGrupoDadosVinculados.
        /// </summary>
        private void dgrGrupoDadosTodos_LoadedRowPresenter(object sender, DataGridRowEventArgs e)
        {
            this._ddmGrupoDados.RegisterDragSource(e.Row.Presenter, DragDropEffect.Move, ModifierKeys.None);
        }

        /// <summary>
        /// Linked group rows are registered as drag sources for the same manager that targets their
        /// own grid.
        /// </summary>
        private void dgGrupoDadosVinculados_LoadedRowPresenter(object sender, DataGridRowEventArgs e)
        {
            this._ddmGrupoDados.RegisterDragSource(e.Row.Presenter, DragDropEffect.Move, ModifierKeys.None);
        }

        /// <summary>
        /// Same 1-based row numbering as dgMetadadosV_LoadedRowHeaderPresenter.
        /// </summary>
        private void dgGrupoDadosVinculados_LoadedRowHeaderPresenter(object sender, DataGridRowEventArgs e)
        {
            Label content = new Label();
            content.Content = (e.Row.Index + 1).ToString();
            content.HorizontalAlignment = HorizontalAlignment.Center;
            content.VerticalAlignment = VerticalAlignment.Center;
            e.Row.HeaderPresenter.Content = content;
        }

        /// <summary>
        /// Requires at least one checked product. After ImportarProdutoCmd, a saved product gets
        /// the cache refresh, tree reload and filter restore.
        /// </summary>
        private void btnImportarProduto_Click(object sender, RoutedEventArgs e)
        {
            if (!this.ViewModel.Produtos.Any(p => p.Checked))
            {
                System.Windows.MessageBox.Show("Informe algum tipo de documento para importação!", "Importação", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            try
            {

                //** funcionalidade de add dos tipos de doc hcp no produto **//
                this.ViewModel.ImportarProdutoCmd.Execute(null);

                if (this.ViewModel.Current != null && this.ViewModel.Current.CO_SEQ_PRODUTO > 0)
                {
                    //** atualiza o cache **//
                    TipoDocumentoCache.RefreshProdutoCache(this.ViewModel.Current.CO_SEQ_PRODUTO);

                    //** serve de refresh na grid. **//
                    ProdutoTipoDocumentoEventArgs args = new ProdutoTipoDocumentoEventArgs { Produto = this.ViewModel.Current };

                    //** recebe o valor digitado no fitro. **//
                    string filtroAnt = this.trvDocsVinculados.ViewModel.TxtFiltro;

                    //** recarrega a grid do trvDocsVinculados**//
                    this.ProdutoSelecionado(args);

                    //coloca o valor do filtro anterior, após recarregar a grid.//
                    this.trvDocsVinculados.ViewModel.TxtFiltro = filtroAnt;

                    // The modal closes only in the saved-product branch. For an unsaved product
                    // the tree is refreshed and the modal stays open.
                    this.chwModalImportProdutos.Close();
                }
                else
                {
                    trvDocsVinculados.Atualizar();
                }
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message, "Importação", MessageBoxButton.OK, MessageBoxImage.Error);
                
            }
        }

        /// <summary>
        /// Adds an expand toggle only for products with children. Its IsChecked is bound two-way to
        /// the product's IsExpanded, and its Tag carries the row for toggleButton_Click. When the
        /// row item is not a Produto, the header is left untouched.
        /// </summary>
        private void dgProdutosImportados_LoadedRowHeaderPresenter(object sender, DataGridRowEventArgs e)
        {
            var prod = e.Row.DataItem as WelvoZo.Corporativo.Infrastructure.VO.Produto;

            StackPanel heads = new StackPanel();

            heads.Orientation = Orientation.Horizontal;
            heads.HorizontalAlignment = HorizontalAlignment.Center;

            if (prod != null)
            {
                if (prod.Filhos != null && prod.Filhos.Count > 0)
                {

                    ToggleButton tb = new ToggleButton();

                    tb.Margin = new Thickness(0, 0, 0, 0);

                    // TButtonStyle shows "+" when unchecked and "-" when checked.
                    tb.Style = this.Resources["TButtonStyle"] as Style;
                    tb.SetBinding(ToggleButton.IsCheckedProperty, new Binding("IsExpanded") { Source = prod, Mode = BindingMode.TwoWay });
                    tb.IsThreeState = false;
                    tb.Tag = e.Row;
                    tb.Click += new RoutedEventHandler(toggleButton_Click);


                    tb.MinWidth = 30;
                    tb.MinHeight = 30;

                    heads.Children.Add(tb);

                }

                // Add to header (row or column) or as cell value.
                e.Row.HeaderPresenter.Content = heads.Children.Count > 0 ? heads : null;
            }
        }

        /// <summary>
        /// By the time Click fires, IsChecked already holds the new state, so expanding passes true
        /// and collapsing passes false. The product is set on the view model before the command
        /// runs, because the command reads it from there.
        /// </summary>
        private void toggleButton_Click(object sender, RoutedEventArgs e)
        {

            //** buscando a linha do produto **//
            var row = (sender as ToggleButton).Tag as DataGridRow;

            //** pegando o item da linha, e convertendo para produto **//
            this.ViewModel.ProdutoSelecionado = row.DataItem as WelvoZo.Corporativo.Infrastructure.VO.Produto;

            // ** chamando o EventHandler. Passar a Flag (true/false) que define onde o Produto será vinculado. 
            // ** pai = true - filho = false
            this.ViewModel.VisualizarTipoDocFilhoCmd.Execute((sender as ToggleButton).IsChecked);
        }

        /// <summary>
        /// Only the "Tipo Documento" column is indented, by 10 per Level: Level 3 gives a left
        /// padding of 30, and every other column gets 0. Rows above Level 1 alternate backgrounds,
        /// Silver for even levels and Gainsboro for odd, so Level 2 is Silver and Level 3
        /// Gainsboro. Level 1 and below get a new SolidColorBrush, whose default color is fully
        /// transparent.
        /// </summary>
        private void dgProdutosImportados_LoadedCellPresenter(object sender, DataGridCellEventArgs e)
        {
            var data = e.Cell.Row.DataItem as WelvoZo.Corporativo.Infrastructure.VO.Produto;

            if (e.Cell.Column.Header != null && e.Cell.Column.Header.Equals("Tipo Documento"))
            {
                // Configura o identação do produto/filhos com base no nível dele.
                e.Cell.Presenter.Padding = new Thickness(data != null ? data.Level * 10 : 0, 0, 0, 0);
            }
            else
            {
                e.Cell.Presenter.Padding = new Thickness(0, 0, 0, 0);
            }


            // Configura a coloração do item com base no nivel dele.
            if (data != null)
            {
                if (data.Level > 1)
                {
                    var color = new SolidColorBrush(Colors.Red);
                    color.Opacity = 0.1;
                    e.Cell.Presenter.Background = color;

                    // Intecalando o fundo do produto.
                    if (data.Level % 2 == 0)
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

        }

        /// <summary>
        /// The import modal opens only if HasTipoDocImport is true after AbrirModalCmd has run;
        /// otherwise nothing is shown.
        /// </summary>
        private void btnImportar_Click(object sender, RoutedEventArgs e)
        {
            this.ViewModel.AbrirModalCmd.Execute(null);

            // ** Verifica se algum documento foi identificado nos produtos importados **//
            if (this.ViewModel.HasTipoDocImport)
            {
                this.chwModalImportProdutos.Show();
            }
        }

        /// <summary>
        /// A product without children is unchecked with no prompt. If the user answers No, the same
        /// instance in Produtos is checked again. If the user answers Yes, the product becomes
        /// ProdutoSelecionado and VisualizarTipoDocFilhoCmd runs with false, the same value a
        /// collapsing toggle sends.
        /// </summary>
        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {

            WelvoZo.Corporativo.Infrastructure.VO.Produto prod = (sender as CheckBox).Tag as WelvoZo.Corporativo.Infrastructure.VO.Produto;

            // ** Verifica se o Produto desmarcado possui filhos, questiona se deseja desmarcar, caso negativo, o marca novamente **//
            if (prod != null && prod.Filhos != null && prod.Filhos.Count > 0)
            {
                if (Microsoft.Windows.Controls.MessageBox.Show("Os tipos de documento filhos também serão removidos. Deseja continuar?",
                    "Importar Tipos de Documento", MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                {
                    this.ViewModel.Produtos.Single(p => p == prod).Checked = true;
                    return;
                }

                this.ViewModel.ProdutoSelecionado = prod;
                this.ViewModel.VisualizarTipoDocFilhoCmd.Execute(false);
            }

        }
    }
}
