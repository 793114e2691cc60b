using System.ComponentModel.Composition;
using System.Windows.Controls;
using WelvoZo.Corporativo.Infrastructure;

namespace WelvoZo.Corporativo.Module.Malotes.Views.ItensLacreView
{
    /// <summary>
    /// Interação lógica para LacreGridGrupos.xam
    /// </summary>
    [ViewExport(RegionName = "LacreGridGrupos")]
    public partial class LacreGridGrupos
    {
        public LacreGridGrupos()
        {
            InitializeComponent();
        }

        private void DgrDocs_OnLoadingRow(object sender, C1.WPF.DataGrid.DataGridRowEventArgs e)
        {
            try
            {
                // The column's IsReadOnly is shared by all rows, so the read-only state of each row
                // is applied when editing begins; errors are swallowed so a bad row does not stop loading.
                var grid = e.Row.DataGrid;
                grid.BeginningEdit -= DgrDocs_OnBeginningEdit;
                grid.BeginningEdit += DgrDocs_OnBeginningEdit;
            }
            catch
            {
            }
        }

        private void DgrDocs_OnBeginningEdit(object sender, C1.WPF.DataGrid.DataGridBeginningEditEventArgs e)
        {
            var item = e.Row.DataItem as GrupoLacreItem;
            if (item != null && item.IsReadOnly && e.Column == e.Row.DataGrid.Columns["PcAceito"])
            {
                e.Cancel = true;
            }
        }
    }
}
