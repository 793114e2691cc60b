/*
 * Edits a company and its address and phones by working with the view model's Current company and
 * the embedded address control. enderecoControl1.Endereco and ViewModel.Current.TB_ENDERECO are
 * meant to hold the same address object, so edits in the control land on the company. Because of
 * that, the constructor, DefineTab, LimparEndereco and btnSalvar_Click each reattach one to the
 * other. Saving runs ValidaCampos first, then SalvarEmpresaCmd. Adding a phone checks the chosen
 * type and the number before calling AdicionarTelefoneCmd.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Controls;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Util;
using WelvoZo.Corporativo.POCO;
using Microsoft.Practices.Prism.Commands;
using System.Windows.Input;
using System.Windows;
using Microsoft.Windows.Controls;
using WelvoZo.Corporativo.Infrastructure.Validators;

namespace WelvoZo.Corporativo.Module.Empresas.Views.EmpresaView
{
    /// <summary>
    /// Interação lógica para Empresa/EmpresaView.xaml
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class EmpresaView : CLViewBase<EmpresaViewModel>
    {

        #region Atributos

        ContextMenu _contextMenu = new ContextMenu();

        #endregion

        #region Propriedades

        /// <summary>
        /// Wraps LimparEndereco so the view model can trigger this view-side reset through its own
        /// LimparEndereco property.
        /// </summary>
        private ICommand LimparEnderecoCmd { get; set; }

        #endregion

        #region Construtores

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public EmpresaView()
        {   
            InitializeComponent();            

            // Depends on the base class having created ViewModel and its Current by the time
            // InitializeComponent returns.
            enderecoControl1.Endereco = base.ViewModel.Current.TB_ENDERECO;

            LimparEnderecoCmd = new DelegateCommand(LimparEndereco);

            base.ViewModel.LimparEndereco = LimparEnderecoCmd;
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Rebinds after the base handles the parameter, which may have replaced Current. When the
        /// new address is null, the control keeps showing its previous address object.
        /// </summary>
        public override void DefineTab(object parameter)
        {
            base.DefineTab(parameter);
            if (this.ViewModel.Current.TB_ENDERECO != null)
            {
                enderecoControl1.Endereco = this.ViewModel.Current.TB_ENDERECO;
            }
        }

        private void menuItem_Click(object sender, RoutedEventArgs e)
        {
            // Tag holds the row's phone number, which DeletarCmd matches; a null Tag throws before
            // the null check.
            var numeroTelefone = ((System.Windows.Controls.Button)sender).Tag.ToString();
            if (numeroTelefone != null)
            {
                base.ViewModel.DeletarCmd.Execute(numeroTelefone);
            }
        }
        /// <summary>
        /// Blocks every text input that does not parse as an integer. For example, "7" passes,
        /// while "a" or "-" is marked handled and never reaches the box.
        /// </summary>
        private void somenteNumeros(object sender, TextCompositionEventArgs e)
        {
            int val;

            if (!int.TryParse(e.Text, out val))
                e.Handled = true;
        }
        private void SalvarEmpresa_Click(object sender, RoutedEventArgs e)
        {
        }
        private void btnAddTelefoneU_Click(object sender, RoutedEventArgs e)
        {


            // A phone type must be chosen first, and the return stops AdicionarTelefoneCmd from
            // running without one.
            if (cbTelefone.SelectedItem == null)
            {
                System.Windows.MessageBox.Show("Escolha o tipo de telefone para realizar a inclusão!", "Sistema Produção", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // The number is rejected when the result of LimparCampos.Limpar is empty, shorter than
            // 10 characters, or exactly "0000000000". A 9-character result fails the length test;
            // only a result of 10 or more characters that is not all zeros reaches the command.
            if (string.IsNullOrWhiteSpace(LimparCampos.Limpar(txtTelefone.Text)) || string.IsNullOrEmpty(LimparCampos.Limpar(txtTelefone.Text)))
            {
                System.Windows.MessageBox.Show("Número de telefone inválido!", "Sistema Produção", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            else if (LimparCampos.Limpar(txtTelefone.Text).Length < 10 || LimparCampos.Limpar(txtTelefone.Text).Equals("0000000000"))
            {
                System.Windows.MessageBox.Show("Número de telefone inválido!", "Sistema Produção", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            else
            {
                // No parameter is passed, so the number and type to add are not taken from this
                // handler.
                base.ViewModel.AdicionarTelefoneCmd.Execute(null);
            }

          

        }

        /// <summary>
        /// Builds an address whose city and phone list are non-null, so the control's bindings have
        /// objects to write into. It then replaces the phones and Current.
        /// </summary>
        private void LimparEndereco()
        {
            this.enderecoControl1.Endereco = new TB_ENDERECO();
            this.enderecoControl1.Endereco.TA_CIDADE = new TA_CIDADE();
            this.enderecoControl1.Endereco.RL_EMPRESA_FONES = new List<RL_EMPRESA_FONES>();
            this.enderecoControl1.Endereco.DS_CEP = string.Empty;

            base.ViewModel.Rl_Empresa_Fones = new List<RL_EMPRESA_FONES>();

            // The new company has no address of its own, so the next line attaches the freshly
            // built one to keep the control and Current on the same instance.
            base.ViewModel.Current = new TB_EMPRESA()
            {
                DS_NOME_EMPRESA = string.Empty,
                DS_NOME_FANTASIA = string.Empty,
                DS_WEB_SITE = string.Empty,
                NU_CNPJ = string.Empty
            };

            //... adiciona o endereço atualizado para o contexto do viewmodel do viewModel
            base.ViewModel.Current.TB_ENDERECO = enderecoControl1.Endereco;
        }

        /// <summary>
        /// The control's address is copied into Current before saving, so the command persists what
        /// the user typed. Afterward the control is rebound to whatever address object the save
        /// left on Current.
        /// </summary>
        private void btnSalvar_Click(object sender, RoutedEventArgs e)
        {
            if (ValidaCampos())
            {
                //... adiciona o endereço atualizado para o contexto do viewmodel do viewModel
                base.ViewModel.Current.TB_ENDERECO = enderecoControl1.Endereco;
                base.ViewModel.SalvarEmpresaCmd.Execute(null);

                enderecoControl1.Endereco = base.ViewModel.Current.TB_ENDERECO;
            }
        }

        /// <summary>
        /// Collects every failed check into one message so the user sees all problems at once. It
        /// returns true only when nothing was collected. Address fields are read both from the
        /// control's view model and from its Endereco.
        /// </summary>
        private bool ValidaCampos()
        {
            string msgerro = string.Empty;

            if (string.IsNullOrEmpty(base.ViewModel.Current.DS_NOME_EMPRESA))
                msgerro = "Informe o nome da Empresa\n";
            if (string.IsNullOrEmpty(base.ViewModel.Current.DS_NOME_FANTASIA))
                msgerro += "Informe o Nome Fantasia\n";

            if (string.IsNullOrEmpty(LimparCampos.Limpar(enderecoControl1.ViewModel.Current.DS_CEP)))
                msgerro += "Informe o CEP\n";
            // UF is required only when a city object is present; a null TA_CIDADE skips this
            // check.
            if (enderecoControl1.ViewModel.Current.TA_CIDADE != null && string.IsNullOrEmpty(enderecoControl1.ViewModel.Current.TA_CIDADE.DS_UF))
                msgerro += "Informe a UF\n";
            // The city counts as chosen only when CO_CIDADE has a value.
            if (!enderecoControl1.ViewModel.Current.CO_CIDADE.HasValue)
                msgerro += "Informe a Cidade\n";
            if (string.IsNullOrEmpty(enderecoControl1.ViewModel.Current.DS_BAIRRO))
                msgerro += "Informe o Bairro\n";
            if (string.IsNullOrEmpty(enderecoControl1.Endereco.DS_ENDERECO))
                msgerro += "Informe o Endereço\n";
            if (string.IsNullOrEmpty(enderecoControl1.ViewModel.Current.DS_COMPLEMENTO))
                msgerro += "Informe o Complemento\n";

            // A null Telefones collection is treated the same as an empty one.
            if (base.ViewModel.Telefones == null || base.ViewModel.Telefones.Count == 0)
                msgerro += "Informe o(s) Telefone(s)\n";

            // E-mail is optional: it is checked only when something is typed.
            if (!string.IsNullOrEmpty(txtEmail.Text) && !ValidationUtils.ValidaEmail(txtEmail.Text))
                msgerro += "Informe um E-mail válido";


            if (!string.IsNullOrEmpty(msgerro))
            {
                Microsoft.Windows.Controls.MessageBox.Show(msgerro, "Unidade", MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }

            return true;
        }

        private void btnLimpar_Click(object sender, RoutedEventArgs e)
        {
            base.ViewModel.LimparCmd.Execute(null);
        }
        #endregion

        private void cbTelefone_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }
    }
}
