/*
 * Hosts a pick list of product document types inside a C1Window, with a C1DataGrid that shows the
 * view model's parent list and shows expanded children as indented, shaded rows. The view resolves
 * its TipoDocumentoViewModel from the service locator and forwards dependency property values
 * (Guid, ItemsSource, CanClose) into it, while the view model calls back through AtualizarCMD to
 * rebind and show the view. Every user action (button click, Enter, arrow keys, header toggles,
 * option checkboxes, filter typing) ends in a view model command, or in
 * RaiseTipoDocumentoSelectedEvent after ProdutoTipoDocumentoSelecionado is set. Selection lookups
 * always search ViewModel.ItemsSource by CO_SEQ_PRODUTO_TIPODOC, so codes must be unique there.
 * When CanClose is true the option columns are hidden and the view collapses itself after a
 * choice.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;

using C1.WPF;
using C1.WPF.DataGrid;

using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Corporativo.ServiceClient;
using WelvoZo.Corporativo.POCO;

using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;

using InputKeyboard = System.Windows.Input.Keyboard;
using System.Windows.Input;

using DataGridRow = C1.WPF.DataGrid.DataGridRow;
using DataGridRowEventArgs = C1.WPF.DataGrid.DataGridRowEventArgs;

namespace WelvoZo.Corporativo.Controls.Views
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class TipoDocumentoView : System.Windows.Controls.UserControl, INotifyPropertyChanged
    {
        #region Declarations
        /// <summary>
        /// Handed to the view model as AtualizarCMD in the constructor, so the view model can ask
        /// this view to rebind and show itself.
        /// </summary>
        ICommand RefreshCMD;
        /// <summary>
        /// Resolved once from the service locator outside design mode and left null in the
        /// designer; every handler below reads and writes selection and filter state through this
        /// instance.
        /// </summary>
        private TipoDocumentoViewModel _viewModel;
        #endregion Declarations

        #region Properties

        /// <summary>
        /// When true the window shows its close button, the six option checkbox columns are hidden,
        /// and a pick or Escape hides the view.
        /// </summary>
        public bool CanClose
        {
            get
            {
                return (bool)GetValue(CanCloseProperty);
            }
            set
            {
                SetValue(CanCloseProperty, value);
            }
        }

        public Guid Guid
        {
            get
            {
                return (Guid)GetValue(GuidProperty);
            }
            set
            {
                SetValue(GuidProperty, value);
            }
        }

        /// <summary>
        /// The setter stores the value in SubscribeEventProperty, whose default is false, and
        /// passes it to ViewModel.SubscribeEvent.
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

        /// <summary>
        /// Declared as IEnumerable, but the change callback passes only an
        /// ObservableCollection&lt;RL_PRODUTO_TIPODOCUMENTO&gt; to the view model; any other
        /// collection type reaches it as null.
        /// </summary>
        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set
            {
                SetValue(ItemsSourceProperty, value);
            }
        }

        public TipoDocumentoViewModel ViewModel
        {
            get
            {
                return _viewModel;
            }

            set
            {
                _viewModel = value;
            }
        }

        public C1.WPF.DataGrid.C1DataGrid GridPrincipal
        {
            get
            {
                return dgrDocs;
            }
        }
        /// <summary>
        /// Columns 3 to 8 are the six checkbox columns declared after the button column and the two
        /// text columns; they are hidden whenever the close button is shown. The callback runs only
        /// on a change, so with the default false the columns start visible.
        /// </summary>
        private static void OnCanClosePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var view = d as TipoDocumentoView;
            view.chwTipoDoc.ShowCloseButton = (bool)e.NewValue;

            if (view.chwTipoDoc.ShowCloseButton)
            {
                view.dgrDocs.Columns[3].Visibility = System.Windows.Visibility.Collapsed;
                view.dgrDocs.Columns[4].Visibility = System.Windows.Visibility.Collapsed;
                view.dgrDocs.Columns[5].Visibility = System.Windows.Visibility.Collapsed;
                view.dgrDocs.Columns[6].Visibility = System.Windows.Visibility.Collapsed;
                view.dgrDocs.Columns[7].Visibility = System.Windows.Visibility.Collapsed;
                view.dgrDocs.Columns[8].Visibility = System.Windows.Visibility.Collapsed;

            }
            else
            {
                view.dgrDocs.Columns[3].Visibility = System.Windows.Visibility.Visible;
                view.dgrDocs.Columns[4].Visibility = System.Windows.Visibility.Visible;
                view.dgrDocs.Columns[5].Visibility = System.Windows.Visibility.Visible;
                view.dgrDocs.Columns[6].Visibility = System.Windows.Visibility.Visible;
                view.dgrDocs.Columns[7].Visibility = System.Windows.Visibility.Visible;
                view.dgrDocs.Columns[8].Visibility = System.Windows.Visibility.Visible;
            }

        }

        /// <summary>
        /// The new Guid goes into the view model on every change; the default Guid.Empty never
        /// triggers this callback.
        /// </summary>
        private static void OnGuidPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var view = d as TipoDocumentoView;
            view.ViewModel.Guid = (Guid)e.NewValue;
        }

        /// <summary>
        /// The grid shows whatever parent list the view model holds right after ItemsSource is
        /// assigned, not the assigned collection itself.
        /// </summary>
        private static void OnItemsSourcePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var view = d as TipoDocumentoView;
            view.ViewModel.ItemsSource = e.NewValue as ObservableCollection<RL_PRODUTO_TIPODOCUMENTO>;
            view.OnItemsSourceChanged();
        }

        private static void OnSubscribeEventPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var view = d as TipoDocumentoView;
            view.ViewModel.SubscribeEvent = (bool)e.NewValue;
        }

        private void OnItemsSourceChanged()
        {
            dgrDocs.ItemsSource = ViewModel.ProdutoTipoDocumentosPais;
        }
        #endregion Properties

        #region Constructors
        /// <summary>
        /// Outside design mode the view model comes from the service locator and receives
        /// RefreshCMD, so it can call Atualizar itself.
        /// </summary>
        public TipoDocumentoView()
        {
            // Required to initialize variables
            InitializeComponent();

            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                ViewModel = (TipoDocumentoViewModel)Microsoft.Practices.ServiceLocation.ServiceLocator.Current.GetInstance(typeof(TipoDocumentoViewModel));
                RefreshCMD = new DelegateCommand(Atualizar);
                ViewModel.AtualizarCMD = RefreshCMD;
                Loaded += new RoutedEventHandler(TipoDocumentoView_Loaded);
            }

        }
        #endregion Constructors

        #region Events
        void TipoDocumentoView_Loaded(object sender, RoutedEventArgs e)
        {
        }
        #endregion Events

        #region Methods
        /// <summary>
        /// Focus is queued at ContextIdle so that it runs after pending layout and input work, when
        /// the text box can take it.
        /// </summary>
        public void SetWindowActive()
        {
            this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.ContextIdle, new Action(() => { txtFiltro.Focus(); }));
            chwTipoDoc.IsActive = true;
        }

        /// <summary>
        /// Rebinding and focus are deferred at ContextIdle, while titles, activation and visibility
        /// are set at once; the grid therefore gets ProdutoTipoDocumentosPais as it stands when the
        /// dispatcher reaches the queued action.
        /// </summary>
        public void Atualizar()
        {
            this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.ContextIdle, new Action(() => { txtFiltro.Focus(); GridPrincipal.ItemsSource = ViewModel.ProdutoTipoDocumentosPais; }));
            chwTipoDoc.Header = ViewModel.TituloCima;
            lblTitulo.Content = ViewModel.Titulo;
            chwTipoDoc.IsActive = true;
            this.Visibility = System.Windows.Visibility.Visible;
        }

        /// <summary>
        /// Tag must hold a boxed int; any other value makes the cast throw.
        /// </summary>
        private void ProdutoTipoDocumento_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.CoProdutoTipoDocumentoSelecionado = (int)((FrameworkElement)sender).Tag;
        }

        private void Order_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

        }

        private void tvwTiposDocumentos_ItemExpanding(object sender, SourcedEventArgs e)
        {
        }

        private void tvwTiposDocumentos_ItemPrepared(object sender, ItemPreparedEventArgs e)
        {
        }

        /// <summary>
        /// A row gets an expand toggle only when its item in ItemsSource has children and the
        /// filter box is empty; otherwise the header is cleared. SingleOrDefault throws if two
        /// items share a code. The toggle is bound two-way to the row item's IsSelecionado and
        /// keeps the row in Tag for toggleButton_Click.
        /// </summary>
        private void dgrDocs_LoadedRowHeaderPresenter(object sender, DataGridRowEventArgs e)
        {
            RL_PRODUTO_TIPODOCUMENTO docPai = e.Row.DataItem as RL_PRODUTO_TIPODOCUMENTO;
            DataGridRowHeaderPresenter rowHeader = e.Row.HeaderPresenter;
            RL_PRODUTO_TIPODOCUMENTO Doc = ViewModel.ItemsSource.SingleOrDefault(p => p.CO_SEQ_PRODUTO_TIPODOC == docPai.CO_SEQ_PRODUTO_TIPODOC);

            if (Doc != null && Doc.RL_PRODUTO_TIPODOCUMENTO_FILHOS_OBS.Count > 0 && txtFiltro.Text.Length == 0)
            {
                ToggleButton tButton = new ToggleButton();
                tButton.Style = Resources["TButtonStyle"] as Style;
                tButton.SetBinding(ToggleButton.IsCheckedProperty, new Binding("IsSelecionado") { Source = docPai, Mode = BindingMode.TwoWay });
                tButton.IsChecked = Doc.IsSelecionado;
                tButton.IsThreeState = false;
                tButton.Tag = e.Row;
                tButton.Click += toggleButton_Click;
                rowHeader.Content = tButton;

            }
            else
            {
                rowHeader.Content = null;
            }
        }

        /// <summary>
        /// Checking asks the view model to generate children with {code, row index}, and unchecking
        /// asks it to remove them with {code, Level}. For example, code 42 at row 3 and level 0
        /// sends {42, 3} when checked and {42, 0} when unchecked. IsSelecionado is set before each
        /// command runs.
        /// </summary>
        private void toggleButton_Click(object sender, RoutedEventArgs e)
        {
            ToggleButton tbutton = (ToggleButton)sender;
            DataGridRow row = tbutton.Tag as DataGridRow;

            RL_PRODUTO_TIPODOCUMENTO docPai = row.DataItem as RL_PRODUTO_TIPODOCUMENTO;
            if (tbutton.IsChecked == true)
            {
                object[] confirmaDoc = new object[2];
                confirmaDoc[0] = docPai.CO_SEQ_PRODUTO_TIPODOC;
                confirmaDoc[1] = row.Index;
                docPai.IsSelecionado = true;
                ViewModel.GeraDocumentoFilhoCmd.Execute(confirmaDoc);
            }
            else
            {
                object[] removeDoc = new object[2];
                removeDoc[0] = docPai.CO_SEQ_PRODUTO_TIPODOC;
                removeDoc[1] = docPai.Level;
                docPai.IsSelecionado = false;
                ViewModel.RemoverDocumentoFilhoCmd.Execute(removeDoc);
            }
        }

        /// <summary>
        /// Indents the first column by 16 pixels per level and shades child levels alternately:
        /// Level 2 gets 32 pixels and Silver, Level 1 gets 16 pixels and Gainsboro. Level 0 gets a
        /// new SolidColorBrush, whose default color is transparent, so parent rows are unshaded.
        /// </summary>
        private void dgrDocs_LoadedCellPresenter(object sender, DataGridCellEventArgs e)
        {
            RL_PRODUTO_TIPODOCUMENTO doc = e.Cell.Row.DataItem as RL_PRODUTO_TIPODOCUMENTO;
            if (e.Cell.Column.Index == 0)
            {
                e.Cell.Presenter.Padding = new Thickness(doc.Level * 16, 0, 0, 0);
            }
            if (doc.Level > 0)
            {
                if (doc.Level % 2 == 0)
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

        private void Complete_Checked(object sender, RoutedEventArgs e)
        {

        }

        private void dgrDocs_SelectionChanged(object sender, DataGridSelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Tag holds the row's CO_SEQ_PRODUTO_TIPODOC; if it does not parse, cod stays 0 and the
        /// lookup yields null unless an item has code 0. The selection event is raised before the
        /// filter is cleared and, with CanClose, before the parent list is emptied and the view
        /// hidden.
        /// </summary>
        private void btnTipoDoc_Click(object sender, RoutedEventArgs e)
        {
            int cod = 0;
            int.TryParse(((System.Windows.Controls.Button)sender).Tag.ToString(), out cod);

	        //Atualiza com item selecionado;        
            ViewModel.ProdutoTipoDocumentoSelecionado = ViewModel.ItemsSource.SingleOrDefault(p => p.CO_SEQ_PRODUTO_TIPODOC == cod);

            ViewModel.RaiseTipoDocumentoSelectedEvent();

            txtFiltro.Text = string.Empty;

            if (CanClose)
            {
                // removendo listagem de produtos
                ViewModel.ProdutoTipoDocumentosPais = new ObservableCollection<RL_PRODUTO_TIPODOCUMENTO>();

                InputKeyboard.ClearFocus();

                // tela de origem de documento.
                this.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Escape closes only when CanClose is true. Close runs chwTipoDoc_Closing, which cancels
        /// the close, hides the view and reports a null selection before FecharCMD runs.
        /// </summary>
        private void UserControl_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                if (CanClose)
                {
                    chwTipoDoc.Close();
                    ViewModel.FecharCMD.Execute(null);
                }
            }
            
        }

        /// <summary>
        /// Tab selects the first row so that keyboard navigation starts in the grid. Enter reports
        /// the selected row as the choice, like btnTipoDoc_Click, but leaves the filter text and
        /// the parent list in place.
        /// </summary>
        private void dgrDocs_KeyUp(object sender, KeyEventArgs e)
        {
            // setando o foco na grid após digitar tab
            if (e.Key == Key.Tab)
            {
                dgrDocs.SelectedIndex = 0;
                return;
            }

            if (e.Key == Key.Return)
            {
                //verifica se uma linha do grid esta selecionada
                if (dgrDocs.SelectedIndex == -1)
                    return;

                DataGridRow row = dgrDocs.Rows[dgrDocs.SelectedIndex];
                RL_PRODUTO_TIPODOCUMENTO docPai = row.DataItem as RL_PRODUTO_TIPODOCUMENTO;

                ViewModel.ProdutoTipoDocumentoSelecionado = ViewModel.ItemsSource.SingleOrDefault(p => p.CO_SEQ_PRODUTO_TIPODOC == docPai.CO_SEQ_PRODUTO_TIPODOC);
                ViewModel.RaiseTipoDocumentoSelectedEvent();

                if (CanClose)
                    this.Visibility = Visibility.Collapsed;
            }

            // verifica se foi selecionado a origem para exibir documento filho
            if (dgrDocs.SelectedIndex == -1)
                return;

            // setando direita
            if (e.Key == Key.Right)
            { 
                // verifica se o botão existe
                DataGridRow row = dgrDocs.Rows[dgrDocs.SelectedIndex];
                RL_PRODUTO_TIPODOCUMENTO docPai = row.DataItem as RL_PRODUTO_TIPODOCUMENTO;

                // Right expands only a row whose header holds an unchecked toggle. The command
                // runs before IsChecked is set, and setting IsChecked updates IsSelecionado
                // through the header's two-way binding.
                ToggleButton tButton = row.HeaderPresenter.Content as ToggleButton;

                if (tButton != null && tButton.IsChecked == false)
                { 
                    object[] confirmaDoc = new object[2];
                    confirmaDoc[0] = docPai.CO_SEQ_PRODUTO_TIPODOC;
                    confirmaDoc[1] = row.Index;
                    ViewModel.GeraDocumentoFilhoCmd.Execute(confirmaDoc);
                    tButton.IsChecked = true;
                }
            }

            // setando esquerda
            if (e.Key == Key.Left)
            { 
                // verifica se o botão existe
                DataGridRow row = dgrDocs.Rows[dgrDocs.SelectedIndex];
                RL_PRODUTO_TIPODOCUMENTO docPai = row.DataItem as RL_PRODUTO_TIPODOCUMENTO;

                // Left mirrors Right: it removes children only when the toggle is checked, passing
                // {code, Level}.
                ToggleButton tButton = row.HeaderPresenter.Content as ToggleButton;

                if (tButton != null && tButton.IsChecked == true)
                {
                    object[] removeDoc = new object[2];
                    removeDoc[0] = docPai.CO_SEQ_PRODUTO_TIPODOC;
                    removeDoc[1] = docPai.Level;
                    ViewModel.RemoverDocumentoFilhoCmd.Execute(removeDoc);
                    tButton.IsChecked = false;
                }
            }

            // Unlike UserControl_KeyDown, this runs FecharCMD on Escape whether or not CanClose is
            // set.
            if (e.Key == Key.Escape)
            {
                ViewModel.FecharCMD.Execute(null);
            }
        }

        /// <summary>
        /// Cancelling keeps the window in place; the view is hidden instead, and a null
        /// ProdutoTipoDocumentoSelecionado is reported so that listeners learn no type was chosen.
        /// </summary>
        private void chwTipoDoc_Closing(object sender, CancelEventArgs e)
        {
            txtFiltro.Text = string.Empty;
            e.Cancel = true;
            this.Visibility = System.Windows.Visibility.Collapsed;

            ViewModel.ProdutoTipoDocumentoSelecionado = null;
            ViewModel.RaiseTipoDocumentoSelectedEvent();
        }

        /// <summary>
        /// Each keystroke passes the full text to the view model; a non-empty filter also
        /// suppresses expand toggles on row headers loaded afterwards.
        /// </summary>
        private void txtFiltro_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            ViewModel.TxtFiltro = txtFiltro.Text;
        }

        /// <summary>
        /// Ignores the toggle when no row is selected or when the cell is not in edit mode, as with
        /// values set while cells load. The saved item belongs to the selected row and is found
        /// again in ItemsSource by code; SaveDocTypeInProductCMD then runs without a parameter.
        /// </summary>
        private void OnChecked(object sender, RoutedEventArgs e)
        {

            if (dgrDocs.SelectedIndex == -1 || !(sender as DataGridCellPresenter).IsEditing)
                return;

            DataGridRow row = dgrDocs.Rows[dgrDocs.SelectedIndex];
            RL_PRODUTO_TIPODOCUMENTO docPai = row.DataItem as RL_PRODUTO_TIPODOCUMENTO;
            ViewModel.ProdutoTipoDocumentoSelecionado = ViewModel.ItemsSource.SingleOrDefault(p => p.CO_SEQ_PRODUTO_TIPODOC == docPai.CO_SEQ_PRODUTO_TIPODOC);
            ViewModel.SaveDocTypeInProductCMD.Execute(null);
        }

        /// <summary>
        /// Detaches the handlers, hides the view and reports a null selection, then empties the
        /// grid, its columns and the layout panels before forcing a garbage collection, which
        /// leaves the control without its grid content.
        /// </summary>
        public void Dispose()
        {
            chwTipoDoc.Closing -= new CancelEventHandler(chwTipoDoc_Closing);
            txtFiltro.TextChanged -= new TextChangedEventHandler(txtFiltro_TextChanged);

            // tela de origem de documento.
            this.Visibility = System.Windows.Visibility.Collapsed;
            
            ViewModel.ProdutoTipoDocumentoSelecionado = null;
            ViewModel.RaiseTipoDocumentoSelectedEvent();

            KeyDown -= new KeyEventHandler(UserControl_KeyDown);
            
            dgrDocsGrid.KeyUp -= new KeyEventHandler(dgrDocs_KeyUp);
            
            dgrDocs.KeyDown -= new KeyEventHandler(UserControl_KeyDown);
            dgrDocs.KeyUp -= new KeyEventHandler(dgrDocs_KeyUp);
            dgrDocs.LoadedCellPresenter -= new EventHandler<DataGridCellEventArgs>(dgrDocs_LoadedCellPresenter);
            dgrDocs.LoadedRowHeaderPresenter -= new EventHandler<DataGridRowEventArgs>(dgrDocs_LoadedRowHeaderPresenter);

            RemoveLogicalChild(chwTipoDoc);
            stkFiltro.Children.Clear();
            Loaded -= new System.Windows.RoutedEventHandler(TipoDocumentoView_Loaded);
            dgrDocs.ItemsSource = null;
            dgrDocs.Columns.Clear();
            dgrDocsGrid.Children.Clear();

            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        #endregion Methods
        #region Dependency
        /// <summary>
        /// ItemsSource, Guid, CanClose and SubscribeEvent have change callbacks; SubscribeEvent
        /// has the default false.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(TipoDocumentoView), new FrameworkPropertyMetadata(OnItemsSourcePropertyChanged));
        public static readonly DependencyProperty SubscribeEventProperty = DependencyProperty.Register("SubscribeEvent", typeof(bool), typeof(TipoDocumentoView), new PropertyMetadata(false, OnSubscribeEventPropertyChanged));
        public static readonly DependencyProperty GuidProperty = DependencyProperty.Register("Guid", typeof(Guid), typeof(TipoDocumentoView), new FrameworkPropertyMetadata(OnGuidPropertyChanged));
        public static readonly DependencyProperty CanCloseProperty = DependencyProperty.Register("CanClose", typeof(bool), typeof(TipoDocumentoView), new FrameworkPropertyMetadata(OnCanClosePropertyChanged));
        #endregion Dependency

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }
}
