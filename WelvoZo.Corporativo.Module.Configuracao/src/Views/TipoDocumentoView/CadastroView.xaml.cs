/*
 * Hosts the document type form in the region TipoDocumentoCadastroRegion, one new instance per
 * import. Its fields and buttons work through bindings and commands on CadastroViewModel.
 */
namespace WelvoZo.Corporativo.Module.Configuracao.Views.TipoDocumentoView
{
    using System.ComponentModel.Composition;
    using Infrastructure;

    [ViewExport(RegionName = "TipoDocumentoCadastroRegion")]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class CadastroView
    {
        public CadastroView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Cancels each typed chunk that does not parse as a short: '7' passes, while 'a' or a lone
        /// '-' is blocked.
        /// </summary>
        private void txtTamanho_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            short num;

            if (!short.TryParse(e.Text, out num))
                e.Handled = true;
        }

        private void btnCadastrar_Click(object sender, System.Windows.RoutedEventArgs e)
        {

        }

    }
}
