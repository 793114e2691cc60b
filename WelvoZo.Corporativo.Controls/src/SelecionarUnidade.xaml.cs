/*
 * A WPF control that picks a company in cboEmpresa and then a unit in the autocomplete box
 * autoUnidade, which sits inside the expander exUnidade. The code-behind passes text and
 * selections to SelecionarUnidadeViewModel, which resolves the unit. ValidarUnidade then records
 * the unit and company codes and raises UnidadeSelecionadaEvent. ValidarUnidade runs on Enter,
 * when the dropdown closes or when the box loses focus. Changing the company clears a unit that
 * belongs to another company and raises EmpresaSelecionadaEvent. The "required" flag decides
 * whether the asterisk labels appear. Each notification hides them, and ValidarUnidade shows the
 * unit asterisk again on a failed required lookup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.ComponentModel;
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Regions;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.POCO;
using System.Windows.Threading;

namespace WelvoZo.Corporativo.Controls
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class SelecionarUnidade : CLViewBase<SelecionarUnidadeViewModel>
    {
        private bool isPreSelecionada = true;
        private bool isEnableEmpresa = true;
        private bool _isMoveKey = false;
        private bool _isValidation;
        private short? _coEmpresa = 0;
        private short? _coUnidade = 0;
        private bool _isCampoObrigatorio = false;
        private bool _unidadeEscolhida = false;
        /// <summary>
        /// Static, so one value is shared by every instance. Each constructor copies it into its
        /// own expander when the control is created.
        /// </summary>
        public static bool IsExpanded { get; set; }

        public event WelvoZo.Corporativo.Controls.Events.SelecionarUnidadeHandler UnidadeSelecionadaEvent;

        public event WelvoZo.Corporativo.Controls.Events.SelecionarEmpresaHandler EmpresaSelecionadaEvent;

        public bool IsEnableEmpresa
        {
            get { return isEnableEmpresa; }
            set
            {
                isEnableEmpresa = value;
                // The setter only enables or disables the combo box; it does not clear the company
                // already chosen.
                cboEmpresa.IsEnabled = isEnableEmpresa;
            }
        }

        #region Constructors

        public SelecionarUnidade()
        {
            InitializeComponent();

            // View model calls and label changes are skipped in the designer, so the designer can
            // draw the control without a composed view model.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                ViewModel.CamposObrigatorio = this._isCampoObrigatorio;
                exUnidade.IsExpanded = SelecionarUnidade.IsExpanded;
                CampoObrigatorios = this._isCampoObrigatorio;
            }

            // Gives the company combo the control's own tab index and the expander the next one,
            // so the company comes first when tabbing.
            cboEmpresa.TabIndex = this.TabIndex;
            exUnidade.TabIndex = this.TabIndex + 1;
        }

       

        public void ForceFocus()
        {
            this.SetFocus();
        }
        #endregion

        #region Ações Produzidas
        private void EmpresaSelecionada(object obj)
        {
            // The cast assumes obj is an EmpresaEventArgs. The company is stored in the view model
            // before listeners are told, so they can read it from there.
            Events.EmpresaEventArgs evnt = (Events.EmpresaEventArgs)obj;
            this.ViewModel.EmpresaEscolhida = evnt.Empresa;
            this.OnEmpresaSelecionada(evnt);
        }

        #endregion

        #region Controle de Método da Tela
        /// <summary>
        /// Quando ativada a propriedade, Informa se o controle SelecionarUnidade estará expandido no boot da tela.
        /// </summary>
        [Bindable(true),
        Category("WelvoZo.Corporativo.Control.SelecionarUnidade"),
        DefaultValue(false),
        Localizable(true)]
        public bool InformacaoExpandido
        {
            set
            {
                this.exUnidade.IsExpanded = value;
            }
            get
            {
                return this.exUnidade.IsExpanded;
            }
        }

        /// <summary>
        /// Quando ativada a propriedade, Informa aos controles TextBox que o controle SelecionarUnidade estará como campo obrigatório.
        /// </summary>
        [Bindable(true),
        Category("WelvoZo.Corporativo.Control.SelecionarUnidade"),
        DefaultValue(false),
        Localizable(true)]
        public bool CampoObrigatorios
        {
            get { return this._isCampoObrigatorio; }
            set
            {
                this._isCampoObrigatorio = value;
                if (!DesignerProperties.GetIsInDesignMode(this))
                {
                    if (this._isCampoObrigatorio)
                    {
                        this.lblObrigatorioEmpresa.Visibility = System.Windows.Visibility.Visible;
                        this.lblObrigatorioUnidade.Visibility = System.Windows.Visibility.Visible;
                    }
                    else
                    {
                        this.lblObrigatorioEmpresa.Visibility = System.Windows.Visibility.Hidden;
                        this.lblObrigatorioUnidade.Visibility = System.Windows.Visibility.Hidden;
                    }
                    ViewModel.CamposObrigatorio = value;
                }
            }
        }

        /// <summary>
        /// Esta propriedade mostra os valores contidos na Empresa escolhida.
        /// </summary>
        [Bindable(true),
        Category("WelvoZo.Corporativo.Control.SelecionarUnidade"),
        DefaultValue(null),
        Localizable(true)]
        public POCO.TB_EMPRESA Empresa
        {
            get
            {
                return ViewModel.Empresa;
            }
        }

        /// <summary>
        /// Informa o numero sequencial de Empresa através do banco de dados.
        /// </summary>
        [Bindable(true),
        Category("WelvoZo.Corporativo.Control.SelecionarUnidade"),
        DefaultValue(0),
        Localizable(true)]
        public short CoEmpresa
        {
            set
            {
                this._coEmpresa = value;
                if (!DesignerProperties.GetIsInDesignMode(this))
                {
                    if (_coEmpresa > 0)
                    {
                        ViewModel.CoEmpresa = this._coEmpresa.Value;
                    }
                }
            }
            get
            {
                // Once the combo has a selection, the code of the view model's Empresa is returned
                // and the stored value is ignored.
                if (this.cboEmpresa.SelectedValue != null)
                {
                    return ViewModel.Empresa.CO_SEQ_EMPRESA;
                }
                else
                {
                    return this._coEmpresa.Value;
                }
            }
        }

        /// <summary>
        /// Informa o numero sequencial de Unidade através do banco de dados.
        /// </summary>
        [Bindable(true),
        Category("WelvoZo.Corporativo.Control.SelecionarUnidade"),
        DefaultValue(0),
        Localizable(true)]
        public short CoUnidade
        {
            set
            {
                this._coUnidade = value;
                if (!DesignerProperties.GetIsInDesignMode(this))
                {
                    // Loads a unit from its code: the view model fetches it, fills the company and
                    // the display name, and then the autocomplete shows that name. While this
                    // runs, _unidadeEscolhida is true, so an OnClearControl call made in the
                    // meantime does nothing.
                    if (_coUnidade > 0)
                    {
                        this._unidadeEscolhida = true;
                        ViewModel.PreencherUnidade(this._coUnidade.Value);
                        this.autoUnidade.SelectedItem = ViewModel.NomeUnidadeEscolhida;
                        ViewModel.UnidadeConfirmada = true;
                        this.OnUnidadeSelecionada(new Events.UnidadeEventArgs(ViewModel.UnidadeEscolhida));
                        this._unidadeEscolhida = false;
                    }
                }
            }
            get
            {
                // Returns the stored code. ValidarUnidade also updates it after a successful
                // lookup, not only this setter.
                return this._coUnidade.Value;
            }
        }

        /// <summary>
        /// Esta propriedade mostra os valores contidos na Unidade escolhida.
        /// </summary>
        [Bindable(true),
        Category("WelvoZo.Corporativo.Control.SelecionarUnidade"),
        DefaultValue(null),
        Localizable(true)]
        public POCO.TB_UNIDADE Unidade
        {
            get
            {
                return ViewModel.UnidadeEscolhida;
            }
        }

        /// <summary>
        /// Método que controla o envento Unidade Selecionada
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnUnidadeSelecionada(Events.UnidadeEventArgs e)
        {
            // Hides the unit asterisk after every notification, even when the unit is null.
            // ValidarUnidade shows it again afterwards when a required unit was not found.
            if (this.UnidadeSelecionadaEvent != null)
            {
                this.UnidadeSelecionadaEvent(this, e);
            }

            this.lblObrigatorioUnidade.Visibility = System.Windows.Visibility.Hidden;
        }

        /// <summary>
        /// Método que controla o envento Empresa Selecionada
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnEmpresaSelecionada(Events.EmpresaEventArgs e)
        {
            if (this.EmpresaSelecionadaEvent != null)
            {
                this.EmpresaSelecionadaEvent(this, e);
            }

            this.lblObrigatorioEmpresa.Visibility = System.Windows.Visibility.Hidden;
        }

        /// <summary>
        /// Método que limpar as propriedades do controle e fecha no botão do mesmo.
        /// </summary>
        public void OnClearControl()
        {
            // Skipped while the CoUnidade setter is filling a unit, so a clear cannot undo that
            // selection.
            if (!_unidadeEscolhida)
            {
                this.autoUnidade.Text = string.Empty;
                this._coUnidade = 0;
                // If the combo had a selection, this raises cboEmpresa_SelectionChanged first,
                // which clears the unit. After that, the unit is set to an empty TB_UNIDADE rather
                // than null.
                this.cboEmpresa.SelectedIndex = -1;
                ViewModel.UnidadeEscolhida = new TB_UNIDADE();
                this.autoUnidade.SelectedItem = null;
                // Setting the property again shows the asterisks once more when the field is
                // required, after the notifications hid them.
                this.CampoObrigatorios = this._isCampoObrigatorio;
                ViewModel.UnidadeConfirmada = false;
            }
        }

        /// <summary>
        /// Controle de busca da unidade preenchido no AutoComplate para que realize um EnterKey e consiga capturar a unidade escolhida.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        void txtUnidade_SelecionarTextoEvent(object sender, WelvoZo.Corporativo.Controls.EventsArgs.EventArgsT<string> args)
        {
            // Setting the name makes the view model look the unit up, so UnidadeEscolhida below
            // already holds that result. Only when the field is not required and a unit was found
            // is the expander collapsed and the unit confirmed.
            ViewModel.NomeUnidadeEscolhida = args.Objeto;
            
            this.exUnidade.IsExpanded = ViewModel.IsExpanded;

            if (!this._isCampoObrigatorio && ViewModel.UnidadeEscolhida != null)
            {
                this.InformacaoExpandido = false;
                this.ViewModel.UnidadeConfirmada = true;  
            }
        }

        private void SetarControles()
        {
            this.autoUnidade.Focus();
        }
        public bool SelecionouUnidade { get; set; }

        private void autoUnidade_DropDownClosed(object sender, RoutedPropertyChangedEventArgs<bool> e)
        {
            // With nothing selected, the unit is cleared; otherwise the selected name is validated
            // like typed text.
            SelecionouUnidade = true;
            if (this.autoUnidade.SelectedItem == null)
            {
                ViewModel.UnidadeEscolhida = null;
                ViewModel.UnidadeConfirmada = false;
                this.exUnidade.IsExpanded = false;
            }
            else
            {
                this.ValidarUnidade(this.autoUnidade.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Sets the unit to null, unlike OnClearControl, which sets an empty TB_UNIDADE. Listeners
        /// of a later notification therefore see null.
        /// </summary>
        public void LimparUnidade()
        {
            this.autoUnidade.Text = string.Empty;
            this.autoUnidade.SelectedItem = null;
            ViewModel.UnidadeEscolhida = null;
            ViewModel.UnidadeConfirmada = false;
            this.exUnidade.IsExpanded = false;
        }
        public void SetFocus()
        {
            // Focus goes to the company combo until a company has been chosen, and then to the
            // unit box.
            if (this.cboEmpresa.SelectedIndex >= 0)
                this.autoUnidade.Focus();
            else
                this.cboEmpresa.Focus();
        }

        
        private void ValidarUnidade(string unidade)
        {
            // Setting the name runs the view model lookup. An empty name returns early and keeps
            // the previous unit, which is why the check below also requires unidade to be
            // non-empty.
            ViewModel.NomeUnidadeEscolhida = unidade;
            bool unidadeInvalida = false;
            if (ViewModel.UnidadeEscolhida != null && unidade != "")
            {
                // The codes come from the unit that was found, so CoUnidade and the CoEmpresa
                // fallback follow what the user typed.
                this._coUnidade = ViewModel.UnidadeEscolhida.CO_SEQ_UNIDADE;
                this._coEmpresa = ViewModel.UnidadeEscolhida.CO_EMPRESA;
                ViewModel.UnidadeConfirmada = true;
            }
            else
            {
                LimparUnidade();
                this.exUnidade.IsExpanded = false;
                ViewModel.UnidadeConfirmada = false;
                unidadeInvalida = true;
            }

            // The event is raised after both success and failure; after a failure the unit it
            // carries is null. OnUnidadeSelecionada hides the asterisk, so for a required field it
            // has to be shown again afterwards.
            this.OnUnidadeSelecionada(new Events.UnidadeEventArgs(ViewModel.UnidadeEscolhida));

            if (unidadeInvalida && this._isCampoObrigatorio)
            {
                this.lblObrigatorioUnidade.Visibility = System.Windows.Visibility.Visible;
            }
        }

        /// <summary>
        /// Chama a função que controla a busca por nome da unidade.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void autoUnidade_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                this.ValidarUnidade(this.autoUnidade.Text);
        }

        private void cboEmpresa_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clearing the name does not clear the unit, because the view model returns early on
            // empty text. The next steps keep the unit only when its CO_EMPRESA matches the new
            // company.
            this.ViewModel.NomeUnidadeEscolhida = string.Empty;
            this.lblObrigatorioEmpresa.Visibility = Visibility.Hidden;
            if (this.ViewModel.UnidadeEscolhida != null && this.ViewModel.Empresa != null)
            {
                if (ViewModel.UnidadeEscolhida.CO_EMPRESA != ViewModel.Empresa.CO_SEQ_EMPRESA)
                {
                    LimparUnidade();
                }
            }
            else
            {
                this.LimparUnidade();
            }
            SetFocus();

            //Retorna os dados contidos no controle para o MainWindow
            if (EmpresaSelecionadaEvent != null)
            {
                EmpresaSelecionadaEvent(this, new WelvoZo.Corporativo.Controls.Events.EmpresaEventArgs(ViewModel.Empresa));
            }
        }

        /// <summary>
        /// Coloca o foco no controle do AutoComplateBox.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);
            // Passes focus on to the inner field that SetFocus chooses.
            SetFocus();
        }
        #endregion

        private void autoUnidade_LostFocus(object sender, RoutedEventArgs e)
        {
            // With a selected item, the typed text is validated. With no selected item and the
            // dropdown still open, validation is left to autoUnidade_DropDownClosed.
            if (this.autoUnidade.SelectedItem != null)
            {
                ValidarUnidade(this.autoUnidade.Text);
            }
            else
            {
                if (!autoUnidade.IsDropDownOpen)
                {
                    ValidarUnidade(this.autoUnidade.Text);
                }
            }
        }

    }
}
