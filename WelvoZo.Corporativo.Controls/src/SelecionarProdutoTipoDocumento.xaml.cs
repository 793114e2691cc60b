/*
 * A WPF control for choosing a product from a combo box and then a document type for that product.
 * Its view model is resolved from the service locator when the control is built. Closing the
 * drop-down on a product, or clicking the choose button, publishes
 * ProdutoTipoDocumentoOldSelectEvent tagged with the view model's GUID. When a matching
 * ProdutoTipoDocumentoOldSelectedEvent comes back, the view model calls TipoDocSelCMD, which runs
 * OnTipoDocSelecionado here to show the type and raise ProdutoTipoDocumentoSelecionado. Hosts can
 * also set the product or the type by key. In design mode no view model is created, so ViewModel
 * is null there.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.ComponentModel.Composition;
using WelvoZo.Corporativo.Infrastructure.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Prism.Commands;
using WelvoZo.Corporativo.POCO;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Prism.ViewModel;
using WelvoZo.Corporativo.POCO.Pesquisa;
using Microsoft.Practices.Prism.Events;
using C1.WPF;
using WelvoZo.Corporativo.ServiceClient.ProdutoService;
using Microsoft.Windows.Controls;
using WelvoZo.Corporativo.Infrastructure.Usuario;

namespace WelvoZo.Corporativo.Controls
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class SelecionarProdutoTipoDocumento : UserControl
    {
        #region Comand
        /// <summary>
        /// The view hands this command to the view model, which calls it whenever a document type
        /// is chosen. It is only created outside design mode.
        /// </summary>
        ICommand TipoDocSelCMD;
        #endregion

        #region Events
        /// <summary>
        /// Raised in two ways: on combo selection change with only Produto set, and on drop-down
        /// close with GUID, Produto and ShowViews set.
        /// </summary>
        public event EventHandler<ProdutoTipoDocumentoEventArgs> ProdutoSelecionado;
        /// <summary>
        /// Raised after the text box has been updated with the chosen type's description.
        /// </summary>
        public event EventHandler<ProdutoTipoDocumentoEventArgs> ProdutoTipoDocumentoSelecionado;
        #endregion
        /// <summary>
        /// Forwards to the view model, which copies the value into the published selection request.
        /// </summary>
        public bool ShowViews
        {
            get { return ViewModel.ShowViews; }
            set { ViewModel.ShowViews = value; }
        }

        /// <summary>
        /// Both accessors check for design mode because ViewModel is null there; the designer
        /// always sees false.
        /// </summary>
        [Bindable(true)]
        [Category("WelvoZo.Corporativo.Control.SelecionarProdutoTipoDocumento")]
        [DefaultValue(false)]
        [Localizable(true)]
        public bool TipoDocAutomatico
        {
            get
            {
                if (DesignerProperties.GetIsInDesignMode(this))
                {
                    return false;
                }
                else
                {
                    return ViewModel.TipoDocumentoAutomatico;
                }
            }
            set
            {
                if (!DesignerProperties.GetIsInDesignMode(this))
                {
                    ViewModel.TipoDocumentoAutomatico = value;
                }
            }
        }

        public bool IsProdutoEnabled
        {
            get { return cboProduto.IsEnabled; }
            set { cboProduto.IsEnabled = value; }
        }

        public bool IsProdutoTipoDocumentoEnabled
        {
            get { return btnEscolher.IsEnabled; }
            set { btnEscolher.IsEnabled = value; }
        }

        /// <summary>
        /// Does nothing unless a product is selected. The relation is cleared before the command
        /// runs so a previous selection is never shown when the key has no match. On a match the
        /// command also goes through OnTipoDocSelecionado, so ProdutoTipoDocumentoSelecionado is
        /// raised.
        /// </summary>
        public void SetProdutoTipoDocumento(long coProTipoDoc)
        {
            if (ViewModel.ProdutoSelecionado != null)
            {
                ViewModel.RlProdutoTipoDocSelecionada = null;
                ViewModel.SelecionarTipoDocCMD.Execute(coProTipoDoc);
                // If the key matched nothing, RlProdutoTipoDocSelecionada stays null and the text
                // box is cleared.
                if (ViewModel.RlProdutoTipoDocSelecionada != null)
                {
                    txtTipoDocSelecionado.Text = ViewModel.RlProdutoTipoDocSelecionada.TB_TIPO_DOCUMENTO.DS_TIPO_DOCUMENTO.ToUpper();
                }
                else
                {
                    txtTipoDocSelecionado.Text = String.Empty;
                }
            }
        }

        /// <summary>
        /// Unlike the key overload, the text box is set to the description before the lookup, so it
        /// keeps that text even if nothing matches. Passing an object[] makes the view model search
        /// by description and parent key. The parent key is parsed as an Int32 there, so values
        /// above int.MaxValue find nothing.
        /// </summary>
        public void SetProdutoTipoDocumento(string TipoDoc, long coProTipoDocPai)
        {
            if (ViewModel.ProdutoSelecionado != null)
            {
                this.txtTipoDocSelecionado.Text = TipoDoc.ToUpper();
                ViewModel.SelecionarTipoDocCMD.Execute(new object[] { TipoDoc.ToUpper(), coProTipoDocPai });
            }
        }

        /// <summary>
        /// Just the DataContext cast, so it reads as null whenever the DataContext is something
        /// else.
        /// </summary>
        public SelecionarProdutoTipoDocumentoViewModel ViewModel
        {
            get
            {
                return DataContext as SelecionarProdutoTipoDocumentoViewModel;
            }
            set
            {
                DataContext = value;
            }
        }

        /// <summary>
        /// The view model is exported as NonShared, so each control gets its own instance and GUID.
        /// That lets concurrent controls ignore each other's replies. ViewModel must be assigned
        /// before the command is handed to it.
        /// </summary>
        public SelecionarProdutoTipoDocumento()
        {
            this.InitializeComponent();

            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                this.ViewModel = (SelecionarProdutoTipoDocumentoViewModel)Microsoft.Practices.ServiceLocation.ServiceLocator.Current.GetInstance(typeof(SelecionarProdutoTipoDocumentoViewModel));
                TipoDocSelCMD = new DelegateCommand<object>(OnTipoDocSelecionado);
                ViewModel.TipoDocSelecionadoCMD = TipoDocSelCMD;
            }
        }

        /// <summary>
        /// Expects a ProdutoTipoDocumentoEventArgs whose ProdutoTipoDocumento and its
        /// TB_TIPO_DOCUMENTO are set.
        /// </summary>
        private void OnTipoDocSelecionado(object args)
        {
            ProdutoTipoDocumentoEventArgs e = args as ProdutoTipoDocumentoEventArgs;
            txtTipoDocSelecionado.Text = e.ProdutoTipoDocumento.TB_TIPO_DOCUMENTO.DS_TIPO_DOCUMENTO.ToUpper();

            if (ProdutoTipoDocumentoSelecionado != null)
            {
                ProdutoTipoDocumentoSelecionado(this, e);
            }
        }

        public String TextoTipoDoc
        {
            get { return txtTipoDocSelecionado.Text; }
            set { txtTipoDocSelecionado.Text = value; }
        }

        private void imgListaTipoDocs_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

        }

        private void autoUnidade_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// These args carry only Produto, with no GUID or ShowViews, unlike the ones built when the
        /// drop-down closes.
        /// </summary>
        private void cboProduto_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ProdutoSelecionado != null)
            {
                ProdutoSelecionado(this, GetEventArgs());
            }
        }

        private ProdutoTipoDocumentoEventArgs GetEventArgs()
        {
            return new ProdutoTipoDocumentoEventArgs()
            {
                Produto = ViewModel.ProdutoSelecionado
            };
        }

        private void autoUnidade_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Clears the combo, the view model's product and the type text, in that order.
        /// </summary>
        public void Limpar()
        {

            cboProduto.SelectedIndex = -1;
            ViewModel.ProdutoSelecionado = null;
            txtTipoDocSelecionado.Text = String.Empty;

            LimparProdutoTipoDocumento();
        }

        public void LimparProdutoTipoDocumento()
        {
        }

        public void ProdutoFocus()
        {
            cboProduto.Focus();
        }

        /// <summary>
        /// Looks in NomesProdutos, the filtered list, not in Produtos. If a product is absent
        /// there, the selection becomes null and the combo is cleared. SingleOrDefault throws if
        /// two entries share a key.
        /// </summary>
        public void SetProduto(TB_PRODUTO produto)
        {
            this.ViewModel.ProdutoSelecionado = (from p in ViewModel.NomesProdutos
                                                 where p.CO_SEQ_PRODUTO == produto.CO_SEQ_PRODUTO
                                                 select p).SingleOrDefault();
            cboProduto.SelectedItem = ViewModel.ProdutoSelecionado;
        }

        /// <summary>
        /// Same lookup as the overload above, keyed directly by CO_SEQ_PRODUTO.
        /// </summary>
        public void SetProduto(long coProduto)
        {
            this.ViewModel.ProdutoSelecionado = (from p in ViewModel.NomesProdutos
                                                 where p.CO_SEQ_PRODUTO == coProduto
                                                 select p).SingleOrDefault();
            cboProduto.SelectedItem = ViewModel.ProdutoSelecionado;
        }

        /// <summary>
        /// Only the GUID ties the reply to this instance, so a product must be selected before the
        /// request is published.
        /// </summary>
        private void btnEscolher_Click(object sender, RoutedEventArgs e)
        {
            if (ViewModel.ProdutoSelecionado == null)
            {
                Microsoft.Windows.Controls.MessageBox.Show(ResourcesControls.ERRO_001, "Validação", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            ProdutoTipoDocumentoEventArgs args = new ProdutoTipoDocumentoEventArgs()
            {
                GUID = ViewModel.GUID,
                Produto = ViewModel.ProdutoSelecionado,
                ShowViews = ViewModel.ShowViews
            };
            ViewModel.EventAggregator.GetEvent<ProdutoTipoDocumentoOldSelectEvent>().Publish(args);
        }

        private void txtTipoDocSelecionado_MouseEnter(object sender, MouseEventArgs e)
        {

        }

        private void cboProduto_SelectedValueChanged(object sender, C1.WPF.PropertyChangedEventArgs<object> e)
        {

        }

        /// <summary>
        /// Typing opens the list so the user sees candidates while entering text.
        /// </summary>
        private void cboProduto_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            cboProduto.IsDropDownOpen = true;
        }

        /// <summary>
        /// Returns false for Ctrl, arrow, lock, navigation, Delete and F1–F12 keys, and true for
        /// anything else. For example, Key.A gives true and Key.F5 gives false.
        /// </summary>
        private bool IsValid(Key key)
        {
            bool retorno = true;
            if (key == Key.LeftCtrl || key == Key.RightCtrl)
            {
                return false;
            }
            switch (key)
            {
                case Key.Left:
                case Key.Right:
                case Key.Up:
                case Key.Down:
                    return false;
            }

            if (key == Key.NumLock)
            {
                return false;
            }

            if (key == Key.CapsLock || key == Key.Capital)
            {
                return false;
            }

            if (key == Key.Insert || key == Key.Home || key == Key.PageUp || key == Key.PageDown || key == Key.End || key == Key.Delete || key == Key.NumLock)
            {
                return false;
            }

            if (key == Key.F1 || key == Key.F2 || key == Key.F3 || key == Key.F4 || key == Key.F5 || key == Key.F6 || key == Key.F7 || key == Key.F8 || key == Key.F9 || key == Key.F10 || key == Key.F11 || key == Key.F12)
            {
                return false;
            }

            return retorno;
        }

        private void cboProduto_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Acts only when the drop-down closes, and ignores opening.
        /// </summary>
        private void cboProduto_IsDropDownOpenChanged(object sender, C1.WPF.PropertyChangedEventArgs<bool> e)
        {           

            if (!e.NewValue)
            {
                // Setting ProdutoFind runs Filtrar, so clearing it restores the full product list
                // in NomesProdutos.
                ViewModel.ProdutoFind = String.Empty;

                TB_PRODUTO produtoSelecionado = cboProduto.SelectedItem as TB_PRODUTO;

                if (produtoSelecionado == null)
                {
                    Microsoft.Windows.Controls.MessageBox.Show(ResourcesControls.ERRO_001, "Validação", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    txtTipoDocSelecionado.Text = String.Empty;
                    return;
                }

                // The product is re-resolved from Produtos by key. Single throws if the selected
                // item's key is not in Produtos.
                ViewModel.ProdutoSelecionado = (from p in ViewModel.Produtos
                                                where p.CO_SEQ_PRODUTO == produtoSelecionado.CO_SEQ_PRODUTO
                                                select p).Single();

                // Any type shown belonged to the previous product, so the text is cleared.
                txtTipoDocSelecionado.Text = String.Empty;

                ProdutoTipoDocumentoEventArgs args = new ProdutoTipoDocumentoEventArgs()
                {
                    GUID = ViewModel.GUID,
                    Produto = ViewModel.ProdutoSelecionado,
                    ShowViews = ViewModel.ShowViews
                };
                if (ProdutoSelecionado != null)
                {
                    ProdutoSelecionado(this, args);
                }
                // Closing the drop-down on a product raises ProdutoSelecionado and then
                // immediately requests a document-type choice.
                ViewModel.EventAggregator.GetEvent<ProdutoTipoDocumentoOldSelectEvent>().Publish(args);
            }
        }

        private void cboProduto_FocusableChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Opens the list whenever the combo's Focusable value changes, as well as on mouse
            // press below.
            cboProduto.IsDropDownOpen = true;
        }

        private void cboProduto_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            cboProduto.IsDropDownOpen = true;
        }
    }
}
