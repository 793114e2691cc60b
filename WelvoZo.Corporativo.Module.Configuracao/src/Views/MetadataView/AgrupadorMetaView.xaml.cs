/*
 * Links data groups to a group type by drag and drop between two grids: dgrMetadatas shows the
 * groups still available and dgMetasdadosSelecionados shows the groups linked to the type chosen
 * in cbGrupo. A row dragged from dgrMetadatas and dropped on the linked grid goes through
 * _ddmMetasVinculados to AddAnexoCmd. The reverse move goes through _ddmMetas to
 * RemoveMetadataCmd. The grids are registered as drop targets in the constructor, and each row is
 * registered as it is loaded, using handlers that Loaded attaches. cbGrupo_SelectionChanged passes
 * the chosen type to the view model, which reloads both lists.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Prism.Commands;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.ServiceClient.ProdutoService;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Enums;
using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Util.Extensions;
using WelvoZo.Corporativo.ServiceClient.AgrupadorService;
using Microsoft.Windows.Controls;
using C1.WPF;
using C1.WPF.DataGrid;

namespace WelvoZo.Corporativo.Module.Configuracao.Views.MetadataView
{
    /// <summary>
    /// Interaction logic for AgrupadorMetaView.xaml
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class AgrupadorMetaView : CLViewBase<AgrupadorMetaViewModel>
    {
        public AgrupadorMetaView()
            : base()
        {
            InitializeComponent();
            // The designer has no view model or service data, so drag registration and the Loaded
            // handler are set up only at run time.
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
              

                this.Loaded += new RoutedEventHandler(AgrupadorMetaView_Loaded);

                // Each manager is given one grid as its drop target, which is how a drop's
                // direction is told apart: a drop on the linked grid adds and a drop on the
                // available grid removes.
                _ddmMetasVinculados.RegisterDropTarget(dgMetasdadosSelecionados, true);
                _ddmMetasVinculados.DragDrop += _ddmMetasVinculados_DragDrop;
                _ddmMetas.RegisterDropTarget(dgrMetadatas, true);
                _ddmMetas.DragDrop += _ddmMetas_DragDrop;
            }
        }

        #region Eventos

        void AgrupadorMetaView_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the view is re-added to the visual tree; removing the
            // handler first keeps a single subscription per grid, so rows are not registered
            // twice.
            dgMetasdadosSelecionados.LoadedRowPresenter -= GridPrincipal_LoadedRowPresenter;
            dgMetasdadosSelecionados.LoadedRowPresenter += GridPrincipal_LoadedRowPresenter;
            dgrMetadatas.LoadedRowPresenter -= GridSecundario_LoadedRowPresenter;
            dgrMetadatas.LoadedRowPresenter += GridSecundario_LoadedRowPresenter;

            // Pacote is preselected only when nothing is chosen yet; Salvar also returns to
            // Pacote.
            if (cbGrupo.SelectedItem == null)
            {
                cbGrupo.SelectedItem = ViewModel.ListaAgrupador.FirstOrDefault(n => n.CO_SEQ_TIPO_GRUPO == (byte)TipoGrupo.PACOTE);
            }
        }

        /// <summary>
        /// Rows of the linked grid become drag sources of _ddmMetas, whose grid target is
        /// dgrMetadatas, so dragging a linked row back ends in RemoveMetadataCmd.
        /// </summary>
        private void GridPrincipal_LoadedRowPresenter(object sender, C1.WPF.DataGrid.DataGridRowEventArgs e)
        {
           
            _ddmMetas.RegisterDragSource(e.Row.Presenter, C1.WPF.DragDropEffect.Move, ModifierKeys.None);
            _ddmMetas.RegisterDropTarget(e.Row.Presenter, true);
        }

        /// <summary>
        /// Rows of the available grid become drag sources of _ddmMetasVinculados, so dropping one
        /// on the linked grid ends in AddAnexoCmd.
        /// </summary>
        private void GridSecundario_LoadedRowPresenter(object sender, C1.WPF.DataGrid.DataGridRowEventArgs e)
        {
            _ddmMetasVinculados.RegisterDragSource(e.Row.Presenter, C1.WPF.DragDropEffect.Move, ModifierKeys.None);
            _ddmMetasVinculados.RegisterDropTarget(e.Row.Presenter, true);
        }

        /// <summary>
        /// Registers dgrMetadatas rows in the same way as GridSecundario_LoadedRowPresenter.
        /// </summary>
        private void dgrMetadatas_LoadedRowPresenter(object sender, C1.WPF.DataGrid.DataGridRowEventArgs e)
        {
            _ddmMetasVinculados.RegisterDragSource(e.Row.Presenter, C1.WPF.DragDropEffect.Move, ModifierKeys.None);
            _ddmMetasVinculados.RegisterDropTarget(e.Row.Presenter, true);
        }

        /// <summary>
        /// Registers linked-grid rows in the same way as GridPrincipal_LoadedRowPresenter.
        /// </summary>
        private void dgMetadadosSelecionados_LoadedRowPresenter(object sender, C1.WPF.DataGrid.DataGridRowEventArgs e)
        {
            _ddmMetas.RegisterDragSource(e.Row.Presenter, C1.WPF.DragDropEffect.Move, ModifierKeys.None);
            _ddmMetas.RegisterDropTarget(e.Row.Presenter, true);
        }

        /// <summary>
        /// The dragged row's DataItem, a link row from the linked grid, goes to RemoveMetadataCmd.
        /// A drop whose target is a row presenter rather than the grid gives a null target and does
        /// nothing.
        /// </summary>
        private void _ddmMetas_DragDrop(object source, DragDropEventArgs e)
        {
            var dataRow = ((DataGridRowPresenter)e.DragSource).Row;
            var target = (e.DropTarget as C1DataGrid);
            object[] argParam = new object[2];
            if (target != null)
            {
                var dataGrid = ((DataGridRowPresenter)e.DragSource).Row;
                argParam[0] = null;
                argParam[1] = dataRow.DataItem;
                ViewModel.RemoveMetadataCmd.Execute(argParam[1]);

            }
        }

        /// <summary>
        /// The dragged data group goes to AddAnexoCmd, which ignores groups that are already
        /// linked.
        /// </summary>
        private void _ddmMetasVinculados_DragDrop(object source, DragDropEventArgs e)
        {
            var dataRow = ((DataGridRowPresenter)e.DragSource).Row;
            var target = (e.DropTarget as C1DataGrid);
            object[] argParam = new object[2];
            if (target != null)
            {
                var dataGrid = ((DataGridRowPresenter)e.DragSource).Row;
                argParam[0] = null;
                argParam[1] = dataRow.DataItem;
                ViewModel.AddAnexoCmd.Execute(argParam[1]);
            }
        }

        /// <summary>
        /// The filter box is cleared even when Salvar only shows its warning and returns, because
        /// Execute reports no outcome.
        /// </summary>
        private void btnCadastrar_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.SalvarCmd.Execute(null);
            LimparCampos();
        }

        private void LimparCampos()
        {
            txtFiltro.Text = string.Empty;
        }
        #endregion

        #region Drag
        private C1DragDropManager _ddmMetasVinculados = new C1DragDropManager();
        private C1DragDropManager _ddmMetas = new C1DragDropManager();
        #endregion

        /// <summary>
        /// Setting AgrupadorSelecionado reloads both lists from the service, so switching types
        /// discards any unsaved adds and removals.
        /// </summary>
        private void cbGrupo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The selected value is the type's byte code; a cleared selection keeps the type.
            if (cbGrupo.SelectedValue != null)
                ViewModel.AgrupadorSelecionado = (byte)cbGrupo.SelectedValue;
        }
    }
}
