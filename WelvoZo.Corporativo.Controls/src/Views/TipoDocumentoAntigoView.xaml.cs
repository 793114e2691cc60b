/*
 * Shows document types in a grid that works as an expandable tree. The view model comes from the
 * service locator in the constructor and is stored as DataContext. It owns the row list and the
 * commands, while this code-behind builds the header toggles, indents and shades cells by Level,
 * and turns clicks and keys into command calls. Expanding a row sends its CO_SEQ_PRODUTO_TIPODOC
 * and row index to GeraDocumentoFilhoCmd, and collapsing sends the id and Level to
 * RemoverDocumentoFilhoCmd. Picking a row, by its button or by Enter, first sets
 * ProdutoTipoDocumentoSelecionado from ItemsSource and then raises the selected event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.ServiceClient;
using C1.WPF.DataGrid;
using WelvoZo.Util;

using DataGridRow = C1.WPF.DataGrid.DataGridRow;
using DataGridRowEventArgs = C1.WPF.DataGrid.DataGridRowEventArgs;
namespace WelvoZo.Corporativo.Controls.Views
{
    /// <summary>
    /// Interaction logic for TipoDocumentoAntigoView.xaml
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared), ViewExport(RegionName = "TipoDocumentoRegion")]
    public partial class TipoDocumentoAntigoView : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Created in the constructor and handed to the view model as AtualizarCMD, so the view
        /// model can return focus to the filter box through Atualizar.
        /// </summary>
        private System.Windows.Input.ICommand RefreshCMD;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The host-supplied height minus a margin of 100, so 600 gives a height of 500. Values of
        /// 100 or less are ignored and leave the height as it was.
        /// </summary>
        public double HeigthAll
        {
            get { return this.Height; }
            set{
                if (value > 100)
                {
                    this.Height = value - 100;
                    this.UpdateLayout();
                }
            }
        }

        /// <summary>
        /// Same 100 margin as HeigthAll. Once the width is applied, focus moves to the filter box
        /// so the user can type straight away.
        /// </summary>
        public double WidthAll
        {
            get { return this.Width; }
            set{
                if (value > 100)
                {
                    this.Width = value - 100;
                    txtFiltro.Focus();
                }
            }
        }

        #region Dependency Properties
        /// <summary>
        /// A new list tells the view model to rebuild its items through OnItemsSourceChanged(true).
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(TipoDocumentoAntigoView),
                                        new FrameworkPropertyMetadata(OnItemsSourcePropertyChanged));

        public static readonly DependencyProperty SubscribeEventProperty =
           DependencyProperty.Register("SubscribeEvent", typeof(bool), typeof(TipoDocumentoAntigoView),
                                       new PropertyMetadata(false, OnSubscribeEventPropertyChanged));

        /// <summary>
        /// Changes are passed on to the view model's GUID by OnGuidPropertyChanged.
        /// </summary>
        public static readonly DependencyProperty GuidProperty =
            DependencyProperty.Register("Guid", typeof(string), typeof(TipoDocumentoAntigoView),
                                        new FrameworkPropertyMetadata(OnGuidPropertyChanged));

        public string Guid
        {
            get { return (string)GetValue(GuidProperty); }
            set { SetValue(GuidProperty, value); }
        }

        /// <summary>
        /// Writes are stored in the dependency property, whose change callback passes them to
        /// the view model's SubscribeEvent.
        /// </summary>
        public bool SubscribeEvent
        {
            get
            {
                return (bool)GetValue(SubscribeEventProperty);
            }

            set
            {
                SetValue(SubscribeEventProperty, value);
                ViewModel.SubscribeEvent = value;
            }
        }

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }


        private static void OnGuidPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            System.Guid guid;
            if (System.Guid.TryParse(e.NewValue as string, out guid))
            {
                (d as TipoDocumentoAntigoView).ViewModel.GUID = guid;
            }
        }

        private static void OnItemsSourcePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as TipoDocumentoAntigoView).OnItemsSourceChanged();
        }

        private static void OnSubscribeEventPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as TipoDocumentoAntigoView).ViewModel.SubscribeEvent = (bool)e.NewValue;
        }

        private void OnItemsSourceChanged()
        {
            ViewModel.OnItemsSourceChanged(true);
        }
        #endregion

        /// <summary>
        /// Stored as DataContext, so the XAML binding to ItemsSource resolves against the view
        /// model. The getter returns null when DataContext holds any other type.
        /// </summary>
        [Import]
        private TipoDocumentoAntigoViewModel ViewModel
        {
            get
            {
                return this.DataContext as TipoDocumentoAntigoViewModel;
            }
            set
            {
                this.DataContext = value;
            }
        }

        public C1DataGrid GridPrincipal
        {
            get { return dgrDocs; }
        }

        public TipoDocumentoAntigoView()
        {
            InitializeComponent();
            // In the designer the service lookup is skipped, so the control can render without a
            // container.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                this.ViewModel = (TipoDocumentoAntigoViewModel)Microsoft.Practices.ServiceLocation.ServiceLocator.Current.GetInstance(typeof(TipoDocumentoAntigoViewModel));
                RefreshCMD = new Microsoft.Practices.Prism.Commands.DelegateCommand(Atualizar);
                // The view model runs this command to call Atualizar on this view.
                ViewModel.AtualizarCMD = RefreshCMD;

                txtFiltro.Text = string.Empty;
            }
        }

        private void TipoDocumento_Loaded(object sender, RoutedEventArgs e)
        {
        }

        public void Atualizar()
        {
            txtFiltro.Focus();
        }

        private void ProdutoTipoDocumento_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.CoProdutoTipoDocumentoSelecionado = (int)(sender as FrameworkElement).Tag;
        }

        private void Order_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        #region TipoDocumento
        private void tvwTiposDocumentos_ItemExpanding(object sender, C1.WPF.SourcedEventArgs e)
        {
        }

        private void tvwTiposDocumentos_ItemPrepared(object sender, C1.WPF.ItemPreparedEventArgs e)
        {
        }
        #endregion
        /// <summary>
        /// Runs for each row header the grid prepares. The row's item is looked up in the view
        /// model's list by id. A toggle is shown only when the item has children and the filter box
        /// is empty; in every other case the header content is set to null.
        /// </summary>
        private void dgrDocs_LoadedRowHeaderPresenter(object sender, DataGridRowEventArgs e)
        {
            RL_PRODUTO_TIPODOCUMENTO indexacao = e.Row.DataItem as RL_PRODUTO_TIPODOCUMENTO;
            DataGridRowHeaderPresenter cellPresenter = e.Row.HeaderPresenter;

            // Single needs exactly one item with this id in ItemsSource. It throws when there is
            // none or there are duplicates.
            RL_PRODUTO_TIPODOCUMENTO docAtual = ViewModel.ItemsSource.Single(p => p.CO_SEQ_PRODUTO_TIPODOC == indexacao.CO_SEQ_PRODUTO_TIPODOC);

            if (docAtual.RL_PRODUTO_TIPODOCUMENTO_FILHOS_OBS.Count > 0 && txtFiltro.Text.Length == 0)
            {
                ToggleButton toggleButton = new ToggleButton();
                toggleButton.Style = (Style)this.Resources["TButtonStyle"];
                // The two-way binding keeps the item's IsSelecionado in step with the toggle, so
                // the expanded state is stored on the data item.
                toggleButton.SetBinding(ToggleButton.IsCheckedProperty, new Binding("IsSelecionado") { Source = indexacao, Mode = BindingMode.TwoWay });
                toggleButton.IsChecked = docAtual.IsSelecionado;
                toggleButton.IsThreeState = false;
                // The row is kept in Tag so the click handler can reach its data item and its
                // index.
                toggleButton.Tag = e.Row;
                toggleButton.Click += new RoutedEventHandler(toggleButton_Click);

                cellPresenter.Content = toggleButton;
            }
            else
            {
                cellPresenter.Content = null;
            }
        }

        /// <summary>
        /// Executa a rotina de busca da documentação vinculada com o tipo de documento.
        /// </summary>
        void toggleButton_Click(object sender, RoutedEventArgs e)
        {
            DataGridRow row = (DataGridRow)((ToggleButton)sender).Tag;
            RL_PRODUTO_TIPODOCUMENTO indexacao = row.DataItem as RL_PRODUTO_TIPODOCUMENTO;
            // IsChecked has already changed when Click fires. True means expand, so children are
            // generated for the row at row.Index. False means collapse, which passes the item's
            // Level instead of the row index.
            if (((ToggleButton)sender).IsChecked == true)
            {
                object[] objs = new object[] { indexacao.CO_SEQ_PRODUTO_TIPODOC, row.Index };
                ViewModel.GeraDocumentoFilhoCmd.Execute(objs);
            }
            else
            {
                object[] objs = new object[] { indexacao.CO_SEQ_PRODUTO_TIPODOC, indexacao.Level };
                ViewModel.RemoverDocumentoFilhoCmd.Execute(objs);
            }

        }

        /// <summary>
        /// Indents the first column by 16 per Level, so Level 2 gets a left padding of 32. Cells of
        /// child rows take turns: even levels are Silver and odd levels are Gainsboro. Rows at
        /// Level 0 or below get an empty SolidColorBrush.
        /// </summary>
        private void dgrDocs_LoadedCellPresenter(object sender, DataGridCellEventArgs e)
        {
            RL_PRODUTO_TIPODOCUMENTO item = e.Cell.Row.DataItem as RL_PRODUTO_TIPODOCUMENTO;
            if (e.Cell.Column.Index == 0)
            {
                e.Cell.Presenter.Padding = new Thickness(item.Level * 16, 0, 0, 0);
            }

            if (item.Level > 0)
            {
                if (item.Level % 2 == 0)
                {
                    e.Cell.Presenter.Background = System.Windows.Media.Brushes.Silver;
                }
                else
                {
                    e.Cell.Presenter.Background = System.Windows.Media.Brushes.Gainsboro;
                }
            }
            else
            {
                e.Cell.Presenter.Background = new SolidColorBrush();
            }

        }

        private void Complete_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void dgrDocs_SelectionChanged(object sender, DataGridSelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// The button's Tag holds the row's id. If it does not parse, cod stays 0 and
        /// SingleOrDefault returns null unless some row has id 0. The selection is set before the
        /// event is raised, so handlers see the new choice.
        /// </summary>
        private void btnTipoDoc_Click(object sender, RoutedEventArgs e)
        {
            int cod = 0;
            int.TryParse(((Button)sender).Tag.ToString(), out cod);
            ViewModel.ProdutoTipoDocumentoSelecionado = ViewModel.ItemsSource.SingleOrDefault(p => p.CO_SEQ_PRODUTO_TIPODOC == cod);
            ViewModel.RaiseTipoDocumentoSelectedEvent();
        }

        /// <summary>
        /// Escape anywhere in the control runs the view model's close command.
        /// </summary>
        private void UserControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                ViewModel.FecharCMD.Execute(null);
            }
        }

        /// <summary>
        /// Tab moves the selection to the first row. Enter picks the selected row the same way its
        /// button does.
        /// </summary>
        private void dgrDocs_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Tab)
            {
                dgrDocs.SelectedIndex = 0;
            }
            else if (e.Key == Key.Return)
            {
                if (dgrDocs.SelectedIndex == -1) { return; }
                DataGridRow row = dgrDocs.Rows[dgrDocs.SelectedIndex];
                RL_PRODUTO_TIPODOCUMENTO docPai = row.DataItem as RL_PRODUTO_TIPODOCUMENTO;
                ViewModel.ProdutoTipoDocumentoSelecionado = ViewModel.ItemsSource.SingleOrDefault(p => p.CO_SEQ_PRODUTO_TIPODOC == docPai.CO_SEQ_PRODUTO_TIPODOC);
                ViewModel.RaiseTipoDocumentoSelectedEvent();
            }

            // The arrow keys work on the selected row, so without a selection nothing more happens
            // and Rows is never indexed with -1.
            if (dgrDocs.SelectedIndex == -1) { return; }
            // Right expands a row only when it is collapsed. It runs the command directly and then
            // checks the toggle. Setting IsChecked from code does not raise Click, so the command
            // runs once.
            if (e.Key == Key.Right)
            {
                DataGridRow row = dgrDocs.Rows[dgrDocs.SelectedIndex];
                RL_PRODUTO_TIPODOCUMENTO indexacao = row.DataItem as RL_PRODUTO_TIPODOCUMENTO;
                ToggleButton toggleButton = ((ToggleButton)row.HeaderPresenter.Content);
                if (toggleButton != null && toggleButton.IsChecked == false)
                {
                    object[] objs = new object[] { indexacao.CO_SEQ_PRODUTO_TIPODOC, row.Index };
                    ViewModel.GeraDocumentoFilhoCmd.Execute(objs);
                    toggleButton.IsChecked = true;
                }
            }
            // Left collapses a row only when it has a toggle and that toggle is checked, so rows
            // without children and rows already collapsed are left alone.
            if (e.Key == Key.Left)
            {
                DataGridRow row = dgrDocs.Rows[dgrDocs.SelectedIndex];
                RL_PRODUTO_TIPODOCUMENTO indexacao = row.DataItem as RL_PRODUTO_TIPODOCUMENTO;
                ToggleButton toggleButton = ((ToggleButton)row.HeaderPresenter.Content);
                if (toggleButton != null)
                {
                    if (toggleButton.IsChecked == true)
                    {
                        object[] objs = new object[] { indexacao.CO_SEQ_PRODUTO_TIPODOC, indexacao.Level };
                        ViewModel.RemoverDocumentoFilhoCmd.Execute(objs);
                        toggleButton.IsChecked = false;
                    }
                }
            }
            else if (e.Key == Key.Escape)
            {
                // Reached only while a row is selected, because of the early return above.
                ViewModel.FecharCMD.Execute(null);
            }
        }
    }
}
