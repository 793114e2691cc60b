/*
 * Code-behind for the company search screen. It forwards button and menu clicks to the view
 * model's commands, taking the company code from the clicked button's Tag or from the selected
 * row. After VisualizarUnidadesCmd fills ViewModel.UnidadesHierarquia, it shows that hierarchy in
 * an org chart, and it can export the chart to a PNG file. The view model comes from CLViewBase,
 * and the constructor wires InicializarThreadCmd so the view model can ask the view to replace its
 * BackgroundWorker.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using WelvoZo.Corporativo.Infrastructure.Base;
using POCO = WelvoZo.Corporativo.POCO;
using Microsoft.Windows.Controls;
using System.ComponentModel.Composition;
using WelvoZo.Corporativo.Controls.Events;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.ServiceClient.EmpresaService;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Logging;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Win32;
using System.ComponentModel;
using System.Windows.Input;
using WelvoZo.Corporativo.Infrastructure.Command;
using WelvoZo.Corporativo.Infrastructure.Imagem;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.Util;
using WelvoZo.Corporativo.Module.Empresas.Views.EmpresaView;

namespace WelvoZo.Corporativo.Module.Empresas.Views.ConsultaView
{
    /// <summary>
    /// Interaction logic for ConsultaView.xaml
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class ConsultaView : CLViewBase<ConsultaViewModel>
    {
        #region Constructor
        public ConsultaView()
        {
            InitializeComponent();
            // The command is assigned before the first call so that later requests from the view
            // model reach the same method that runs once here.
            ViewModel.InicializarThreadCmd = new DelegateCommand(InicializarThread);

            InicializarThread();
        }
        #endregion

        #region Eventos
        private void selUnity_UnidadeSelecionadaEvent(object sender, UnidadeEventArgs args)
        {
            // When the event carries no unit, an empty message box is shown instead of throwing on
            // a null unit.
            System.Windows.MessageBox.Show(args.Unidade == null ? "" : args.Unidade.DS_NOME_UNIDADE);
        }
        private void InicializarThread()
        {
            ViewModel.Thread = new BackgroundWorker();
        }
        #endregion

        #region Métodos
        /// <summary>
        /// The menu is rebuilt each time it opens, so the Tag always holds the company selected at
        /// that moment. If the sender is not a ListView or no company is selected, it returns early
        /// and the previous menu stays.
        /// </summary>
        public void cm_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            ListView item = sender as ListView;
            if (item == null) return;

            TB_EMPRESA emp = item.SelectedItem as TB_EMPRESA;
            if (emp == null) return;

            ContextMenu cm = new ContextMenu();
            if (cm != null)
            {
                MenuItem mi = new MenuItem();
                mi.Header = "Editar esta empresa";
                mi.Click += new RoutedEventHandler(editar_Click);
                mi.SetBinding(MenuItem.CommandProperty,new Binding("EditarCommand") { Source = DataContext});
                mi.Tag = emp;
                cm.Items.Add(mi);
                item.ContextMenu = cm;
            }
        }

        private void editar_Click(object sender, RoutedEventArgs e)
        {
            MenuItem item = sender as MenuItem;
            if (item != null)
            {
                TB_EMPRESA emp = item.Tag as TB_EMPRESA;
                if (emp != null)
                {
                    // The company's CO_SEQ_EMPRESA is what Editar passes on as the tab's
                    // TransferObject.
                    ViewModel.EditarCmd.Execute(emp.CO_SEQ_EMPRESA);
                }
            }
        }
       
        private void w_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Escape is handled; the window is the sender because this handler is attached to
            // a window's KeyDown.
            if (e.Key == System.Windows.Input.Key.Escape)
            {
                (sender as Window).Close();
            }
        }

        private void btnLimpar_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.LimparCamposCmd.Execute(null);
        }
        private void btnEditar_Click(object sender, RoutedEventArgs e)
        {
            // The button's Tag must hold the company code as text within the short range (-32768
            // to 32767); otherwise Int16.Parse throws.
            short codigo = Int16.Parse(((Button)sender).Tag.ToString());
            ViewModel.EditarCmd.Execute(codigo);
        }

        private void btnUnidades_Click(object sender, RoutedEventArgs e)
        {
            short codigo = Int16.Parse(((Button)sender).Tag.ToString());
            // Executing the command fills ViewModel.UnidadesHierarquia before the count is checked
            // on the next line.
            ViewModel.VisualizarUnidadesCmd.Execute(codigo);
            if (ViewModel.UnidadesHierarquia.Count > 0)
            {
                // The chart's root is the first unit that has children; if none has children, the
                // first unit is used.
                _orgChart.Header = ViewModel.UnidadesHierarquia.FirstOrDefault(u => u.UnidadesFilhas != null && u.UnidadesFilhas.Count > 0)
                    ?? ViewModel.UnidadesHierarquia.FirstOrDefault();
                // The chart is shown only when at least one unit came back; an empty list leads to
                // the warning instead.
                chOrg.Show();
            }
            else
            {
                Microsoft.Windows.Controls.MessageBox.Show("Para a unidade selecionada não existe hierarquia cadastrada!", "Empresa", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        private void btnExportar_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            // The dialog suggests the name "Unidades.png" and filters the list to PNG files.
            dlg.FileName = "Unidades";
            dlg.DefaultExt = ".png";
            dlg.Filter = "Image files *.png|*.png";
            dlg.Title = "Save an Image File";
            if (dlg.ShowDialog() == true)
            {
                // The extension check ignores case, so a name such as "Unidades.PNG" is
                // accepted.
                if (!string.Equals(System.IO.Path.GetExtension(dlg.FileName), ".png", StringComparison.OrdinalIgnoreCase))
                {
                    Microsoft.Windows.Controls.MessageBox.Show("Não foi possível salvar a imagem porque a extensão é diferente de .png.", "Imagem",
                        MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                // ImageCapturer.SaveToPng writes _orgChart to the chosen path, and the success
                // message appears only after that call returns.
                ImageCapturer.SaveToPng(_orgChart, dlg.FileName);
                Microsoft.Windows.Controls.MessageBox.Show("Imagem salva com sucesso!", "Imagem", MessageBoxButton.OK,
                    MessageBoxImage.Information);
            }
        }
        #endregion
    }
}
