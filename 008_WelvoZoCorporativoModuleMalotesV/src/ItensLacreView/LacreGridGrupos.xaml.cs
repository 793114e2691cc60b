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
                // The column's IsReadOnly is shared by all rows, so the last row loaded sets it
                // for the whole grid; errors are swallowed so a bad row does not stop loading.
                e.Row.DataGrid.Columns["PcAceito"].IsReadOnly = ((GrupoLacreItem)e.Row.DataItem).IsReadOnly;
            }
            catch
            {
            }
        }
    }
}
