/*
 * Drag and drop of product document types onto a TipoDocTreeView. The dragged relation comes from
 * a tree node or from a grid row; dropped on a node it becomes that node's last child, dropped on
 * the tree outside the nodes it becomes a root. A node cannot go under itself or under one of its
 * own descendants. Outside configuration (IsConfiguration false) the tree refuses every drop.
 */
using System.Collections.ObjectModel;
using System.Windows;
using C1.WPF;
using C1.WPF.DataGrid;
using WelvoZo.Corporativo.POCO;

namespace WelvoZo.Corporativo.Controls.TreeView
{
    public class CustomDragDrop
    {
        private readonly DragTreeView _treeView;
        private ObservableCollection<RL_PRODUTO_TIPODOCUMENTO> _rlsPai = new ObservableCollection<RL_PRODUTO_TIPODOCUMENTO>();

        public CustomDragDrop(DragTreeView treeView)
        {
            _treeView = treeView;
        }

        /// <summary>
        /// The roots shown by the tree.
        /// </summary>
        public ObservableCollection<RL_PRODUTO_TIPODOCUMENTO> RlsPai
        {
            set { _rlsPai = value; }
        }

        public bool IsConfiguration { get; set; }

        /// <summary>
        /// The node under the pointer is selected while a drop there is allowed, so the user sees
        /// where the item will go.
        /// </summary>
        public void HandleDragOver(object source, DragDropEventArgs e)
        {
            C1TreeViewItem no = e.DropTarget as C1TreeViewItem;
            if (no != null)
                no.IsSelected = PodeSoltar(Item(e.DragSource), Item(e.DropTarget));
        }

        public void HandleDragDrop(object source, DragDropEventArgs e)
        {
            RL_PRODUTO_TIPODOCUMENTO arrastado = Item(e.DragSource);
            RL_PRODUTO_TIPODOCUMENTO alvo = Item(e.DropTarget);
            if (!PodeSoltar(arrastado, alvo))
                return;

            Retirar(arrastado);
            if (alvo == null)
            {
                arrastado.CO_PRODUTO_TIPODOC_PAI = null;
                arrastado.RL_PRODUTO_TIPODOCUMENTO_PAI = null;
                _rlsPai.Add(arrastado);
            }
            else
            {
                arrastado.CO_PRODUTO_TIPODOC_PAI = alvo.CO_SEQ_PRODUTO_TIPODOC;
                arrastado.RL_PRODUTO_TIPODOCUMENTO_PAI = alvo;
                alvo.RL_PRODUTO_TIPODOCUMENTO_FILHOS.Add(arrastado);
                alvo.RL_PRODUTO_TIPODOCUMENTO_FILHOS_OBS.Add(arrastado);
            }
        }

        private bool PodeSoltar(RL_PRODUTO_TIPODOCUMENTO arrastado, RL_PRODUTO_TIPODOCUMENTO alvo)
        {
            if (!IsConfiguration || arrastado == null)
                return false;

            for (RL_PRODUTO_TIPODOCUMENTO no = alvo; no != null; no = no.RL_PRODUTO_TIPODOCUMENTO_PAI)
            {
                if (ReferenceEquals(no, arrastado))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Takes the relation out of the place it holds now: its parent's children or the roots.
        /// </summary>
        private void Retirar(RL_PRODUTO_TIPODOCUMENTO rl)
        {
            RL_PRODUTO_TIPODOCUMENTO pai = rl.RL_PRODUTO_TIPODOCUMENTO_PAI;
            if (pai != null)
            {
                pai.RL_PRODUTO_TIPODOCUMENTO_FILHOS.Remove(rl);
                pai.RL_PRODUTO_TIPODOCUMENTO_FILHOS_OBS.Remove(rl);
            }
            _rlsPai.Remove(rl);
        }

        /// <summary>
        /// The relation behind a tree node or a grid row; null for the tree itself.
        /// </summary>
        private static RL_PRODUTO_TIPODOCUMENTO Item(object elemento)
        {
            DataGridRowPresenter linha = elemento as DataGridRowPresenter;
            if (linha != null && linha.Row != null)
                return linha.Row.DataItem as RL_PRODUTO_TIPODOCUMENTO;

            C1TreeViewItem no = elemento as C1TreeViewItem;
            return no != null ? no.DataContext as RL_PRODUTO_TIPODOCUMENTO : null;
        }
    }
}
