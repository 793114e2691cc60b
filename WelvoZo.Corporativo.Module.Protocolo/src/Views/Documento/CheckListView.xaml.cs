/*
 * Code-behind that connects the checklist screen to its view model: it gives the view model the
 * label-printing command, rebinds the attached-documents grid when Documento or TipoDoc change,
 * and turns clicks into view model calls. Adicionar loads the fields for the row's type and, in
 * direct registration, saves at once; Salvar first checks SalvarCmd's CanExecute, then runs the
 * async save.
 */
using System.Linq;
using System.Windows;
using Microsoft.Practices.Prism.Commands;
using MessageBox = Microsoft.Windows.Controls.MessageBox;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Util;
using WindowState = Microsoft.Windows.Controls.WindowState;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Documento
{
    /// <summary>
    /// Checklist of a main document: the document types of its product that can be attached to
    /// it; "Adicionar" asks for the chosen type's metadata and saves the attachment.
    /// </summary>
    public partial class CheckListView : CLViewBase<CheckListViewModel>
    {
        public CheckListView()
        {
            InitializeComponent();

            // The command and the handler are attached only at run time, not in the designer.
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                ViewModel.ImprimirCmd = new DelegateCommand(ImprimirEtiqueta);
                ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            }
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // DocsSelecionados has no change notification of its own; it is filled by Editar.
            if (e.PropertyName == "Documento" || e.PropertyName == "TipoDoc")
                dgDocsSelecionados.ItemsSource = ViewModel.DocsSelecionados;
        }

        private void ImprimirEtiqueta()
        {
            // Prints one label for the last entry in DocsSelecionados, which is the document the
            // view model adds just before running ImprimirCmd after a save.
            if (chkImprimir.IsChecked == true && ViewModel.DocsSelecionados != null && ViewModel.DocsSelecionados.Count > 0)
                Impressao.ImprimirEtiquetaDocumento(ViewModel.DocsSelecionados.Last(), 1, 1);
        }

        private void btnAdicionar_Click(object sender, RoutedEventArgs e)
        {
            // The Tag holds the product/document type code, and int.Parse throws unless it is an
            // integer.
            object tag = ((FrameworkElement)sender).Tag;
            if (tag == null)
                return;

            // Both options are cleared for the new form, and IsOriginal becomes null, which blocks
            // Salvar until one is chosen. In direct registration the value is copied from the main
            // document instead.
            rdbOriginal.IsChecked = false;
            rdbCopia.IsChecked = false;
            ViewModel.IsOriginal = ViewModel.IsCadastroDireto ? (bool?)ViewModel.Documento.ST_ORIGINAL : null;
            ViewModel.CoProTipoDoc = int.Parse(tag.ToString());
            ViewModel.CarregarMetasCMD.Execute(tag);
            if (ViewModel.IsCadastroDireto)
                ViewModel.SalvarAsyncCmd.Execute(string.Empty);
        }

        private void rdbOriginal_Checked(object sender, RoutedEventArgs e)
        {
            ViewModel.IsOriginal = rdbOriginal.IsChecked == true;
        }

        private void txtPacote_LostFocus(object sender, RoutedEventArgs e)
        {
            // An empty number is not looked up, so clearing the box shows no error.
            if (!string.IsNullOrEmpty(ViewModel.NuPacote))
                ViewModel.CarregarPacoteCMD.Execute(null);
        }

        private void btnSalvar_Click(object sender, RoutedEventArgs e)
        {
            if (!ViewModel.SalvarCmd.CanExecute(null))
            {
                MessageBox.Show("Informe se o documento é original e preencha os metadados corretamente.", "Checklist",
                    MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            ViewModel.SalvarAsyncCmd.Execute(string.Empty);
        }

        private void btnCancelar_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.StateModal = WindowState.Closed;
        }
    }
}
