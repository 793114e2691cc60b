/*
 * Lets the user move products between two lists by drag and drop: lstProd, whose items are
 * TB_PRODUTO, and lstProdUnidade, whose items are RL_PERMISSAO_PRODUTO for the chosen unit. A
 * left-button press on either list runs Drag, which copies that list's selected items, records the
 * source in lista and finds the pressed row. Moving the mouse with the button held then starts the
 * drag. The drop handlers read lista and the copied selection to run the view model's add or
 * remove commands, so the press must come before the drop. Checkboxes select or clear every row,
 * and per-row checkboxes change a product's permission type.
 */
#region Using Directives

using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using WelvoZo.Corporativo.Controls.Events;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.POCO;

#endregion

namespace WelvoZo.Corporativo.Module.Configuracao.Views.PermissaoView
{
    /// <summary>
    /// Interação lógica para PermissaoUnidadeView.xaml
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class PermissaoUnidadeView : CLViewBase<PermissaoUnidadeViewModel>
    {
        #region Var
        /// <summary>
        /// Row under the last press, or null when no drag is pending; Drag sets it and
        /// UserControl_MouseMove clears it once the button is up. While it is set, Drag ignores new
        /// presses.
        /// </summary>
        private ListBoxItem _dragged;

        private List<TB_PRODUTO> ProdutosSeleciondos
        {
            get;
            set;
        }
        private List<RL_PERMISSAO_PRODUTO> ProdutosPermissaoSelecionados
        {
            get;
            set;
        }

        /// <summary>
        /// Source of the pending drag: -1 none, 1 lstProd, 2 lstProdUnidade. Each drop handler acts
        /// only on the one value it expects.
        /// </summary>
        int lista = -1;
        #endregion

        public PermissaoUnidadeView()
        {
            InitializeComponent();
            // Handled on the whole control rather than on a list, so the drag can begin even if
            // the pointer leaves the pressed list first.
            this.MouseMove += new MouseEventHandler(UserControl_MouseMove);
        }
        #region Metodos

        private void UserControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (_dragged == null)
                return;

            // Releasing the button without a drag ends the pending state, so the next press can
            // start another.
            if (e.LeftButton == MouseButtonState.Released)
            {
                _dragged = null;
                lista = -1;
                return;
            }

            DataObject data = new DataObject(
                System.Windows.DataFormats.Text,
                _dragged.ToString());
            // DoDragDrop blocks until the drop ends, and _dragged stays set afterwards, so further
            // presses are ignored until a move with the button up clears it.
            DragDrop.DoDragDrop(_dragged, data, DragDropEffects.All);
        }
        #endregion

        #region Eventos

        private void SelecionarUnidade_UnidadeSelecionadaEvent(object sender, UnidadeEventArgs args)
        {
            // A null unit is ignored and the current one is kept; otherwise the select-all boxes
            // are reset for the new unit's lists.
            if (args.Unidade != null)
            {
                ViewModel.Unidade = args.Unidade;
                chkSelecionarTodos.IsChecked = false;
                chkSelecionarTodosProdutoUnidade.IsChecked = false;
            }
        }

        private void lstProd_DragEnter(object sender, DragEventArgs e)
        {
            // Offers Move whatever the drag's source.
            e.Effects = DragDropEffects.Move;
        }

        private void lstProd_Drop(object sender, DragEventArgs e)
        {
            if (e.Effects == DragDropEffects.None)
                return;

            if (sender.Equals(lstProdUnidade))
            {
                IList listaSource = (IList)lstProdUnidade.ItemsSource;
                // The items are copied to a list first because changing the source while
                // enumerating it would invalidate the enumeration.
                foreach (var itemAddi in listaSource.Cast<object>().ToList())
                {
                    listaSource.Add(itemAddi);
                }
            }
            else
            {
                IList listaSource = (IList)lstProdUnidade.ItemsSource;
                foreach (var itemRemove in listaSource.Cast<object>().ToList())
                {
                    listaSource.Remove(itemRemove);
                }
            }
        }

