/*
 * Links a product combo and a read-only document-type text to a ProdutoTipoDocViewModel resolved
 * from the service locator. The view model holds the selected product and relation, and the
 * control shows the chosen type as upper-case text. OnTipoDocSelecionado, installed as the view
 * model's TipoDocSelecionadoCMD, receives the relation the picker returns. Changing the product or
 * calling Limpar clears the chosen type.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Practices.Prism.Commands;
using WelvoZo.Corporativo.Controls.Views;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.POCO;

namespace WelvoZo.Corporativo.Controls
{
    /// <summary>
    /// Product combo plus a button that opens the document-type picker: it publishes
    /// ProdutoTipoDocumentoSelectEvent with its view model's Guid, and the TipoDocumentoView on
    /// the same screen, given that Guid, answers with ProdutoTipoDocumentoSelectedEvent.
    /// </summary>
    public partial class ProdutoTipoDocView : UserControl
    {
        /// <summary>
        /// Null in the designer and whenever DataContext holds another type, so the members that
        /// dereference ViewModel then throw NullReferenceException.
        /// </summary>
        public ProdutoTipoDocViewModel ViewModel
        {
            get { return DataContext as ProdutoTipoDocViewModel; }
            set { DataContext = value; }
        }

        public ProdutoTipoDocView()
        {
            InitializeComponent();

            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                // The cast throws InvalidCastException if the container returns a different type.
                ViewModel = (ProdutoTipoDocViewModel)Microsoft.Practices.ServiceLocation.ServiceLocator.Current.GetInstance(typeof(ProdutoTipoDocViewModel));
                ViewModel.TipoDocSelecionadoCMD = new DelegateCommand<object>(OnTipoDocSelecionado);
                // Assigning the Guid subscribes the view model to the picker's answers.
                ViewModel.Guid = Guid.NewGuid();
            }
        }

        public TB_PRODUTO Produto
        {
            get { return ViewModel.ProdutoSelecionado; }
        }

        public RL_PRODUTO_TIPODOCUMENTO ProdutoTipoDocumento
        {
            get { return ViewModel.RlProdutoTipoDocSelecionada; }
        }

        /// <summary>
        /// Lists only the products of this type (CO_TIPO_PRODUTO).
        /// </summary>
        public byte TipoProduto
        {
            // Write-only and applied once per assignment: for example, value 2 keeps only products
            // whose CO_TIPO_PRODUTO is 2. Later changes to Produtos are not refiltered.
            set { ViewModel.NomesProdutos = ViewModel.Produtos.Where(p => p.CO_TIPO_PRODUTO == value).ToList(); }
        }

        public bool ProdutoReadOnly
        {
            // Reads the combo's enabled state, so a combo disabled by other code also reads as
            // read-only.
            get { return !cboProduto.IsEnabled; }
            set { cboProduto.IsEnabled = !value; }
        }

        public bool TipoDocReadOnly
        {
            set { btnEscolher.IsEnabled = !value; }
        }

        public void Limpar()
        {
            cboProduto.SelectedIndex = -1;
            ViewModel.ProdutoSelecionado = null;
            ViewModel.RlProdutoTipoDocSelecionada = null;
            txtTipoDocSelecionado.Text = string.Empty;
        }

        public void Dispose()
        {
            // Throws NullReferenceException when no view model was assigned, as in the designer.
            ViewModel.Dispose();
        }

        private void OnTipoDocSelecionado(object obj)
        {
            RL_PRODUTO_TIPODOCUMENTO rl = obj as RL_PRODUTO_TIPODOCUMENTO;
            // The picker also answers with no type when it is closed without a choice.
            if (rl == null)
                return;

            ViewModel.RlProdutoTipoDocSelecionada = rl;
            // Needs TB_TIPO_DOCUMENTO and its description to be loaded; if either is null, this
            // line throws.
            txtTipoDocSelecionado.Text = rl.TB_TIPO_DOCUMENTO.DS_TIPO_DOCUMENTO.ToUpper();
        }

        private void cboProduto_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A new product voids the type chosen for the previous one.
            ViewModel.RlProdutoTipoDocSelecionada = null;
            txtTipoDocSelecionado.Text = string.Empty;
        }

        private void btnEscolher_Click(object sender, RoutedEventArgs e)
        {
            // Without a product, the picker is never asked and no event is published.
            if (ViewModel.ProdutoSelecionado == null)
            {
                Microsoft.Windows.Controls.MessageBox.Show(ResourcesControls.ERRO_001, "Validação", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            // The picker is optional: if none is found, the request is still published and no Guid
            // is handed over.
            TipoDocumentoView picker = BuscarTipoDocumentoView();
            if (picker != null)
            {
                // Set before publishing, so the picker already has this control's Guid when the
                // request arrives.
                picker.CanClose = true;
                if (picker.Guid != ViewModel.Guid)
                    picker.Guid = ViewModel.Guid;
            }

            ProdutoTipoDocumentoEventArgs args = new ProdutoTipoDocumentoEventArgs()
            {
                GUID = ViewModel.Guid,
                Produto = ViewModel.ProdutoSelecionado,
                ShowViews = ViewModel.ShowViews
            };
            // The arguments carry this control's Guid, the selected product and the view model's
            // ShowViews flag.
            ViewModel.EventAggregator.GetEvent<ProdutoTipoDocumentoSelectEvent>().Publish(args);
        }

        /// <summary>
        /// The picker of this screen: the TipoDocumentoView under the nearest ancestor that holds
        /// one.
        /// </summary>
        private TipoDocumentoView BuscarTipoDocumentoView()
        {
            // Climbs one ancestor at a time and searches each ancestor's whole subtree, so the
            // closest ancestor with any picker below it wins. For example, a picker in the same
            // parent panel is found on the first step, before any picker further up.
            for (DependencyObject pai = VisualTreeHelper.GetParent(this); pai != null; pai = VisualTreeHelper.GetParent(pai))
            {
                TipoDocumentoView view = BuscarTipoDocumentoView(pai);
                if (view != null)
                    return view;
            }
            return null;
        }

        private static TipoDocumentoView BuscarTipoDocumentoView(DependencyObject raiz)
        {
            // Depth-first in child order: the first child's subtree is searched completely before
            // the second child is looked at.
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(raiz); i++)
            {
                DependencyObject filho = VisualTreeHelper.GetChild(raiz, i);
                // A TipoDocumentoView is returned as soon as it is found, without searching inside
                // it.
                TipoDocumentoView view = filho as TipoDocumentoView ?? BuscarTipoDocumentoView(filho);
                if (view != null)
                    return view;
            }
            return null;
        }
    }
}
