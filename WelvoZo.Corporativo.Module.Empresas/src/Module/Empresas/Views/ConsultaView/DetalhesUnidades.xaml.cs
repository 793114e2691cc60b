/*
 * Shows a single unit. A unit with CO_UNIDADE_PAI set is titled as a sector and the child grid is
 * hidden. A top-level unit lists its children from TB_UNIDADE1 in grid, and double-clicking a
 * child or using the context menu opens another modal DetalhesUnidades window for it. Exceptions
 * during setup are caught and reported in a message box. DetalhesUnidadesViewModel is an empty MEF
 * export for the base class.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.ServiceClient.EmpresaService;
using Microsoft.Practices.ServiceLocation;

namespace WelvoZo.Corporativo.Module.Empresas.Views.ConsultaView
{
    /// <summary>
    /// Interaction logic for DetalhesUnidades.xaml
    /// </summary>
    public partial class DetalhesUnidades : CLViewBase<DetalhesUnidadesViewModel>
    {
        #region Constructor
        public DetalhesUnidades(TB_UNIDADE unidade)
        {
            InitializeComponent(); 
            try
            {
                this.DataContext = unidade;

                // A non-null parent code makes this a sector view, so no child list is bound and
                // the grid is hidden.
                if (unidade.CO_UNIDADE_PAI != null)
                {
                    this.lblTitulo.Content = "VISUALIZAR SETOR";
                    grid.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    var list = new List<TB_UNIDADE>();

                    // The children are copied into a List that becomes the grid's ItemsSource.
                    foreach(TB_UNIDADE u in unidade.TB_UNIDADE1)
                    {
                        list.Add(u);
                    }
                    grid.ItemsSource = list;
                    grid.ContextMenu = new ContextMenu();
                    grid.MouseDoubleClick += new MouseButtonEventHandler(detalhes_Click);
                    grid.ContextMenuOpening += cm_ContextMenuOpening;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Erro ao carregar os detalhes dessa empresa", "Erro!", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        
        #endregion
        #region Metódos

        public void cm_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            ListView item = sender as ListView;
            if (item == null) return;

            // A menu is built only while a TB_UNIDADE is selected; no Tag is set because
            // detalhes_Click reads the grid's selection.
            if (!(item.SelectedItem is TB_UNIDADE)) return;

            ContextMenu cm = new ContextMenu();

            if (cm != null)
            {
                MenuItem mi = new MenuItem();
                mi.Header = "Visualizar detalhes";
                mi.Click += new RoutedEventHandler(detalhes_Click);
                cm.Items.Add(mi);
                item.ContextMenu = cm;
            }
        }

        private void detalhes_Click(object sender, RoutedEventArgs e)
        {
            Window w = new Window();

            // Reads the grid's current selection, so the double-click and the menu item open the
            // same unit.
            var detalhes = grid.SelectedItem as TB_UNIDADE;
            if (detalhes == null) return;

            DetalhesUnidades unidades = new DetalhesUnidades(detalhes);

            w.Content = unidades;
            w.ResizeMode = System.Windows.ResizeMode.NoResize;
            w.WindowStyle = System.Windows.WindowStyle.ToolWindow;
            w.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            w.Width = 800;
            w.Height = 600;
            w.Title = "Detalhes";
            w.ShowInTaskbar = true;
            w.KeyDown += new KeyEventHandler(w_KeyDown);
            // Each nested window is modal, so the parent window waits until the child window is
            // closed.
            w.ShowDialog();
        }

        private void w_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Escape)
            {
                (sender as Window).Close();
            }
        }
        #endregion 
    }

    [System.ComponentModel.Composition.Export(typeof(DetalhesUnidadesViewModel))]
    [System.ComponentModel.Composition.PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    public class DetalhesUnidadesViewModel : CLViewModelBase
    {
        #region Constructor

        public DetalhesUnidadesViewModel()
        {
        }
        #endregion
    }
}
