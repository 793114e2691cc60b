/*
 * Lets the user move metadata items between two C1DataGrids by drag and drop and hands each
 * completed drop to the view model. Two drag-drop managers each handle one direction: rows of
 * dgrMetadatas drag through _ddmMetasVinculados onto dgMetasdadosSelecionados, which runs
 * AddAnexoCmd, and rows of dgMetasdadosSelecionados drag through _ddmMetas onto dgrMetadatas,
 * which runs RemoveMetadataCmd. The constructor registers the grids as drop targets, and the
 * Loaded handler wires the row handlers that register each row as it is presented.
 */
using C1.WPF;
using C1.WPF.DataGrid;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Module.Configuracao.ViewModels.MetadataViewModel;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Input;

namespace WelvoZo.Corporativo.Module.Configuracao.Views.MetadataView
{
    /// <summary>
    /// Interaction logic for GrupoMetaView.xaml
    /// </summary>
    [Export(typeof(GrupoMetaView))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class GrupoMetaView : CLViewBase<GrupoMetaViewModel>
    {
        /// <summary>
        /// Carries drags from dgrMetadatas rows to dgMetasdadosSelecionados; its drops run
        /// AddAnexoCmd.
        /// </summary>
        private C1DragDropManager _ddmMetasVinculados = new C1DragDropManager();
        /// <summary>
        /// Carries drags the other way, from dgMetasdadosSelecionados rows to dgrMetadatas; its
        /// drops run RemoveMetadataCmd.
        /// </summary>
        private C1DragDropManager _ddmMetas = new C1DragDropManager();

        public GrupoMetaView()
        {
            InitializeComponent();
            // In the designer no handlers or drop targets are registered, so the design surface
            // renders without drag wiring.
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                Loaded += GrupoMetaView_Loaded;
                _ddmMetasVinculados.RegisterDropTarget(dgMetasdadosSelecionados, true);
                _ddmMetasVinculados.DragDrop += _ddmMetasVinculados_DragDrop;

                _ddmMetas.RegisterDropTarget(dgrMetadatas, true);
                _ddmMetas.DragDrop += _ddmMetas_DragDrop;
            }
        }

        void GrupoMetaView_Loaded(object sender, RoutedEventArgs e)
        {
            // Removing before adding keeps one subscription per grid when Loaded fires again, so
            // rows are not registered twice.
            dgMetasdadosSelecionados.LoadedRowPresenter -= GridPrincipal_LoadedRowPresenter;
            dgMetasdadosSelecionados.LoadedRowPresenter += GridPrincipal_LoadedRowPresenter;
            dgrMetadatas.LoadedRowPresenter -= GridSecundario_LoadedRowPresenter;
            dgrMetadatas.LoadedRowPresenter += GridSecundario_LoadedRowPresenter;
        }

        private void GridPrincipal_LoadedRowPresenter(object sender, DataGridRowEventArgs e)
        {
            // Selected rows become Move drag sources for _ddmMetas with no modifier key, so
            // dropping one on dgrMetadatas removes it.
            _ddmMetas.RegisterDragSource(e.Row.Presenter, DragDropEffect.Move, ModifierKeys.None);
            _ddmMetas.RegisterDropTarget(e.Row.Presenter, true);
        }

        private void GridSecundario_LoadedRowPresenter(object sender, DataGridRowEventArgs e)
        {
            // Rows of dgrMetadatas become drag sources for _ddmMetasVinculados, so dropping one on
            // the selected grid adds it.
            _ddmMetasVinculados.RegisterDragSource(e.Row.Presenter, DragDropEffect.Move, ModifierKeys.None);
            _ddmMetasVinculados.RegisterDropTarget(e.Row.Presenter, true);
        }

        private void dgrMetadatas_LoadedRowPresenter(object sender, DataGridRowEventArgs e)
        {
            _ddmMetasVinculados.RegisterDragSource(e.Row.Presenter, DragDropEffect.Move, ModifierKeys.None);
            _ddmMetasVinculados.RegisterDropTarget(e.Row.Presenter, true);
        }

        private void dgMetadadosSelecionados_LoadedRowPresenter(object sender, DataGridRowEventArgs e)
        {
            _ddmMetas.RegisterDragSource(e.Row.Presenter, DragDropEffect.Move, ModifierKeys.None);
            _ddmMetas.RegisterDropTarget(e.Row.Presenter, true);
        }

        void _ddmMetas_DragDrop(object source, DragDropEventArgs e)
        {
            // The cast holds because only row presenters are registered as drag sources for this
            // manager.
            var dataGridRow = ((DataGridRowPresenter) e.DragSource).Row;
            var destinationGrid = e.DropTarget as C1DataGrid;
            object[] param = new object[2];
            // Only a drop on the grid itself counts; a drop onto a row presenter, also a
            // registered target, is not a C1DataGrid and nothing runs.
            if (destinationGrid != null)
            {
                var originGrid = ((DataGridRowPresenter) e.DragSource).Row;
                param[0] = null;
                param[1] = dataGridRow.DataItem;
                // The row's bound item goes to the view model command, which performs the removal.
                ViewModel.RemoveMetadataCmd.Execute(param[1]);
            }
        }

        void _ddmMetasVinculados_DragDrop(object source, DragDropEventArgs e)
        {
            var dataGridRow = ((DataGridRowPresenter) e.DragSource).Row;
            var destinationGrid = e.DropTarget as C1DataGrid;
            object[] param = new object[2];
            if (destinationGrid != null)
            {
                var originGrid = ((DataGridRowPresenter) e.DragSource).Row;
                param[0] = null;
                param[1] = dataGridRow.DataItem;
                // Same flow as _ddmMetas_DragDrop, but the dragged item is added through
                // AddAnexoCmd.
                ViewModel.AddAnexoCmd.Execute(param[1]);
            }
        }

        private void btnCadastrar_Click(object sender, RoutedEventArgs e)
        {
            // Saving is left entirely to the view model, with no parameter.
            ViewModel.SalvarCmd.Execute(null);
        }

        /// <summary>
        /// Resets the group name and filter text boxes to empty strings.
        /// </summary>
        private void LimparCampos()
        {
            txtNomeGrupoMeta.Text = string.Empty;
            txtFiltro.Text = string.Empty;
        }
    }
}
