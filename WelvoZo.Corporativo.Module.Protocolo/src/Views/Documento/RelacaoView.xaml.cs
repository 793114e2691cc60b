/*
 * Code-behind for a view that shows a relationship hierarchy two ways: a grid of Hierarquia rows
 * with expand toggles in their headers, and an org chart whose legend panel can be exported as a
 * PNG file. The constructor wraps PopulateOrgChart in a DelegateCommand and hands it to the view
 * model, so the view model triggers chart refreshes. Row toggles pass the row's formatted number
 * and index to the view model's add or remove child commands, while the cell and row load handlers
 * indent and shade rows by Level. Export is enabled only while the chart has a header, a state
 * that PopulateOrgChart and the chart-mode button both set.
 */
using System;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using C1.WPF.DataGrid;
using C1.WPF.OrgChart;
using WelvoZo.Corporativo.Infrastructure.Imagem;
using WelvoZo.Corporativo.Module.Protocolo.Base;
using WelvoZo.Corporativo.POCO.Retorno;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Windows.Controls;
using Microsoft.Win32;
using DataGridRow = C1.WPF.DataGrid.DataGridRow;
using DataGridRowEventArgs = C1.WPF.DataGrid.DataGridRowEventArgs;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Documento
{
    [Export(typeof(RelacaoView))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class RelacaoView : DocNewViewBase<RelacaoViewModel>
    {
        /// <summary>
        /// Set in the constructor and copied onto the view model, so the view model can ask this
        /// view to rebuild the chart.
        /// </summary>
        public ICommand PopulateOrgChartCmd { get; set; }

        public RelacaoView()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the controls PopulateOrgChart touches already
            // exist by the time the view model can execute the command.
            RegistrarCommands();
        }

        private void RegistrarCommands()
        {
            PopulateOrgChartCmd = new DelegateCommand(PopulateOrgChart);

            ViewModel.PopulateOrgChartCmd = PopulateOrgChartCmd;
        }

        /// <summary>
        /// List mode disables export, since the export captures stkLegenda, which is hidden here.
        /// </summary>
        private void btnLista_Click(object sender, RoutedEventArgs e)
        {
            stkLegenda.Visibility = System.Windows.Visibility.Collapsed;
            dgrTramiteDocumento.Visibility = Visibility.Visible;
            btnExportar.IsEnabled = false;
        }

        private void btnTramite_Click(object sender, RoutedEventArgs e)
        {
            dgrTramiteDocumento.Visibility = System.Windows.Visibility.Collapsed;
            stkLegenda.Visibility = System.Windows.Visibility.Visible;
            btnExportar.IsEnabled = _orgChart.Header != null;
            // Turns export back on only when the chart has content, so it mirrors what
            // PopulateOrgChart decided.
            toolbarCommands.Visibility = Visibility.Visible;
        }        

        /// <summary>
        /// Rows with children get a toggle whose IsChecked is two-way bound to the item's
        /// IsExpanded, so the button and the item stay in step; every row ends up with a horizontal
        /// panel as its header, empty when there are no children.
        /// </summary>
        private void dgrTramiteDocumento_LoadedRowHeaderPresenter(object sender, DataGridRowEventArgs e)
        {
            Hierarquia loadedRow = e.Row.DataItem as Hierarquia;

            DataGridRowHeaderPresenter cabecalho = e.Row.HeaderPresenter;

            StackPanel pnl = new StackPanel();
            pnl.Orientation = System.Windows.Controls.Orientation.Horizontal;
            pnl.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;


            if (loadedRow != null && loadedRow.Filhos.Count > 0)
            {
                var toggleButton = new System.Windows.Controls.Primitives.ToggleButton();

                toggleButton.Margin = new Thickness(0, 0, 0, 0);

                toggleButton.Style = Resources["TButtonStyle"] as System.Windows.Style;
                toggleButton.SetBinding(System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty, new System.Windows.Data.Binding
                {
                    Source = loadedRow,
                    Path = new PropertyPath("IsExpanded"),
                    Mode = System.Windows.Data.BindingMode.TwoWay,
                });

                toggleButton.IsThreeState = false;
                // The grid row is kept in Tag so the click handler can read its DataItem and
                // Index.
                toggleButton.Tag = e.Row;
                toggleButton.Click += new System.Windows.RoutedEventHandler(toggleButton_Click);

                toggleButton.MinWidth = 30;
                toggleButton.MinHeight = 30;

                pnl.Children.Add(toggleButton);
            }
            else
            {
                cabecalho.Content = null;
            }

            e.Row.HeaderPresenter.Content = pnl;
        }

        /// <summary>
        /// WPF toggles IsChecked before raising Click, so IsChecked is already the new state.
        /// Example: checking the toggle on row index 3 with NumeroFormatado "X" runs
        /// GeraAgrupadorFilhoCmd with {"X", 3}; unchecking runs RemoveAgrupadorFilhoCmd with the
        /// same pair.
        /// </summary>
        private void toggleButton_Click(object sender, RoutedEventArgs e)
        {
            DataGridRow row = (sender as System.Windows.Controls.Primitives.ToggleButton).Tag as DataGridRow;
            Hierarquia loadedRow = row.DataItem as Hierarquia;
            object[] parametros = new object[]
                                 {
                                     loadedRow.NumeroFormatado,
                                     row.Index
                                 };
            if ((sender as System.Windows.Controls.Primitives.ToggleButton).IsChecked == true)
                ViewModel.GeraAgrupadorFilhoCmd.Execute(parametros);
            else
                ViewModel.RemoveAgrupadorFilhoCmd.Execute(parametros);
        }

        /// <summary>
        /// Indentation is 16 units per level in the first column only, so a level-2 item gets 32
        /// units of left padding.
        /// </summary>
        private void dgrTramiteDocumento_LoadedCellPresenter(object sender, DataGridCellEventArgs e)
        {
            // When the cast fails, item is null, so padding and shading are skipped for that row.
            var item = e.Cell.Row.DataItem as Hierarquia;

            // Determines padding based on the row level
            if (e.Cell.Column.Index == 0 && item != null)
                e.Cell.Presenter.Padding = new
                    Thickness(item.Level * 16, 0, 0, 0);
            if (item != null)
            {
                if (item.Level > 0)
                {

                    var fundoVermelho = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                    fundoVermelho.Opacity = 0.1;
                    e.Cell.Presenter.Background = fundoVermelho;

                    // Rows below the top level alternate by child count: 2 children gives Silver,
                    // 3 gives Gainsboro, and 0 children counts as even, so Silver.
                    if ((item.Filhos.Count % 2) == 0)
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

                    // A new SolidColorBrush has the default, fully transparent color, so top-level
                    // cells show no shading.
                    e.Cell.Presenter.Background = new System.Windows.Media.SolidColorBrush();
                }
            }
        }

        /// <summary>
        /// Only a double-click on a TextBlock counts; its text is treated as a formatted number and
        /// sent to DetalhesAgrupadorCmd unless it starts with "DC".
        /// </summary>
        private void _orgChart_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (e.MouseDevice.Target != null && e.MouseDevice.Target.GetType() == typeof(TextBlock))
                {
                    var numeroFormatado = ((TextBlock)e.MouseDevice.Target).Text;
                    if (!numeroFormatado.StartsWith("DC"))
                        ViewModel.DetalhesAgrupadorCmd.Execute(numeroFormatado);
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Level-1 rows get a transparent row background; their cells are still shaded by the cell
        /// handler.
        /// </summary>
        private void dgrTramiteDocumento_LoadedRowPresenter(object sender, DataGridRowEventArgs e)
        {
            Hierarquia loadedRow = e.Row.DataItem as Hierarquia;
            if (loadedRow != null && loadedRow.Level == 1)
            {
                e.Row.Presenter.Background = System.Windows.Media.Brushes.Transparent;
            }
        }

        private void btnDetalhesAgrupador_Click(object sender, RoutedEventArgs e)
        {
            // The button's Tag supplies the formatted number passed to the details command.
            var numeroFormatado = (sender as Button).Tag.ToString();
            ViewModel.DetalhesAgrupadorCmd.Execute(numeroFormatado);
        }

        private void btnExportar_Click(object sender, RoutedEventArgs e)
        {
            // Configure save file dialog box
            Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();
            // The group's number is the default name when CO_SEQ_GRUPO is positive; with 0 or less
            // the document's number is used instead.
            string numeroFormatado = ViewModel.Agrupador.CO_SEQ_GRUPO > 0 ? ViewModel.Agrupador.NUMERO_FORMATADO : ViewModel.Documento.NUMERO_FORMATADO;
            dlg.FileName = numeroFormatado; // Default file name
            dlg.DefaultExt = ".png"; // Default file extension
            dlg.Filter = "Image files *.png|*.png"; // Filter files by extension
            dlg.Title = "Save an Image File"; // Dialog box title
            // Show save file dialog box
            bool? result = dlg.ShowDialog();

            // Process save file dialog box results
            if (result == true)
            {
                // The comparison ignores case, so a name ending in ".PNG" is accepted.
                if (!string.Equals(System.IO.Path.GetExtension(dlg.FileName), ".png", StringComparison.OrdinalIgnoreCase))
                {
                    Microsoft.Windows.Controls.MessageBox.Show("Não foi possível salvar a imagem porque a extensão é diferente de .png.", "Imagem", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // The legend panel is saved as the image, then the saved file is opened with the
                // shell's default program for PNG files.
                ImageCapturer.SaveToPng(stkLegenda, dlg.FileName);
                Microsoft.Windows.Controls.MessageBox.Show("Imagem salva com sucesso!", "Imagem", MessageBoxButton.OK, MessageBoxImage.Information);
                Process.Start(dlg.FileName);
            }

        }

        /// <summary>
        /// Without a hierarchy, or with a null or empty child list, the chart header is cleared,
        /// the chart collapsed and export disabled. Past that guard Filhos is non-null, so the root
        /// becomes the chart header and export is enabled.
        /// </summary>
        private void PopulateOrgChart()
        {
            if (ViewModel.AgrupadorHierarquia == null || ViewModel.AgrupadorHierarquia.Filhos == null || ViewModel.AgrupadorHierarquia.Filhos.Count == 0)
            {
                _orgChart.Header = null;
                _orgChart.IsCollapsed = true;
                btnExportar.IsEnabled = false;
                return;
            }

            bool hasChild = ViewModel.AgrupadorHierarquia.Filhos != null;
            if (hasChild)
            {
                _orgChart.IsCollapsed = false;
                _orgChart.Header = ViewModel.AgrupadorHierarquia;
                btnExportar.IsEnabled = true;
            }

        }


        /// <summary>
        /// Clearing is left entirely to the view model's LimparCmd, which gets no parameter.
        /// </summary>
        public void Limpar()
        {
            ViewModel.LimparCmd.Execute(null);
        }

        /// <summary>
        /// Reloads the relationship data through the view model without switching the display mode.
        /// </summary>
        private void btnRecarregarRelacao_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.CarregaRelacaoAgrupador();
        }
    }

    /// <summary>
    /// Returns the "_groupOther" resource for every item, looked up from the container up through
    /// its resource scopes; the item itself is never inspected.
    /// </summary>
    public class GroupTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            FrameworkElement element = container as FrameworkElement;
            return element.FindResource("_groupOther") as DataTemplate;
        }
    }
}
