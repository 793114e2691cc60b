/*
 * Hosts a C1 tree of product document-type relations and wires it for drag and drop. Outside
 * design mode the constructor creates a CustomDragDrop helper for the inner DragTreeView. It also
 * gives the tree the drag-drop manager, so each item container the tree generates registers as a
 * drop target. DragOver and DragDrop from both the tree and the manager go to the helper.
 * Assigning RlProdutoTipoDoc feeds one collection to both the helper and the tree. A button click
 * whose Tag holds a relation stores it as CurrentEdit and reports it through TipoDocSelecionado,
 * and manager drops are raised again as DropCompleted.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using C1.WPF;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.Controls;
using WelvoZo.Corporativo.Controls.Events;

namespace WelvoZo.Corporativo.Controls.TreeView
{
    public partial class TipoDocTreeView : UserControl
    {
        C1DragDropManager _dragDropManager = new C1DragDropManager();
        CustomDragDrop _dragDrop;
        /// <summary>
        /// Relation taken from the Tag of the last clicked button in BtnMeta_Click; callers can
        /// also set it through CurrentEdit.
        /// </summary>
        RL_PRODUTO_TIPODOCUMENTO _currentEdit;
        ObservableCollection<RL_PRODUTO_TIPODOCUMENTO> _rlProdutoTipoDoc = new ObservableCollection<RL_PRODUTO_TIPODOCUMENTO>();
        ObservableCollection<TA_TIPO_METADATA> _listaMetadatasAll;        
        /// <summary>
        /// Font size pushed to the tree only when RlProdutoTipoDoc is assigned; it defaults to 14.
        /// </summary>
        double _sizefont = 14;

        public event SelecionarTipoDocHandler TipoDocSelecionado;
        /// <summary>
        /// The constructor wires the instance held at construction time to the tree and the helper;
        /// that wiring happens once.
        /// </summary>
        public C1DragDropManager DragDropManager
        {
            set
            {
                _dragDropManager = value;
            }
            get
            {
                return _dragDropManager;
            }
        }

        public CustomDragDrop CustomDragDrop
        {
            get
            {
                return _dragDrop;
            }
        }

        public C1.WPF.C1TreeView TreeView
        {
            get
            {
                return this.MyTreeView;
            }
        }

        /// <summary>
        /// Needs the _dragDrop helper, which the constructor creates only outside design mode;
        /// afterwards the helper, the tree and this property share one collection instance.
        /// </summary>
        public ObservableCollection<RL_PRODUTO_TIPODOCUMENTO> RlProdutoTipoDoc
        {
            set
            {
                _dragDrop.RlsPai = value;
                _rlProdutoTipoDoc = value;
                MyTreeView.ItemsSource = value;
                MyTreeView.FontSize = this._sizefont;
            }
            get
            {
                return _rlProdutoTipoDoc;
            }
        }

        public RL_PRODUTO_TIPODOCUMENTO CurrentEdit
        {
            set
            {
                _currentEdit = value;
            }
            get
            {
                return _currentEdit;
            }
        }

        public ObservableCollection<TA_TIPO_METADATA> ListaMetadatasAll
        {
            set
            {
                _listaMetadatasAll = value;
            }
            get
            {
                return _listaMetadatasAll;
            }
        }

        /// <summary>
        /// A change made after RlProdutoTipoDoc was assigned reaches the tree only when the
        /// collection is assigned again.
        /// </summary>
        public double SizeFont
        {
            set
            {
                this._sizefont = value;
            }
            get
            {
                return this._sizefont;
            }
        }

        /// <summary>
        /// Forwards to the drag-drop helper, so like RlProdutoTipoDoc it needs a control built
        /// outside design mode.
        /// </summary>
        public bool IsConfiguration
        {
            get
            {
                return this.CustomDragDrop.IsConfiguration;
            }
            set
            {
                this.CustomDragDrop.IsConfiguration = value;
            }
        }

        /// <summary>
        /// Treats the control as being in design mode when the designer flag is set, when no
        /// Application exists, or when the running Application is the base class itself rather than
        /// a derived application class.
        /// </summary>
        private static bool IsInDesignMode(DependencyObject element)
        {
            return (System.ComponentModel.DesignerProperties.GetIsInDesignMode(element) || Application.Current == null || Application.Current.GetType() == typeof(Application));
        }

        public TipoDocTreeView()
        {
            this.InitializeComponent();

            // Everything below needs a running application; in the designer it is skipped and
            // _dragDrop stays null.
            if (!IsInDesignMode(this))
            {
                //set custom item converter.
                MyTreeView.ItemConverter = new CustomItemConverter();
                _dragDrop = new CustomDragDrop(MyTreeView);
                // Must be set before any items are generated, because DragTreeView registers every
                // container with this manager.
                MyTreeView.DdmRegisterDropTarget = _dragDropManager;
                MyTreeView.DragOver += new C1.WPF.DragDropEventHandler(_dragDrop.HandleDragOver);
                MyTreeView.DragDrop += new C1.WPF.DragDropEventHandler(_dragDrop.HandleDragDrop);                
                // Drops onto registered item containers arrive through the manager, so the helper
                // listens there as well as on the tree.
                _dragDropManager.DragOver += new C1.WPF.DragDropEventHandler(_dragDrop.HandleDragOver);
                _dragDropManager.DragDrop += new C1.WPF.DragDropEventHandler(_dragDrop.HandleDragDrop);
                // Subscribed after the helper's handler, so DropCompleted is raised after the
                // helper has handled the drop.
                _dragDropManager.DragDrop += new C1.WPF.DragDropEventHandler(_dragDropManager_DragDrop);
                MyTreeView.DragEnter += new DragEventHandler(MyTreeView_DragEnter);
            }
        }

        public event System.EventHandler<C1.WPF.DragDropEventArgs> DropCompleted;
        void _dragDropManager_DragDrop(object source, C1.WPF.DragDropEventArgs e)
        {
            if (DropCompleted != null)
                this.DropCompleted(this, e);
        }



        void MyTreeView_DragEnter(object sender, DragEventArgs e)
        {
        }

        void MyTreeView_DragDrop(object source, DragDropEventArgs e)
        {

        }

        private void Image_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Asks for confirmation and names the clicked image; only Yes goes on.
            MessageBoxResult result = Microsoft.Windows.Controls.MessageBox.Show(string.Format("Tem certeza que deseja de retirar esse tipo de documento como {0}?", ((Image)sender).Name), "Protocolo", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (result == MessageBoxResult.Yes)
            {
                // The image Tag must hold numeric text, because Int64.Parse throws on anything
                // else; after that the image is collapsed.
                long idProTipo = Int64.Parse(((Image)sender).Tag.ToString());
                ((Image)sender).Visibility = Visibility.Collapsed;
            }
        }        

        private void OnRlSelecionado(WelvoZo.Corporativo.Controls.Events.RlProdutoTipoDocEventArgs args)
        {
            if (TipoDocSelecionado != null)
                TipoDocSelecionado(this, args);
        }

        private void BtnMeta_Click(object sender, RoutedEventArgs e)
        {
            // The button's Tag must be the bound relation: any other type throws
            // InvalidCastException, and a null Tag sends a null RlTipoDoc.
            _currentEdit = (RL_PRODUTO_TIPODOCUMENTO)((Button)sender).Tag;
            WelvoZo.Corporativo.Controls.Events.RlProdutoTipoDocEventArgs args = new Events.RlProdutoTipoDocEventArgs();
            args.RlTipoDoc = _currentEdit;
            OnRlSelecionado(args);
            
        }

    }

    /// <summary>
    /// C1TreeView whose item containers become drop targets of the assigned manager; the manager
    /// must be set before items are generated.
    /// </summary>
    public class DragTreeView : C1TreeView
    {
        C1DragDropManager _ddmRegisterDropTarget;
        public C1DragDropManager DdmRegisterDropTarget
        {
            set
            {
                _ddmRegisterDropTarget = value;
            }
            get
            {
                return _ddmRegisterDropTarget;
            }
        }

        /// <summary>
        /// Registers each container this tree generates with DdmRegisterDropTarget, so every item
        /// becomes a drop target as it is created.
        /// </summary>
        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            _ddmRegisterDropTarget.RegisterDropTarget((UIElement)element, true);
        }
    }
}
