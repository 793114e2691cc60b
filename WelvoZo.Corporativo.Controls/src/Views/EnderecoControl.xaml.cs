/*
 * Hosts an address editor whose data lives in its view model: the Endereco property reads and
 * writes the view model's Current address, and the control's events drive the view model's
 * commands. Picking a state runs UfCommand with that state's DS_UF, which reloads the city list.
 * Picking a city copies its code onto the address. Leaving the CEP box can trigger FindCepCommand
 * to fill the address from the CEP. CustomTabIndex numbers the six input fields in a fixed order
 * starting from the given value.
 */
#region Usings

using System.ComponentModel;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Windows;
using System.Windows.Controls;
using WelvoZo.Corporativo.ServiceClient.EmpresaService;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.Controls.ViewModels;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Corporativo.Infrastructure.Util;

#endregion

namespace WelvoZo.Corporativo.Controls.Views
{
    [ViewExport(RegionName = "EnderecoRegion")]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class EnderecoControl : CLViewBase<EnderecoControlViewModel>
    {
        private bool _isEmpresa = false;
        private int _tabIndex = 0;

		[Bindable(true)]
        [Category("WelvoZo.Corporativo.Control.EnderecoControl")]
        [DefaultValue(false)]
        [Localizable(true)]
        public bool IsEmpresa
        {
            get
            {
                return _isEmpresa;
            }
            set
            {
                _isEmpresa = value;
            }
        }

        /// <summary>
        /// Adiciona Indice do campo Tabulacao
        /// </summary>
		[Bindable(true)]
        [Category("WelvoZo.Corporativo.Control.EnderecoControl")]
        [DefaultValue(0)]
        [Localizable(true)]
        public int CustomTabIndex
        {
            get { return this._tabIndex; }
            set
            {
                _tabIndex = value;
                // Applies the new base at once, so it relies on the constructor's
                // InitializeComponent having created the named fields.
                CarregarTabIndex();
            }
        }

        /// <summary>
        /// Carrega Tabulacao
        /// </summary>
        private void CarregarTabIndex()
        {
            // For example, CustomTabIndex 10 gives CEP 10, street 11, complement 12, district 13,
            // UF 14 and city 15, so the next control in the host should start at base + 6.
            this.txtCEP.TabIndex = _tabIndex;
            this.txtEndereco.TabIndex = _tabIndex + 1;
            this.txtComplemento.TabIndex = _tabIndex + 2;
            this.txtBairro.TabIndex = _tabIndex + 3;
            this.cbUF.TabIndex = _tabIndex + 4;
            this.cbCidade.TabIndex = _tabIndex + 5;
        }

        public TB_ENDERECO Endereco
        {
            // Setting this goes through the view model's Current setter, which turns a null DS_CEP
            // into an empty string.
            get { return ViewModel.Current; }
            set { ViewModel.Current = value; }
        }

        public EnderecoControl()
        {
            InitializeComponent();
        }

        private void cbUF_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared selection gives null and is ignored, so the city list keeps the previous
            // state's cities.
            if (cbUF.SelectedItem != null)
            {
                TA_UFS uf = (TA_UFS)cbUF.SelectedItem;
                // Passes the state's DS_UF text, which the view model uses to fetch that state's
                // cities sorted by name.
                ViewModel.UfCommand.Execute(uf.DS_UF);

            }
        }

        private void cbCidade_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A city picked by hand sets the address's city code too, as a found CEP does.
            TA_CIDADE cidade = cbCidade.SelectedItem as TA_CIDADE;
            // Current is null until an address is assigned, and the selection is null while the
            // list is being replaced.
            if (cidade != null && ViewModel.Current != null)
                ViewModel.Current.CO_CIDADE = cidade.CO_SEQ_CIDADE;
        }

        private void txtCEP_FocusableChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }

        private void txtCEP_DragLeave(object sender, DragEventArgs e)
        {
        }

        private void txtCEP_LostFocus(object sender, RoutedEventArgs e)
        {
            if (ViewModel.Current != null)
            {
                // The lookup runs only when the address has no CEP yet or the box still shows the
                // bare mask. The view model then skips the work if the cleaned text equals the
                // stored DS_CEP.
                if (ViewModel.Current["DS_CEP"].ToString() == string.Empty || txtCEP.Text == "_____-___")
                {
                    // Passes the box text through LimparCampos.Limpar, and the result is what is
                    // compared with and stored as DS_CEP.
                    string cep = LimparCampos.Limpar(txtCEP.Text);
                    ViewModel.FindCepCommand.Execute(cep);
                }
            }
        }
    }
}
