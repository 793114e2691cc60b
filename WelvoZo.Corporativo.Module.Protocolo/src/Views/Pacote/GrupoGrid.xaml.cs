/*
 * Drives a paged C1 grid that lists a group hierarchy under the current agrupador, turning pager,
 * menu, checkbox and expand-toggle events into view-model commands. Every page load goes through
 * PaginarCMD with the page number as a string, and its WorkedCompleted handler hides the busy
 * indicator and rebinds the pager. Row headers are built in code: a selection checkbox for live
 * direct children, and an expand toggle for rows with children. tgBtnsChecked remembers which rows
 * are expanded so that reloaded headers get their toggle back, and it is emptied on every repage.
 * Checked rows collect in ListaHierarquiaSelecionados until ExcluirSelecionados consumes them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using WelvoZo.Corporativo.Controls;
using WelvoZo.Corporativo.Controls.Events;
using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Corporativo.Module.Protocolo.Base;
using WelvoZo.Corporativo.POCO.Retorno;
using C1.WPF.DataGrid;
using Microsoft.Practices.Prism.Commands;
using TipoGrupoEnum = WelvoZo.Corporativo.POCO.Enums.TipoGrupo;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Pacote
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [ViewExport(RegionName = "GrupoGridView")]
    public partial class GrupoGrid : EditarAgrupadorViewBase<GrupoGridViewModel>
    {

        /// <summary>
        /// CodigoGrupoGrupo values of rows whose expand toggle is on. The deferred step in
        /// dgrListaGrupos_LoadedRowHeaderPresenter reads it, and every page load clears it.
        /// </summary>
        List<int> tgBtnsChecked = new List<int>();

        ICommand _cmdPesquisar;
        public GrupoGrid()
        {
            InitializeComponent();

            // Handed to the view model as PesquisarCMD, so a search started from the view model
            // runs Pesquisar here and restarts at page 1.
            _cmdPesquisar = new DelegateCommand(Pesquisar);
            // The pager and the view model start out sharing the same page-control object;
            // PaginarCMD_WorkedCompleted reassigns it after each load.
            dgpGrid.PgControl = ViewModel.PgControl;
            ViewModel.PesquisarCMD = _cmdPesquisar;

            // Without this subscription the busy indicator set by Pesquisar and the pager handler
            // would never be cleared.
            ViewModel.PaginarCMD.WorkedCompleted += PaginarCMD_WorkedCompleted;
        }

        /// <summary>
        /// Reloads the page the pager currently shows; page 3, for example, is sent as "3".
        /// </summary>
        public void Atualizar()
        {
            tgBtnsChecked.Clear();
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                ViewModel.PaginarCMD.Execute ((dgpGrid.PgControl.PaginaAtual).ToString());
            }));
        }

        /// <summary>
        /// Runs when a page load finishes. It resets the expansion record and the busy flag, then
        /// hands the view model's PgControl back to the pager on the dispatcher so the pager
        /// reflects the completed load.
        /// </summary>
        void PaginarCMD_WorkedCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            tgBtnsChecked.Clear();
            busyIndicator1.IsBusy = false;

            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                dgpGrid.PgControl = ViewModel.PgControl;
            }));
        }


        /// <summary>
        /// A new search always starts from page "1", with the busy indicator shown until
        /// PaginarCMD_WorkedCompleted hides it.
        /// </summary>
        private void Pesquisar()
        {
            tgBtnsChecked.Clear();
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                busyIndicator1.IsBusy = true;
                ViewModel.PaginarCMD.Execute("1");
            }));
        }


        /// <summary>
        /// The page number is stored in PgControl before the load starts, so Atualizar and
        /// btnRemover_Click later reload this same page.
        /// </summary>
        private void dgpGrid_DataPageEventHandler(object sender, CLDataPageEventArgs args)
        {
            busyIndicator1.IsBusy = true;
            ViewModel.PgControl.PaginaAtual = args.NuPagina;
            ViewModel.PaginarCMD.Execute(args.NuPagina.ToString());
        }

       

        private void btnPesquisarGrupo_Click(object sender, RoutedEventArgs e)
        {
            // The menu item's Tag carries the group's formatted number as a string.
            ViewModel.AbrirGrupoCMD.Execute((sender as MenuItem).Tag.ToString());
        }

        private void btnTramiteGrupo_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.PesquisaTramiteGrupoCMD.Execute((sender as MenuItem).Tag.ToString());
        }

        /// <summary>
        /// The first two characters of the formatted number select the group type from
        /// TipoGrupoCache. Removal is refused when that type is MODULO or PRATELEIRA, or when the
        /// current agrupador is itself a PRATELEIRA. Otherwise the user is asked to confirm before
        /// RemoverGrupoCmd runs.
        /// </summary>
        private void btnRemover_Click(object sender, RoutedEventArgs e)
        {
            string idNumeroFormatado = (sender as MenuItem).Tag.ToString();
            byte CO_TIPO_GRUPO = ViewModel.Agrupador.CO_TIPO_GRUPO;
            WelvoZo.Corporativo.POCO.TA_TIPO_GRUPO objGrupo = Controls.TipoGrupoCache.BuscarGrupo(idNumeroFormatado.Substring(0, 2));

            if (objGrupo.CO_SEQ_TIPO_GRUPO == (int)TipoGrupoEnum.MODULO || objGrupo.CO_SEQ_TIPO_GRUPO == (int)TipoGrupoEnum.PRATELEIRA)
            {
                Microsoft.Windows.Controls.MessageBox.Show(string.Format("Funcionalidade de remoção não habilitada para {0}!", objGrupo.DS_DESCRICAO),
                                                "Protocolo", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            if (CO_TIPO_GRUPO == (int)TipoGrupoEnum.PRATELEIRA)
            {
                Microsoft.Windows.Controls.MessageBox.Show(string.Format("Remoção de {0} da prateleira permitido apenas pelo APP!", objGrupo.DS_DESCRICAO),
                                                "Protocolo", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            if (Microsoft.Windows.Controls.MessageBox.Show(string.Format("Tem certeza que deseja remover o(a) {0}?", Controls.TipoGrupoCache.BuscarGrupo(idNumeroFormatado.Substring(0, 2)).DS_DESCRICAO),
                                                "Protocolo", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                ViewModel.RemoverGrupoCmd.Execute(idNumeroFormatado);
            }

            // Even when the user answers No, the expansion record is cleared and the current page
            // reloads.
            tgBtnsChecked.Clear();

            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                ViewModel.PaginarCMD.Execute((dgpGrid.PgControl.PaginaAtual).ToString());
            }));
        }

        private void btnImprimir_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.ImprimirEtiquetasRFIDCMD.Execute(null);
        }


        private void chkSelecioneItem_Checked(object sender, RoutedEventArgs e)
        {
            // The Tag holds the CodigoGrupoGrupo assigned in
            // dgrListaGrupos_LoadedRowHeaderPresenter. Single throws unless exactly one row in
            // HierarchycalGrid has that id.
            int coSeqGrupoGrupo = int.Parse((sender as CheckBox).Tag.ToString());
            Hierarquia grupoSelecionado = ViewModel.HierarchycalGrid.Single(p => p.CodigoGrupoGrupo == coSeqGrupoGrupo);

            // The existence check keeps the selection free of duplicates, which matters because
            // IsChecked is also set in code by SelecionarTodos and header loading.
            if (ViewModel.ListaHierarquiaSelecionados.SingleOrDefault(p => p.CodigoGrupoGrupo == grupoSelecionado.CodigoGrupoGrupo) == null)
            {
                ViewModel.ListaHierarquiaSelecionados.Add(grupoSelecionado);
            }
        }

        /// <summary>
        /// Mirrors the checked handler: it looks the row up by its Tag id and removes it from the
        /// selection only if it is present.
        /// </summary>
        private void chkSelecioneItem_UnChecked(object sender, RoutedEventArgs e)
        {
            int coSeqGrupoGrupo = int.Parse((sender as CheckBox).Tag.ToString());
            Hierarquia grupoSelecionado = ViewModel.HierarchycalGrid.Single(p => p.CodigoGrupoGrupo == coSeqGrupoGrupo);

            if (ViewModel.ListaHierarquiaSelecionados.SingleOrDefault(p => p.CodigoGrupoGrupo == grupoSelecionado.CodigoGrupoGrupo) != null)
            {
                ViewModel.ListaHierarquiaSelecionados.Remove(grupoSelecionado);
            }
        }

        /// <summary>
        /// First adds every row without a removal date to the selection, including rows that show
        /// no checkbox. It then ticks the checkboxes of headers already loaded. Those ticks raise
        /// Checked, but that handler finds the rows already selected. Headers loaded later are
        /// ticked by the IndexOf check in dgrListaGrupos_LoadedRowHeaderPresenter.
        /// </summary>
        public void SelecionarTodos()
        {
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                foreach (Hierarquia hierarquiaSelecionado in ViewModel.HierarchycalGrid.Where(n => !n.DataRemocaoGrupo.HasValue))
                {
                    if (ViewModel.ListaHierarquiaSelecionados.SingleOrDefault(p => p.CodigoGrupoGrupo == hierarquiaSelecionado.CodigoGrupoGrupo) == null)
                    {
                        ViewModel.ListaHierarquiaSelecionados.Add(hierarquiaSelecionado);
                    }
                }

                foreach (C1.WPF.DataGrid.DataGridRow item in dgrListaGrupos.Rows)
                {
                    if (item.HeaderPresenter != null)
                    { 
                        StackPanel sp = (item.HeaderPresenter.Content) as StackPanel;
                        // A header can hold only a toggle button, so the first child is
                        // type-checked before it is cast.
                        if (sp != null && sp.Children.Count > 0 && sp.Children[0].GetType().Name.Equals("CheckBox"))
                        {
                            (sp.Children[0] as CheckBox).IsChecked = true;
                        }
                    }
                };
            }));
        }

        /// <summary>
        /// Sends a ToList copy of the selection to RemoverGruposCmd, then replaces the collection
        /// with an empty one so the next selection starts fresh. An empty or null selection does
        /// nothing.
        /// </summary>
        internal void ExcluirSelecionados()
        {
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                if (this.ViewModel.ListaHierarquiaSelecionados != null && this.ViewModel.ListaHierarquiaSelecionados.Count > 0)
                {
                    this.ViewModel.RemoverGruposCmd.Execute(this.ViewModel.ListaHierarquiaSelecionados.ToList());
                    this.ViewModel.ListaHierarquiaSelecionados = new ObservableCollection<Hierarquia>();
                }
            }));
        }
        private void dgrListaGrupos_LoadedCellPresenter(object sender, DataGridCellEventArgs e)
        {
            #region [ SetColumnPadding ]

            Hierarquia hierarquia = e.Cell.Row.DataItem as Hierarquia;

            if ((e.Cell.Column.Header != null) && (e.Cell.Column.Header.Equals("Agrupador")))
            {
                // Indents the Agrupador column by 10 px per hierarchy level; for example,
                // LevelHierarquia 2 gives a 20 px left padding.
                e.Cell.Presenter.Padding = new Thickness((hierarquia.LevelHierarquia * 10), 0, 0, 0);
            }
            else
            {
                e.Cell.Presenter.Padding = new Thickness(0, 0, 0, 0);
            }

            #endregion

            #region [ SetBackgroundColor ]

            // Cells of removed groups (those with DataRemocaoGrupo set) get a half-transparent red
            // background; all other cells are set back to transparent.
            if(hierarquia != null)
            { 
                if (hierarquia.DataRemocaoGrupo.HasValue)
                {
                    SolidColorBrush brush = new SolidColorBrush(Colors.Red); brush.Opacity = 0.5;
                    e.Cell.Presenter.Background = brush;
                }
                else
                {
                    e.Cell.Presenter.Background = Brushes.Transparent;
                }
            }
            else
            {
                e.Cell.Presenter.Background = Brushes.Transparent;
            }

            #endregion
        }

        private void dgrListaGrupos_LoadedRowPresenter(object sender, C1.WPF.DataGrid.DataGridRowEventArgs e)
        {
            #region [ SetBackgroundColorRaiz ]

            Hierarquia hierarquia = e.Row.DataItem as Hierarquia;
            if (hierarquia != null)
            {                
                if (hierarquia.Level == 1)
                {
                    e.Row.Presenter.Background = Brushes.Transparent;
                }
            }   
            
            #endregion

            #region [ SetBackgroundColorItemExcluido ]

            // The row background follows the same rule as the cells: half-transparent red when
            // DataRemocaoGrupo has a value, otherwise transparent. This overrides whatever the
            // Level 1 branch above set.
            if (hierarquia.DataRemocaoGrupo.HasValue)
            {
                SolidColorBrush brush = new SolidColorBrush(Colors.Red); brush.Opacity = 0.5;
                e.Row.Presenter.Background = brush;
            }
            else
            {
                e.Row.Presenter.Background = Brushes.Transparent;
            }

            #endregion
        }

        private void dgrListaGrupos_LoadedRowHeaderPresenter(object sender, C1.WPF.DataGrid.DataGridRowEventArgs e)
        {
            Hierarquia hierarquia = e.Row.DataItem as Hierarquia;
            StackPanel stkPanel = new StackPanel();
            stkPanel.Orientation = Orientation.Horizontal;
            stkPanel.HorizontalAlignment = HorizontalAlignment.Center;

            #region [ SetCheckBoxVisiblity ]

            // Only rows with a positive id whose parent is the current agrupador, i.e. its direct
            // children, can be selected, and only while they have no removal date.
            if (hierarquia.CodigoGrupoGrupo > 0 && hierarquia.CodigoGrupoPai == ViewModel.Agrupador.CO_SEQ_GRUPO)
            {
                if (!hierarquia.DataRemocaoGrupo.HasValue)
                {
                    CheckBox chkSelecioneItem = new CheckBox();
                    chkSelecioneItem.Margin = new Thickness(5, 0, 0, 0);
                    chkSelecioneItem.Tag = hierarquia.CodigoGrupoGrupo;
                    chkSelecioneItem.VerticalAlignment = VerticalAlignment.Center;

                    chkSelecioneItem.Checked += new RoutedEventHandler(chkSelecioneItem_Checked);
                    chkSelecioneItem.Unchecked += new RoutedEventHandler(chkSelecioneItem_UnChecked);


                    // Handlers are attached before IsChecked is set, so restoring a selected state
                    // raises Checked. That handler finds the row already in the list and adds
                    // nothing.
                    chkSelecioneItem.IsChecked = false;
                    if (ViewModel.ListaHierarquiaSelecionados.IndexOf(hierarquia) != -1)
                    {
                        chkSelecioneItem.IsChecked = true;
                    }

                    stkPanel.Children.Add(chkSelecioneItem);
                }
            }

            #endregion

            #region [ SetExpandCollapseButtonVisiblity ]

            if (hierarquia.QuantidadeFilho > 0)
            {
                ToggleButton tgButton = new ToggleButton();
                // The toggle is pulled 5 px left when a checkbox precedes it.
                tgButton.Margin = stkPanel.Children.Count > 0 ? new Thickness(-5,0,0,0) : new Thickness(0, 0, 0, 0);
                tgButton.HorizontalAlignment = HorizontalAlignment.Left;
                tgButton.Style = Resources["TButtonStyle"] as Style;
                // The two-way binding keeps the toggle and the row's IsExpanded in step. The Tag
                // carries the grid row for toggleButton_Click.
                tgButton.SetBinding(ToggleButton.IsCheckedProperty, new Binding("IsExpanded") { Source = hierarquia, Mode = BindingMode.TwoWay });
                tgButton.IsThreeState = false;
                tgButton.Tag = e.Row;
                tgButton.Click += toggleButton_Click;
                tgButton.Width = 20;
                tgButton.Height = 20;

                stkPanel.Children.Add(tgButton);                

            }
            
            #endregion

            // Rows with neither control get no header content instead of an empty panel.
            e.Row.HeaderPresenter.Content = stkPanel.Children.Count > 0 ? stkPanel : null;

            // Deferred to ContextIdle so it runs after the header is in place, and re-checks
            // toggles of rows recorded as expanded. Setting IsChecked in code does not raise
            // Click, so no expand command is issued again.
            this.Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle, new Action(() =>
            {
                foreach (object item in stkPanel.Children)
                {
                    if (item.GetType().Name.Equals("ToggleButton"))
                    {
                        ToggleButton tgBtn = item as ToggleButton;
                        if (tgBtn != null && hierarquia.CodigoGrupoGrupo > 0 && tgBtnsChecked.Contains(hierarquia.CodigoGrupoGrupo))
                        {
                            tgBtn.IsChecked = true;
                        }
                    }
                }
            }));
        }

        private void toggleButton_Click(object sender, RoutedEventArgs e)
        {
            C1.WPF.DataGrid.DataGridRow row = (sender as ToggleButton).Tag as C1.WPF.DataGrid.DataGridRow;
            Hierarquia grupo = ( row.DataItem as Hierarquia);

            // The array has three slots, but only the formatted number and the grid row index are
            // filled.
            object[] args = new object[3];

            args[0] = grupo.NumeroFormatadoGrupo;
            args[1] = row.Index;

            if ((sender as ToggleButton).IsChecked == true)
            {              
                // On expand, the row's id is recorded so its toggle can be restored when the
                // header is rebuilt.
                ViewModel.GeraAgrupadorFilhoCmd.Execute(args);
                if (!tgBtnsChecked.Contains(grupo.CodigoGrupoGrupo))
                {
                    tgBtnsChecked.Add(grupo.CodigoGrupoGrupo);
                }
            }
            else
            {
                // On collapse, expanded descendants are handled before this row's own
                // RemoveAgrupadorFilhoCmd runs. Children are the rows whose Pai has this row's
                // CodigoGrupoGrupo.
                if (ViewModel.HierarchycalGrid[row.Index].CodigoGrupoGrupo > 0)
                {
                    RemoveToggleButtonFilhos(ViewModel.HierarchycalGrid.Where(p => p.Pai != null && p.Pai.CodigoGrupoGrupo > 0 && p.Pai.CodigoGrupoGrupo == ViewModel.HierarchycalGrid[row.Index].CodigoGrupoGrupo).ToList());
                }

                ViewModel.RemoveAgrupadorFilhoCmd.Execute(args);
                
                if (tgBtnsChecked.Contains(grupo.CodigoGrupoGrupo))
                {
                    tgBtnsChecked.Remove(grupo.CodigoGrupoGrupo);
                }
            }
        }

        /// <summary>
        /// Walks depth-first: each child's own children are handled before the child itself, so the
        /// deepest expanded rows collapse first. Only children found in tgBtnsChecked that also
        /// have a grid row get RemoveAgrupadorFilhoCmd and leave the record. Those without a row
        /// stay recorded.
        /// </summary>
        private void RemoveToggleButtonFilhos(List<Hierarquia> listaFilhos)
        {
            int idFilho = 0;
            foreach(Hierarquia item in listaFilhos)
            {
                if (item.CodigoGrupoGrupo > 0)
                {
                    if (item != null && item.QuantidadeFilho > 0)
                    {
                        RemoveToggleButtonFilhos(ViewModel.HierarchycalGrid.Where(p => p.Pai != null && p.Pai.CodigoGrupoGrupo > 0 && p.Pai.CodigoGrupoGrupo == item.CodigoGrupoGrupo).ToList());
                    }

                    idFilho = item.CodigoGrupoGrupo;

                    if (tgBtnsChecked.Contains(idFilho))
                    {
                        // The grid row is matched through the CodigoGrupoGrupo of its DataItem.
                        // Its current index becomes the second command argument.
                        C1.WPF.DataGrid.DataGridRow rw = dgrListaGrupos.Rows.FirstOrDefault(p => (p.DataItem as Hierarquia).CodigoGrupoGrupo > 0 && (p.DataItem as Hierarquia).CodigoGrupoGrupo == idFilho);
                        if (rw != null)
                        {
                            object[] args = new object[2];

                            // Unlike toggleButton_Click, this command receives a two-element array
                            // whose first item is CodigoGrupoFilho.
                            args[0] = item.CodigoGrupoFilho;
                            args[1] = rw.Index;

                            ViewModel.RemoveAgrupadorFilhoCmd.Execute(args);

                            tgBtnsChecked.Remove(idFilho);
                        }
                    }
                }
            }
        }
    }
}