        private void lstProd_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Drag(sender, e, 1);

        }

        /// <summary>
        /// The selection is copied on every press, and the cast throws if an item is not of that
        /// list's type; codLista is stored in lista only when the press lands on a row.
        /// </summary>
        private void Drag(object sender, MouseButtonEventArgs e, int codLista)
        {
            if (_dragged != null)
                return;

            IList selecteditens = ((ListView)sender).SelectedItems;

            if (sender.Equals(lstProd))
            {
                ProdutosSeleciondos = selecteditens.Cast<TB_PRODUTO>().ToList();
                ProdutosPermissaoSelecionados = null;
            }
            else if (sender.Equals(lstProdUnidade))
            {
                ProdutosPermissaoSelecionados = selecteditens.Cast<RL_PERMISSAO_PRODUTO>().ToList();
                ProdutosSeleciondos = null;
            }

            // Find the data template that was clicked on.
            for (DependencyObject i = (sender as UIElement).InputHitTest(e.GetPosition(sender as UIElement)) as UIElement; i != null; i = VisualTreeHelper.GetParent(i) as UIElement)
            {
                if (i is ListViewItem)
                {
                    _dragged = (ListViewItem)i;
                    lista = codLista;
                    break;
                }
                else if (i is TextBox)
                {
                    //Se o item sendo clicado for um textBox, não faz o drag and drop, ou seja, permite edita-lo
                    break;
                }
            }

            // The selection was copied above first because unchecking a checked select-all box
            // raises Unchecked, whose handler below clears that list's selection.
            chkSelecionarTodos.IsChecked = false;
            chkSelecionarTodosProdutoUnidade.IsChecked = false;
        }

        private void todos_DragEnter(object sender, DragEventArgs e)
        {
            // Refuses the drop when the drag did not start from a row of this view.
            if (_dragged == null)
                e.Effects = DragDropEffects.None;
            else
                e.Effects = DragDropEffects.All;
        }

        private void lstProdUnidade_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Drag(sender, e, 2);
        }

        private void lstProd_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Drag(sender, e, 2);
        }

        private void lstProdUnidade_Drop(object sender, DragEventArgs e)
        {
            // Adds only when the drag began in lstProd. For example, dragging two selected
            // products passes a new two-item list to AdicionarProdutoUnidade; a null selection
            // does nothing.
            if (lista == 1)
            {
                List<TB_PRODUTO> produtos = new List<TB_PRODUTO>();

                if (ProdutosSeleciondos != null)
                {
                    produtos.AddRange(ProdutosSeleciondos);
                    ViewModel.AdicionarProdutoUnidade.Execute(produtos);
                    chkSelecionarTodos.IsChecked = false;
                    chkSelecionarTodosProdutoUnidade.IsChecked = false;
                }
            }
        }

        private void lstProd_PreviewDragOver(object sender, DragEventArgs e)
        {

        }



        private void lstProd_DragOver(object sender, DragEventArgs e)
        {
            
        }

        private void lstProd_Drop_1(object sender, DragEventArgs e)
        {
            // The reverse of lstProdUnidade_Drop: only a drag begun in lstProdUnidade sends its
            // copied RL_PERMISSAO_PRODUTO rows to RemoverProdutoUnidadeCmd.
            if (lista == 2)
            {
                
                List<RL_PERMISSAO_PRODUTO> produtos = new List<RL_PERMISSAO_PRODUTO>();
                if (ProdutosPermissaoSelecionados != null)
                {
                    produtos.AddRange(ProdutosPermissaoSelecionados);
                    
                    ViewModel.RemoverProdutoUnidadeCmd.Execute(produtos);

                }
            }
        }

        /// <summary>
        /// Saves the chosen unit's permissions, then resets the fields (which clears the unit).
        /// </summary>
        private void btnSalvar_Click(object sender, RoutedEventArgs e)
        {
            // The save runs first so that it sees the unit before the reset clears it.
            ViewModel.SalvarCmd.Execute(null);
            ViewModel.LimparCamposCmd.Execute(null);
        }

        /// <summary>
        /// The select-all boxes change only the list selection; nothing moves until a drag is
        /// dropped.
        /// </summary>
        private void chkSelecionarTodos_Checked(object sender, RoutedEventArgs e)
        {
            lstProd.SelectAll();
        }

        private void chkSelecionarTodos_Unchecked(object sender, RoutedEventArgs e)
        {
            lstProd.UnselectAll();
        }

        private void chkSelecionarTodosProdutoUnidade_Checked(object sender, RoutedEventArgs e)
        {
            lstProdUnidade.SelectAll();
        }

        private void chkSelecionarTodosProdutoUnidade_Unchecked(object sender, RoutedEventArgs e)
        {
            lstProdUnidade.UnselectAll();
        }

        /// <summary>
        /// Handles both Checked and Unchecked, so IsChecked is read rather than assumed. Checked
        /// sends TP_PERMISSAO 2 and unchecked sends 1 for the row's CO_PRODUTO. Rows with no
        /// bound id send nothing.
        /// </summary>
        private void chkRamo_Checked(object sender, RoutedEventArgs e)
        {
            // IsChecked.Value throws when the box is indeterminate (null). For example, checking a
            // row whose CommandParameter is 5 and whose CO_PRODUTO is 12 sends CO_SEQ_PERMISSAO 5,
            // CO_PRODUTO 12 and TP_PERMISSAO 2.
            bool value = ((CheckBox)sender).IsChecked.Value;
            if(((CheckBox)sender).CommandParameter != null)
            {
                // A new object is sent rather than the bound row; the casts require an int
                // CommandParameter and an RL_PERMISSAO_PRODUTO DataContext.
                RL_PERMISSAO_PRODUTO permissao = new RL_PERMISSAO_PRODUTO { CO_SEQ_PERMISSAO = (int)((CheckBox)sender).CommandParameter, CO_PRODUTO = ((RL_PERMISSAO_PRODUTO)((CheckBox)sender).DataContext).CO_PRODUTO, TP_PERMISSAO = (byte)(value ? 2 : 1)};
                ViewModel.AlterarPermissaoCmd.Execute(permissao);
            }
        }

        #endregion
    }
}
