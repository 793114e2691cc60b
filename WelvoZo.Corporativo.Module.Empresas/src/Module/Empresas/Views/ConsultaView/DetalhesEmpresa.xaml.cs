/*
 * Shows one company's details. The constructor that takes a code fetches the company through
 * ServiceLocator's IEmpresaService, makes it the DataContext and lists only its top-level units,
 * those with no CO_UNIDADE_PAI, in grid. Double-clicking a unit or using the context menu opens a
 * modal DetalhesUnidades window for the selected unit, and Escape closes that window. Any
 * exception while loading is caught and reported in a message box. DetalhesEmpresaViewModel is an
 * empty MEF export serving as the view-model type for the base class.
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
    /// Interaction logic for DetalhesEmpresa.xaml
    /// </summary>
    public partial class DetalhesEmpresa : CLViewBase<DetalhesEmpresaViewModel>
    {
        /// <summary>
        /// Builds only the UI; no company is loaded and the grid stays empty.
        /// </summary>
        public DetalhesEmpresa()
        {
            InitializeComponent();            
        }

        public DetalhesEmpresa(short codEmpresa)
        {
            InitializeComponent();
            try
            {
                IEmpresaService service = ServiceLocator.Current.GetInstance<IEmpresaService>();

                DataContext = service.CapturarEmpresa(codEmpresa);

                var list = new List<TB_UNIDADE>();
                // If CapturarEmpresa returns something other than a TB_EMPRESA, the cast yields
                // null and the resulting exception ends in the error message below.
                foreach (TB_UNIDADE unidade in (DataContext as TB_EMPRESA).TB_UNIDADE)
                {
                    if (unidade.CO_UNIDADE_PAI == null)
                        list.Add(unidade);
                }

                grid.ItemsSource = list;

                // An empty menu is set first; cm_ContextMenuOpening then replaces it with one
                // built for the selected unit.
                grid.ContextMenu = new ContextMenu();
                // Double-click and the menu item share one handler, which reads grid.SelectedItem
                // rather than the sender.
                grid.MouseDoubleClick += new MouseButtonEventHandler(detalhes_Click);
                grid.ContextMenuOpening += cm_ContextMenuOpening;
            }
            catch (Exception)
            {
                MessageBox.Show("Erro ao carregar os detalhes dessa empresa", "Erro!", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            
        }

        /// <summary>
        /// Rebuilds the menu on every opening and returns early, leaving the old menu, when no unit
        /// is selected.
        /// </summary>
        public void cm_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            ListView item = sender as ListView;
            if (item == null) return;


            TB_UNIDADE unidade = item.SelectedItem as TB_UNIDADE;
            if (unidade == null) return;
            
            ContextMenu cm = new ContextMenu();
            if (cm != null)
            {
                MenuItem mi = new MenuItem();
                mi.Header = "Visualizar detalhes";
                mi.Click += new RoutedEventHandler(detalhes_Click);
                mi.Tag = unidade;
                cm.Items.Add(mi);
                item.ContextMenu = cm;
            }
        }
        private void detalhes_Click(object sender, RoutedEventArgs e)
        {
            // The window is created before the selection check; with no selection the method
            // returns and nothing is shown.
            Window w = new Window();

            var detalhes = grid.SelectedItem as TB_UNIDADE;
            if (detalhes == null) return;

            DetalhesUnidades detalharUnidade = new DetalhesUnidades(detalhes);

            w.Content = detalharUnidade;
            w.ResizeMode = System.Windows.ResizeMode.NoResize;
            w.WindowStyle = System.Windows.WindowStyle.ToolWindow;
            w.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            w.Width = 800;
            w.Height = 600;
            w.Title = "Detalhes da unidade";
            w.ShowInTaskbar = true;
            w.KeyDown += new KeyEventHandler(w_KeyDown);
            // ShowDialog blocks until the detail window is closed.
            w.ShowDialog();
        }

        private void w_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Escape)
            {
                (sender as Window).Close();
            }
        }
    
    }

    [System.ComponentModel.Composition.Export(typeof(DetalhesEmpresaViewModel))]
    [System.ComponentModel.Composition.PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    public class DetalhesEmpresaViewModel : CLViewModelBase
    {
        #region Constructor

        public DetalhesEmpresaViewModel()
        {
        }
        #endregion
    }
}
