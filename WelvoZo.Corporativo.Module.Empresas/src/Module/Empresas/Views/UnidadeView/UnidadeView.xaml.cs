/*
 * Code-behind for a WPF form that edits a company unit (TB_UNIDADE) on top of UnidadeViewModel,
 * passing most user actions to view model commands. The constructor fills the carrier combo and
 * wires the clear-address command. The unit-type and company selection handlers show or hide
 * fields and load data through the view model. Saving runs ValidaCampos first; for type codes 7, 8
 * and 16 it also runs ValidarCamposAgencia and copies the unit into a TB_UNIDADE_AGENCIA before
 * SalvarCmd executes. DefineTab, cboEmpresa_SelectionChanged and LimparEndereco each set the
 * address control to the same object as ViewModel.Unidade.TB_ENDERECO.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WelvoZo.Corporativo.Controls.Views;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Util;
using WelvoZo.Corporativo.Infrastructure.Validators;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.ServiceClient.EmpresaService;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Windows.Controls;
using System.Windows.Input;

namespace WelvoZo.Corporativo.Module.Empresas.Views.UnidadeView
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class UnidadeView : CLViewBase<UnidadeViewModel>
    {
        public UnidadeView()
        {
            InitializeComponent();
            // The carrier list puts a fixed entry with key 0 ahead of every unit the empresa
            // service returns for a MATRIZ filter with no paging. The view is NonShared, so each
            // new instance calls the service again.
            cmbTransportadora.ItemsSource = new List<TB_UNIDADE>() { new TB_UNIDADE { DS_NOME_UNIDADE = "Rotas Internas", CO_SEQ_UNIDADE = 0 } }.Concat(ServiceLocator.Current.GetInstance<IEmpresaService>().FilterUnitNotPaged(new POCO.Pesquisa.Unidade {TipoUnidade = POCO.Enums.TipoUnidade.MATRIZ}, null));

            LimparEnderecoCmd = new DelegateCommand(LimparEndereco);
            // Hands the view model a command that resets this view's address control through
            // LimparEndereco.
            ViewModel.LimparEndereco = LimparEnderecoCmd;
            if (ViewModel != null)
            {
                enderecoControl1.Endereco = ViewModel.Endereco;
            }
        }

        public override void DefineTab(object parameter)
        {
            // The base class handles the tab parameter first. The address control then gets the
            // unit's own address object, so the control and the unit hold the same instance.
            base.DefineTab(parameter);

            this.enderecoControl1.Endereco = ViewModel.Unidade.TB_ENDERECO;
        }

        private void menuItem_Click(object sender, RoutedEventArgs e)
        {
            // The clicked button's Tag carries the phone number, which is passed as the parameter
            // of DeletarTelefoneCmd.
            var numeroTelefone = ((Button)sender).Tag.ToString();
            if (numeroTelefone != null)
                this.ViewModel.DeletarTelefoneCmd.Execute(numeroTelefone);
        }

        /// <summary>
        /// Built in the constructor around LimparEndereco and shared with the view model.
        /// </summary>
        private ICommand LimparEnderecoCmd { get; set; }

        private void btnAddTelefoneU_Click(object sender, RoutedEventArgs e)
        {
            // A phone is added only when a phone type is chosen; otherwise a warning is shown and
            // nothing changes.
            if (this.cbTelefoneU.SelectedItem != null)
            {
                var telefone = new TB_TELEFONES();
                // The number goes through LimparCampos.Limpar before it is stored. The type is the
                // chosen item's Tag upper-cased, so a Tag of "res" is stored as "RES".
                telefone.NU_TELEFONE = LimparCampos.Limpar(((TextBox)txtTelefoneU).Text);
                telefone.ST_TIPO = ((ComboBoxItem)this.cbTelefoneU.SelectedItem).Tag.ToString().ToUpper();
                this.ViewModel.AdicionarTelefoneCmd.Execute(telefone);
                ((TextBox)txtTelefoneU).Text = string.Empty;
                // The text and the type selection are both cleared, so the next phone needs a new
                // type choice or the warning appears.
                cbTelefoneU.SelectedIndex = -1;
            }
            else
            {
                Microsoft.Windows.Controls.MessageBox.Show("Selecione o tipo de telefone!", "Adicionar Telefone", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        /// <summary>
        /// Creates a new TDerived and copies each public property of TBase onto the TDerived
        /// property with the same name, where that property has a setter. Reference-typed values
        /// end up shared between both objects. Properties that exist only on TDerived keep their
        /// defaults, which is why the save sets the agency fields afterwards.
        /// </summary>
        public static TDerived ToDerived<TBase, TDerived>(TBase tBase)
         where TDerived : TBase, new()
        {
            var derived = new TDerived();
            foreach (var p in typeof(TBase).GetProperties())
            {
                var derivedProp = typeof(TDerived).GetProperty(p.Name);
                if (derivedProp.CanWrite)
                {
                    derivedProp.SetValue(derived, p.GetValue(tBase, null), null);
                }
            }

            return derived;
        }

        private void cboTipoUnidade_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The unit selector starts out hidden and is shown again only by the branches below. A
            // null selection leaves it hidden and does not touch the agency fields.
            this.lblUnidade.Visibility = Visibility.Hidden;
            this.cboUnidade.Visibility = Visibility.Hidden;
            var tipoUnidade = (TB_TIPO_UNIDADE)this.cboTipoUnidade.SelectedItem;
            if (tipoUnidade != null)
            {
                // The view model saves the unit with this type.
                this.ViewModel.TipoUnidade = tipoUnidade;
                // Type codes 7, 8 and 16 show the agency fields together with the unit selector.
                // Tab order puts the agency type at 8 and the agency number at 9.
                if (tipoUnidade.CO_SEQ_TIPOUNIDADE == 8 || tipoUnidade.CO_SEQ_TIPOUNIDADE == 7 || tipoUnidade.CO_SEQ_TIPOUNIDADE == 16)
                {
                    this.lblNuAgencia.Visibility = Visibility.Visible;
                    this.txtNumeroAgencia.Visibility = Visibility.Visible;
                    this.lblTipoAgencia.Visibility = Visibility.Visible;
                    this.cbTipoAgencia.Visibility = Visibility.Visible;
                    this.lblUnidade.Visibility = Visibility.Visible;
                    this.cboUnidade.Visibility = Visibility.Visible;
                    this.cbTipoAgencia.TabIndex = 8;
                    this.txtNumeroAgencia.TabIndex = 9;
                }
                else
                {
                    this.lblNuAgencia.Visibility = Visibility.Hidden;
                    this.lblTipoAgencia.Visibility = Visibility.Hidden;
                    this.cbTipoAgencia.Visibility = Visibility.Hidden;
                    this.txtNumeroAgencia.Visibility = Visibility.Hidden;
                    // Any other type hides the agency fields. Every code except 1 shows the unit
                    // selector at tab 12 with the address at 13. For example, code 5 shows the
                    // selector, while code 1 keeps it hidden.
                    if (tipoUnidade.CO_SEQ_TIPOUNIDADE != 1)
                    {
                        this.lblUnidade.Visibility = Visibility.Visible;
                        this.cboUnidade.Visibility = Visibility.Visible;
                        this.cboUnidade.TabIndex = 12;
                        this.cbTipoAgencia.TabIndex = 0;
                        this.txtNumeroAgencia.TabIndex = 0;
                        ((Control)this.enderecoControl1).TabIndex = 13;
                    }
                }
                // Code 0 passes the check for 1 above and shows the selector, so it has to be
                // hidden again here.
                if (tipoUnidade.CO_SEQ_TIPOUNIDADE == 0)
                {
                    this.lblUnidade.Visibility = Visibility.Hidden;
                    this.cboUnidade.Visibility = Visibility.Hidden;
                }

            }
        }

        private void cboEmpresa_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var empresa = (TB_EMPRESA)this.cboEmpresa.SelectedItem;
            if (empresa == null)
                return;
            // The chosen company's units are loaded first, whatever the state of the unit being
            // edited.
            this.ViewModel.CarregarUnidadeCmd.Execute(empresa.CO_SEQ_EMPRESA);
            // A saved unit keeps its data but takes the chosen company, which the save compares
            // with the unit's own to confirm a move.
            if (this.ViewModel.Unidade.CO_SEQ_UNIDADE > 0)
                this.ViewModel.Empresa = empresa;
            // Company data is loaded only for a new unit (key 0) and a company whose key is not 0.
            // The address control is then set to the unit's address as it stands after
            // CarregarEmpresaCmd.
            if (empresa.CO_SEQ_EMPRESA != 0 && this.ViewModel.Unidade.CO_SEQ_UNIDADE == 0)
            {
                this.ViewModel.CarregarEmpresaCmd.Execute(empresa.CO_SEQ_EMPRESA);
                this.enderecoControl1.Endereco = ViewModel.Unidade.TB_ENDERECO;
            }
        }

        private void btnLimpar_Click(object sender, RoutedEventArgs e)
        {
            // Clearing goes through the view model's Limpar; the form controls are not reset here.
            this.ViewModel.Limpar();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(this.ValidaCampos()))
            {
                // The control's address is copied to the view model before either branch, so the
                // phone-versus-address check below reads the current value.
                this.ViewModel.Endereco = this.enderecoControl1.Endereco;
                var tipoUnidade = (TB_TIPO_UNIDADE)this.cboTipoUnidade.SelectedItem;
                // The same type codes as in cboTipoUnidade_SelectionChanged choose the agency save
                // path. If ValidarCamposAgencia fails, the method ends after that method's own
                // warning.
                if (tipoUnidade.CO_SEQ_TIPOUNIDADE == 8 || tipoUnidade.CO_SEQ_TIPOUNIDADE == 7 || tipoUnidade.CO_SEQ_TIPOUNIDADE == 16)
                {
                    if (this.ValidarCamposAgencia())
                    {
                        var unidadeAgencia = new TB_UNIDADE_AGENCIA();
                        // The unit's properties are copied into an agency record. The form's
                        // agency number and agency type Tag are then set on it, and
                        // CO_UNIDADE_FILIAL is cleared.
                        unidadeAgencia = ToDerived<TB_UNIDADE, TB_UNIDADE_AGENCIA>(this.ViewModel.Unidade);
                        unidadeAgencia.NU_AGENCIA = this.txtNumeroAgencia.Text;
                        unidadeAgencia.ST_TIPO_AGENCIA = ((ComboBoxItem)this.cbTipoAgencia.SelectedItem).Tag.ToString();
                        unidadeAgencia.CO_UNIDADE_FILIAL = null;
                        this.ViewModel.UnidadeAgencia = unidadeAgencia;
                        // Phones without an address block the save on both paths.
                        if (this.ViewModel.Endereco == null && this.ViewModel.Telefones.Count() > 0)
                        {
                            Microsoft.Windows.Controls.MessageBox.Show("Para um informar um telefone é necessário preencher o endereço!", "Endereço", MessageBoxButton.OK, MessageBoxImage.Error);
                            return;
                        }
                        this.ViewModel.SalvarCmd.Execute(null);
                    }
                }
                else
                {
                    if (this.ViewModel.Endereco == null && this.ViewModel.Telefones.Count() > 0)
                    {
                        Microsoft.Windows.Controls.MessageBox.Show("Para um informar um telefone é necessário preencher o endereço!", "Endereço", MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                    this.ViewModel.SalvarCmd.Execute(null);
                }
            }
        }

        private string ValidaCampos()
        {
            // Collects every failed check as one line, shows them all in a single error box and
            // returns the text. An empty string means every check passed. For example, a missing
            // name plus a bad e-mail returns "Informe o Nome da Unidade\nInforme um E-mail
            // válido\n".
            string resultado = string.Empty;
            // Index 0 of the company combo counts as no company chosen.
            if (this.cboEmpresa.SelectedIndex == 0)
            {
                resultado = "Informe a Empresa\n";
            }
            if (string.IsNullOrEmpty(ViewModel.Unidade.DS_NOME_UNIDADE))
            {
                resultado += "Informe o Nome da Unidade\n";
            }
            if (string.IsNullOrEmpty(ViewModel.Unidade.DS_NOME_REGISTRO))
            {
                resultado += "Informe o Nome da Registro\n";
            }
            if (this.cboTipoUnidade.SelectedItem == null)
            {
                resultado += "Informe o Tipo de Unidade\n";
            }
            // The carrier is required only while its combo is visible, which
            // UtilizaEnvelope_Checked controls.
            if (this.cmbTransportadora.Visibility == System.Windows.Visibility.Visible && this.cmbTransportadora.SelectedValue == null)
            {
                resultado += "Informe a Unidade Transportadora Central\n";
            }

            // The CNPJ is validated only when its text contains at least one digit, so a field
            // with no digits counts as empty and passes.
            if (((TextBox)this.txtCNPJ).Text.Any(char.IsDigit) && !ValidationUtils.ValidaCNPJ(((TextBox)this.txtCNPJ).Text))
            {
                resultado += "Informe um CNPJ válido\n";
            }

            if (!string.IsNullOrEmpty(txtEmailU.Text) && !ValidationUtils.ValidaEmail(txtEmailU.Text))
            {
                resultado += "Informe um E-mail válido\n";
            }

            // CEP and street are required only for an active unit.
            if (ViewModel.Unidade.ST_ATIVA)
            {
                if (string.IsNullOrEmpty(enderecoControl1.Endereco.DS_CEP.Limpar()))
                {
                    resultado += "Informe o Cep\n";
                }
                if (string.IsNullOrEmpty(enderecoControl1.Endereco.DS_ENDERECO))
                {
                    resultado += "Informe o Endereço\n";
                }
            }

            if (!string.IsNullOrEmpty(resultado))
            {
                Microsoft.Windows.Controls.MessageBox.Show(resultado, "Unidade", MessageBoxButton.OK, MessageBoxImage.Error);
            }

            return resultado;
        }

        private bool ValidarCamposAgencia()
        {
            // Stops at the first failure with its own warning. It needs both an agency number and
            // a chosen type item that has a Tag.
            if (string.IsNullOrEmpty(this.txtNumeroAgencia.Text))
            {
                Microsoft.Windows.Controls.MessageBox.Show("Informe o número da agência!", "Unidade", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            if (this.cbTipoAgencia.SelectedItem == null ||
                ((ComboBoxItem)this.cbTipoAgencia.SelectedItem).Tag == null)
            {
                Microsoft.Windows.Controls.MessageBox.Show("Selecione o tipo da agência!", "Unidade", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            return true;
        }

        private void txtNumeroAgencia_LostFocus(object sender, RoutedEventArgs e)
        {
            // The lookup runs for a new unit, or for a saved unit whose agency number was edited.
            // A saved unit that is not yet a TB_UNIDADE_AGENCIA has no agency number, so it is looked up too.
            if (this.ViewModel.Unidade.CO_SEQ_UNIDADE == 0 ||
                (this.ViewModel.Unidade.CO_SEQ_UNIDADE > 0 && (!(this.ViewModel.Unidade is TB_UNIDADE_AGENCIA) || ((TB_UNIDADE_AGENCIA)this.ViewModel.Unidade).NU_AGENCIA != this.txtNumeroAgencia.Text)))
            {
                // The lookup runs only under the conditions above. When PesquisarAgencia returns
                // true, the typed number is cleared.
                if (ViewModel.PesquisarAgencia(this.txtNumeroAgencia.Text))
                {
                    this.txtNumeroAgencia.Text = string.Empty;
                }
            }
        }

        private void LimparEndereco()
        {
            // A new address with an empty city and an empty phone list goes to both the control
            // and the unit, so both keep sharing one object.
            this.enderecoControl1.Endereco = new TB_ENDERECO();
            this.enderecoControl1.Endereco.TA_CIDADE = new TA_CIDADE();
            this.enderecoControl1.Endereco.RL_EMPRESA_FONES = new List<RL_EMPRESA_FONES>();
            this.enderecoControl1.Endereco.DS_CEP = string.Empty;
            this.enderecoControl1.Endereco.RL_EMPRESA_FONES = new List<RL_EMPRESA_FONES>();
            ViewModel.Unidade.TB_ENDERECO = this.enderecoControl1.Endereco;
        }

        private void UtilizaEnvelope_Checked(object sender, RoutedEventArgs e)
        {
            // The carrier label and combo are shown while the envelope option is checked.
            lblTransportadora.Visibility = Visibility.Visible;
            cmbTransportadora.Visibility = Visibility.Visible;
        }

        private void UtilizaEnvelope_Unchecked(object sender, RoutedEventArgs e)
        {
            lblTransportadora.Visibility = Visibility.Hidden;
            cmbTransportadora.Visibility = Visibility.Hidden;
            // Unchecking also clears the unit's carrier key and the combo selection, so the unit
            // keeps no carrier that is no longer shown and ValidaCampos stops requiring one.
            ViewModel.Unidade.CO_UNIDADE_TRANSPORTADORA_CENTRAL = null;
            cmbTransportadora.SelectedValue = null;
        }
    }
}
