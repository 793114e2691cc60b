/*
 * Editor of one metadata type, opened from MetadataView by Novo (blank) or Editar (with the
 * type's code, handed to the view model through DefineTab).
 */
using System.ComponentModel.Composition;
using System.Windows.Input;
using WelvoZo.Corporativo.Infrastructure.Base;

namespace WelvoZo.Corporativo.Module.Configuracao.Views.MetadataView
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class CadastroView : CLViewBase<CadastroViewModel>
    {
        public CadastroView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Accepts only digits in the size box.
        /// </summary>
        private void txtTamanho_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            short num;
            if (!short.TryParse(e.Text, out num))
                e.Handled = true;
        }
    }
}
