/*
 * Keeps the document's basic-data controls and its view model in step in both directions:
 * view-model changes are pushed into the product and document-type combo boxes and both unit
 * selectors, and user changes there are written back. _sincronizando is raised around every
 * programmatic write so that the events it provokes on the other side are dropped instead of
 * echoing back. Choosing a product-type tab filters the products, reselects the view model's
 * product by key and rebuilds that product's document types.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using WelvoZo.Corporativo.Controls;
using WelvoZo.Corporativo.Module.Protocolo.Base;
using WelvoZo.Corporativo.POCO;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Documento
{
    /// <summary>
    /// Basic data of the document: product and document type of the chosen product-type tab,
    /// origin and destination units, package, envelope or queue, original, entry type and
    /// authentication. The two commands its view model runs but does not build are built here.
    /// </summary>
    public partial class InfoBasicView : DocNewViewBase<InfoBasicViewModel>
    {
        /// <summary>
        /// Plain flag, not a counter: a nested helper that clears it also ends the guard for its
        /// caller, as SelecionarTipoDocumento does inside SelecionarProduto.
        /// </summary>
        private bool _sincronizando;

        public InfoBasicView()
        {
            InitializeComponent();

            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                ViewModel.CarregarDadosAbaCmd = new DelegateCommand<object>(CarregarDadosAba);
                ViewModel.CarregarEmpresaViewCmd = new DelegateCommand(CarregarEmpresaView);
                ViewModel.PropertyChanged += ViewModel_PropertyChanged;
                unidadeControl.ViewModel.PropertyChanged += UnidadeControl_PropertyChanged;
                unidadeDestinoControl.ViewModel.PropertyChanged += UnidadeDestinoControl_PropertyChanged;
            }
        }

        /// <summary>
        /// Lists the products of the given product type (CO_TIPO_PRODUTO) and selects the
        /// document's product among them.
        /// </summary>
        private void CarregarDadosAba(object tipoProduto)
        {
            // A null tab value leaves the combo boxes as they are; Convert.ToByte throws for
            // values outside 0 to 255.
            if (tipoProduto == null)
                return;

            byte tipo = Convert.ToByte(tipoProduto);
            ViewModel.CarregarListaProdutos();
            // Replacing ItemsSource can drop the selection and raise SelectionChanged; the flag
            // keeps that from writing a null product into the view model. For type 2, only
            // products whose CO_TIPO_PRODUTO is 2 are listed.
            _sincronizando = true;
            cboProduto.ItemsSource = ViewModel.ListaProdutos == null ? new List<TB_PRODUTO>()
                : ViewModel.ListaProdutos.Where(p => p.CO_TIPO_PRODUTO == tipo).ToList();
            _sincronizando = false;
            SelecionarProduto();
        }

        private void CarregarEmpresaView()
        {
            _sincronizando = true;
            // A unit whose CO_SEQ_UNIDADE is zero or less is shown as no unit; the flag stops the
            // selector's own change event from writing it back.
            unidadeControl.Unidade = ViewModel.Unidade != null && ViewModel.Unidade.CO_SEQ_UNIDADE > 0 ? ViewModel.Unidade : null;
            _sincronizando = false;
        }

        public void SetFocusLast()
        {
            // Queued on the dispatcher instead of focusing now, so the focus call runs after the
            // work already waiting on the UI thread.
            Dispatcher.BeginInvoke(new Action(() => txtMaloteFila.Focus()));
        }

        private void SelecionarProduto()
        {
            _sincronizando = true;
            List<TB_PRODUTO> produtos = cboProduto.ItemsSource as List<TB_PRODUTO>;
            // Matches by CO_SEQ_PRODUTO, so a product object that is a different instance from the
            // list entry still selects it; a product not in the filtered list leaves nothing
            // selected.
            cboProduto.SelectedItem = ViewModel.Produto == null || produtos == null ? null
                : produtos.FirstOrDefault(p => p.CO_SEQ_PRODUTO == ViewModel.Produto.CO_SEQ_PRODUTO);

            cboTipoDocumento.ItemsSource = ViewModel.Produto == null || ViewModel.Produto.CO_SEQ_PRODUTO == 0
                ? new List<RL_PRODUTO_TIPODOCUMENTO>()
                : TipoDocumentoCache.GetsRls(ViewModel.Produto.CO_SEQ_PRODUTO);
            SelecionarTipoDocumento();
            _sincronizando = false;
        }

        private void SelecionarTipoDocumento()
        {
            _sincronizando = true;
            List<RL_PRODUTO_TIPODOCUMENTO> tipos = cboTipoDocumento.ItemsSource as List<RL_PRODUTO_TIPODOCUMENTO>;
            cboTipoDocumento.SelectedItem = ViewModel.ProdutoTipoDocumento == null || tipos == null ? null
                : tipos.FirstOrDefault(t => t.CO_SEQ_PRODUTO_TIPODOC == ViewModel.ProdutoTipoDocumento.CO_SEQ_PRODUTO_TIPODOC);
            _sincronizando = false;
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_sincronizando)
                return;

            switch (e.PropertyName)
            {
                case "Produto":
                    SelecionarProduto();
                    break;
                case "ProdutoTipoDocumento":
                    SelecionarTipoDocumento();
                    break;
                case "Unidade":
                    CarregarEmpresaView();
                    break;
                case "UnidadeDestino":
                    _sincronizando = true;
                    unidadeDestinoControl.Unidade = ViewModel.UnidadeDestino;
                    _sincronizando = false;
                    break;
            }
        }

        private void UnidadeControl_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_sincronizando || e.PropertyName != "Unidade")
                return;

            // Company is copied before the unit; with the flag set, the view model's resulting
            // Unidade change does not come back through ViewModel_PropertyChanged.
            _sincronizando = true;
            ViewModel.Empresa = unidadeControl.Empresa;
            ViewModel.Unidade = unidadeControl.Unidade;
            _sincronizando = false;
        }

        private void UnidadeDestinoControl_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_sincronizando || e.PropertyName != "Unidade")
                return;

            _sincronizando = true;
            ViewModel.EmpresaDestino = unidadeDestinoControl.Empresa;
            ViewModel.UnidadeDestino = unidadeDestinoControl.Unidade;
            _sincronizando = false;
        }

        private void cboProduto_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_sincronizando)
                return;

            // A cleared selection writes null. After a user choice, the document-type list is
            // rebuilt only if the view model raises Produto, which ViewModel_PropertyChanged turns
            // into SelecionarProduto.
            ViewModel.Produto = cboProduto.SelectedItem as TB_PRODUTO;
        }

        private void cboTipoDocumento_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_sincronizando)
                return;

            RL_PRODUTO_TIPODOCUMENTO tipo = cboTipoDocumento.SelectedItem as RL_PRODUTO_TIPODOCUMENTO;
            // A cleared selection is ignored; otherwise the cached row with the same key is
            // preferred, and the selected row itself is used when the cache returns null.
            if (tipo != null)
                ViewModel.ProdutoTipoDocumento = TipoDocumentoCache.GetRlProdTipoDoc(tipo.CO_SEQ_PRODUTO_TIPODOC) ?? tipo;
        }

        /// <summary>
        /// Tab 0 is the integration tab; each following tab is a product type, in the order of
        /// IdsTipoProdutoAccess.
        /// </summary>
        private void tabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged is a routed event, so selections in the combo boxes inside the tabs
            // bubble up here too; only the tab control's own changes count.
            if (e.OriginalSource != tabControl || ViewModel.IdsTipoProdutoAccess == null)
                return;

            // SelectedIndex 3 gives index 2 and loads IdsTipoProdutoAccess[2]; the integration tab
            // gives -1 and no selection gives -2, both skipped, as is any index past the list.
            int indice = tabControl.SelectedIndex - 1;
            if (indice >= 0 && indice < ViewModel.IdsTipoProdutoAccess.Count)
                CarregarDadosAba(ViewModel.IdsTipoProdutoAccess[indice]);
        }

        private void txtPacote_LostFocus(object sender, RoutedEventArgs e)
        {
            // Runs on every focus loss, so pressing Enter and then leaving the box searches twice.
            ViewModel.PesquisarPacoteCmd.Execute(null);
        }

        private void txtPacote_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
                ViewModel.PesquisarPacoteCmd.Execute(null);
        }

        private void txtMaloteFila_LostFocus(object sender, RoutedEventArgs e)
        {
            // SetFocusLast puts focus here, so leaving the box afterwards also runs this search.
            ViewModel.PesquisarMaloteFilaCmd.Execute(null);
        }

        private void txtMaloteFila_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
                ViewModel.PesquisarMaloteFilaCmd.Execute(null);
        }
    }
}
