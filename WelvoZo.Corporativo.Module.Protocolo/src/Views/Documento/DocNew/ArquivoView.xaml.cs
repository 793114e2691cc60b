/*
 * Double-clicking a row of the file grid runs the open command, which acts on the currently
 * selected file.
 */
using System.Windows.Input;
using WelvoZo.Corporativo.Module.Protocolo.Base;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Documento.DocNew
{
    public partial class ArquivoView : DocNewViewBase<ArquivoViewModel>
    {
        public ArquivoView()
        {
            InitializeComponent();
        }

        private void dgArquivos_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ViewModel.AbrirArquivoCmd.Execute(null);
        }
    }
}
