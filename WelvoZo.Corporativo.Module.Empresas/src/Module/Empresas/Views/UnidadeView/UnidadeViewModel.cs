/*
 * Backs a WPF form, composed through MEF and Prism, for creating and editing a company unit
 * (TB_UNIDADE) with its company, unit type, address, phone list and optional links to units of two
 * partner companies whose codes come from app settings. The constructor loads companies, unit
 * types and the partner unit lists from IEmpresaService and resets the form, and DefineTab with a
 * code loads an existing unit through OnEditar. CarregarEmpresaCmd copies the chosen company's
 * data and address into the unit, while CarregarUnidades and the TipoUnidade setter decide which
 * partner picker is shown. Salvar validates the form, copies its state into the unit (or into
 * UnidadeAgencia when that is set), saves it, refreshes UnidadeNameCache and resets the form
 * through Limpar. Every user message is published as a MessageEvent through the event aggregator.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Regions;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.POCO;
using Microsoft.Practices.Prism.Commands;
using System.Collections.ObjectModel;
using WelvoZo.Corporativo.ServiceClient.EmpresaService;
using WelvoZo.Corporativo.Controls;
using WelvoZo.Corporativo.Controls.Event;
using System.Linq;
using Microsoft.Windows.Controls;
using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Controls.Enums;
using Microsoft.Practices.Prism.Events;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.Infrastructure.Interfaces;
using WelvoZo.Corporativo.Infrastructure.Util;
using System.Configuration;
using System.Windows;
using System.Windows.Input;

namespace WelvoZo.Corporativo.Module.Empresas.Views.UnidadeView
{
    /// <summary>
    /// NonShared makes MEF build a new instance for each import, so each tab that imports this view
    /// model keeps its own unit, phones and visibility state.
    /// </summary>
    [Export(typeof(UnidadeViewModel))]
    [PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    public class UnidadeViewModel : CLViewModelBase, ITabDefinition
    {
        #region ATRIBUTOS
        private IRegionManager _regionManager;
        private IEventAggregator _eventAggregator;
        private IEmpresaService _empresaService;

        #endregion

        #region COMMANDS
        /// <summary>
        /// The view binds to these commands, and RegistrarCommand assigns all of them except
        /// LimparEndereco. Limpar executes LimparEndereco, so that property must hold a command
        /// before Limpar runs.
        /// </summary>
        public ICommand AdicionarTelefoneCmd { get; set; }
        public ICommand CarregarUnidadeCmd { get; set; }
        public ICommand CarregarEmpresaCmd { get; set; }
        public ICommand DeletarTelefoneCmd { get; set; }
        public ICommand LimparCmd { get; set; }
        public ICommand LimparEndereco { get; set; }
        public ICommand SalvarCmd { get; set; }

        #endregion

        #region PROPRIEDADES
        /// <summary>
        /// Working phone list for the form. Salvar turns it into RL_EMPRESA_FONES links on the
        /// unit's address, so a phone removed here is left out of the next save.
        /// </summary>
        private ObservableCollection<TB_TELEFONES> _telefones = new ObservableCollection<TB_TELEFONES>();
        public ObservableCollection<TB_TELEFONES> Telefones
        {
            get { return _telefones; }
            set
            {
                _telefones = value;
                RaisePropertyChanged(() => Telefones);
            }
        }

        private TB_UNIDADE _unidade;
        public TB_UNIDADE Unidade
        {
            get { return _unidade; }
            // Assigning null throws, because the setter reads TB_TIPO_UNIDADE from the new value.
            // It writes the tipoUnidade field directly, so the TipoUnidade setter's visibility
            // logic does not run and no TipoUnidade change is raised. The `is` test also matches
            // subclasses of TB_UNIDADE_AGENCIA.
            set 
            { 
                _unidade = value;
                tipoUnidade = _unidade.TB_TIPO_UNIDADE;
                if (value is TB_UNIDADE_AGENCIA)
                {
                    NumeroAgencia = ((TB_UNIDADE_AGENCIA)Unidade).NU_AGENCIA;
                }
                RaisePropertyChanged(() => Unidade);
                RaisePropertyChanged(() => ShowDataAlteracao);
                RaisePropertyChanged(() => ShowDataCriacao);
            }
        }

        /// <summary>
        /// When non-null, Salvar saves this object instead of Unidade, after copying Unidade's
        /// fields onto it. It raises no change notification, and Limpar sets it back to null.
        /// </summary>
        private TB_UNIDADE_AGENCIA unidadeAgencia;
        public TB_UNIDADE_AGENCIA UnidadeAgencia
        {
            get { return unidadeAgencia; }
            set { unidadeAgencia = value;}
        }

        /// <summary>
        /// Mirrors NU_AGENCIA of an agency unit for display. It is filled by the Unidade setter and
        /// OnEditar, and Limpar sets it to null.
        /// </summary>
        private string numeroAgencia;
        public string NumeroAgencia
        {
            get { return numeroAgencia; }
            set
            {
                numeroAgencia = value;
                RaisePropertyChanged(() => NumeroAgencia);
            }
        }
        
        private TB_EMPRESA empresa;
        public TB_EMPRESA Empresa
        {
            get { return empresa; }
            set 
            { 
                empresa = value;
                RaisePropertyChanged(() => Empresa);
            }
        }

        private TB_ENDERECO _endereco;
        public TB_ENDERECO Endereco
        {
            get { return _endereco; }
            set 
            { 
                _endereco = value;
                RaisePropertyChanged(() => Endereco);
            }
        }

        private ObservableCollection<TB_EMPRESA> _listEmpresas = new ObservableCollection<TB_EMPRESA>();
        public ObservableCollection<TB_EMPRESA> ListEmpresas
        {
            get { return _listEmpresas; }
            set 
            { 
                _listEmpresas = value;
                RaisePropertyChanged(() => ListEmpresas);
            }
        }

        /// <summary>
        /// Units of the selected company, filled by CarregarUnidades with the unit being edited
        /// removed. It is a List, so the view sees changes only when the whole list is reassigned.
        /// </summary>
        private List<TB_UNIDADE> _listUnidades = new List<TB_UNIDADE>();
        public List<TB_UNIDADE> ListUnidades
        {
            get { return _listUnidades; }
            set 
            { 
                _listUnidades = value;
                RaisePropertyChanged(() => ListUnidades);
            }
        }

        /// <summary>
        /// Filled once, by CarregarUnidadesSolreviaJad in the constructor, and only when
        /// EmpresaSolrevia is greater than 0. Otherwise it stays empty.
        /// </summary>
        private List<TB_UNIDADE> _listUnidadesSolrevia = new List<TB_UNIDADE>();
        public List<TB_UNIDADE> ListUnidadesSolrevia
        {
            get { return _listUnidadesSolrevia; }
            set
            {
                _listUnidadesSolrevia = value;
                RaisePropertyChanged(() => ListUnidadesSolrevia);
            }
        }

        public short EmpresaSolrevia
        {
            get
            {
                // When the "EmpresaSolrevia" setting is missing or empty, this returns 0. A
                // non-numeric value or one outside the short range makes short.Parse throw on
                // every read. The setting is parsed again on each access, because nothing here
                // caches it.
                if (string.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["EmpresaSolrevia"]))
                {
                    return 0;
                }
                else
                {
                    return short.Parse(System.Configuration.ConfigurationManager.AppSettings["EmpresaSolrevia"]);
                }
            }
        }

        private List<TB_UNIDADE> _listUnidadesJad = new List<TB_UNIDADE>();
        public List<TB_UNIDADE> ListUnidadesJad
        {
            get { return _listUnidadesJad; }
            set
            {
                _listUnidadesJad = value;
                RaisePropertyChanged(() => ListUnidadesJad);
            }
        }

        public short EmpresaJad
        {
            get 
            {
                // This follows the same rule as EmpresaSolrevia: a missing setting gives 0 and a
                // malformed one throws. When both settings are missing, both properties are 0. A
                // company with code 0, such as the placeholder, then counts as the Solrevia carrier
                // in the checks that compare codes.
                if (string.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["EmpresaJad"]))
                {
                    return 0;
                }
                else
                {
                    return short.Parse(System.Configuration.ConfigurationManager.AppSettings["EmpresaJad"]);
                }
            }
        }

        private TB_TIPO_UNIDADE tipoUnidade = new TB_TIPO_UNIDADE();
        public TB_TIPO_UNIDADE TipoUnidade
        {
            get { return tipoUnidade; }
            set 
            { 
                tipoUnidade = value;
                // Shows the partner-unit group box in one of two layouts. For a unit of any
                // company other than the two partner carriers whose type description contains
                // "AGÊNCIA", only the Solrevia picker is shown. When the company is the Solrevia carrier
                // itself, only the Jad picker is shown. In all other cases the group box is
                // hidden. The second test reads Empresa without a null check, so Empresa must be
                // non-null whenever the first condition fails.
                if (Empresa != null && Empresa.CO_SEQ_EMPRESA != EmpresaSolrevia && Empresa.CO_SEQ_EMPRESA != EmpresaJad && TipoUnidade != null && !string.IsNullOrEmpty(TipoUnidade.DS_TIPO_UNIDADE) && TipoUnidade.DS_TIPO_UNIDADE.ToUpper().Contains("AGÊNCIA"))
                {
                    // Example with EmpresaSolrevia 5 and EmpresaJad 7: company 3 with type
                    // "Agência" takes this branch, company 5 takes the next one, and company 7
                    // hides the group box.
                    VisibilityGrpBoxSolreviaJad = Visibility.Visible;
                    VisibilityJad = Visibility.Hidden;
                    VisibilitySolrevia = Visibility.Visible;
                }
                else if (Empresa.CO_SEQ_EMPRESA == EmpresaSolrevia)
                {
                    VisibilityGrpBoxSolreviaJad = Visibility.Visible;
                    VisibilityJad = Visibility.Visible;
                    VisibilitySolrevia = Visibility.Hidden;
                }
                else
                {
                    VisibilityGrpBoxSolreviaJad = Visibility.Hidden;
                }

                RaisePropertyChanged(() => TipoUnidade);
            }
        }

        private ObservableCollection<TB_TIPO_UNIDADE> _listTipoUnidade = new ObservableCollection<TB_TIPO_UNIDADE>();
        public ObservableCollection<TB_TIPO_UNIDADE> ListTipoUnidade
        {
            get { return _listTipoUnidade; }
            set 
            { 
                _listTipoUnidade = value;
                RaisePropertyChanged(() => ListTipoUnidade);
            }
        }

        private Visibility _visibilityGrpBoxSolreviaJad = Visibility.Hidden;
        public Visibility VisibilityGrpBoxSolreviaJad
        {
            get { return _visibilityGrpBoxSolreviaJad; }
            set
            {
                _visibilityGrpBoxSolreviaJad = value;
                RaisePropertyChanged(() => VisibilityGrpBoxSolreviaJad);
            }
        }

        private Visibility _visibilitySolrevia = Visibility.Hidden;
        public Visibility VisibilitySolrevia
        {
            get { return _visibilitySolrevia; }
            set
            {
                _visibilitySolrevia = value;
                RaisePropertyChanged(() => VisibilitySolrevia);
            }
        }

        private Visibility _visibilityJad = Visibility.Hidden;
        public Visibility VisibilityJad
        {
            get { return _visibilityJad; }
            set
            {
                _visibilityJad = value;
                RaisePropertyChanged(() => VisibilityJad);
            }
        }

        /// <summary>
        /// A unit that has not been saved yet has CO_SEQ_UNIDADE 0, so its creation date stays
        /// hidden until it is loaded from the service.
        /// </summary>
        public Visibility ShowDataCriacao
        {
            get
            {
                if (this.Unidade == null || this.Unidade.CO_SEQ_UNIDADE == 0)
                {
                    return Visibility.Hidden;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Shown only for a saved unit that also has a DT_ALTERACAO value. Salvar sets that value
        /// when it updates an existing unit.
        /// </summary>
        public Visibility ShowDataAlteracao
        {
            get 
            {
                if (this.Unidade == null || this.Unidade.CO_SEQ_UNIDADE == 0 || !this.Unidade.DT_ALTERACAO.HasValue)
                {
                    return Visibility.Hidden;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }
        #endregion
        #region CONSTRUTORES
        /// <summary>
        /// MEF supplies the three services. The service calls in the constructor run synchronously
        /// during composition, so a failing service makes the import fail.
        /// </summary>
        [ImportingConstructor]
        public UnidadeViewModel(IEmpresaService empresasService, IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            this._regionManager = regionManager;
            this._eventAggregator = eventAggregator;
            this._empresaService = empresasService;

            this.ListEmpresas = this._empresaService.ListarEmpresa();
            // The placeholder at index 0 is built with default property values, which other code
            // compares against the configured partner codes.
            this.ListEmpresas.Insert(0, new TB_EMPRESA() { DS_NOME_EMPRESA = "- Selecione -" });
            this.RegistrarCommand();

            // Order matters: Empresa is set before TipoUnidade, because the TipoUnidade setter
            // reads Empresa.CO_SEQ_EMPRESA without a null check.
            this.Unidade = new TB_UNIDADE();
            this.Empresa = new TB_EMPRESA();

            this.Telefones = new ObservableCollection<TB_TELEFONES>();
            this.Endereco = new TB_ENDERECO();
            this.TipoUnidade = new TB_TIPO_UNIDADE();
            // With code 0 this loads no units and only refreshes ListTipoUnidade.
            // CarregarUnidadesSolreviaJad then fills both partner lists once.
            CarregarUnidades(0);
            CarregarUnidadesSolreviaJad();
        }
        #endregion

        #region METODOS
        /// <summary>
        /// Resets the form after a save or through LimparCmd. Empresa is replaced before
        /// TipoUnidade, so the TipoUnidade setter sees a non-null company.
        /// </summary>
        public void Limpar()
        {
            this.Unidade = new TB_UNIDADE();
            this.Unidade.TB_EMPRESA = new TB_EMPRESA();
            Unidade.NU_CNPJ = string.Empty;
            this.UnidadeAgencia = null;
            this.NumeroAgencia = null;
            this.Telefones = new ObservableCollection<TB_TELEFONES>();
            this.Empresa = new TB_EMPRESA();
            this.Unidade = new TB_UNIDADE();
            // After Unidade, as in the constructor: the Unidade setter nulls the type, which
            // CarregarUnidades reads when the next company is chosen.
            this.TipoUnidade = new TB_TIPO_UNIDADE();

            // Code 0 leaves ListUnidades unloaded but reloads the unit types.
            CarregarUnidades(0);
            LimparEndereco.Execute(null);
        }
        /// <summary>
        /// A code of 0 or less does nothing. Otherwise the unit comes from CapturarUnidade, and the
        /// Unidade setter already fills tipoUnidade and NumeroAgencia.
        /// </summary>
        public void OnEditar(short coUnidade)
        {
            if (coUnidade > 0)
            {
                try
                {
                    Unidade = _empresaService.CapturarUnidade(coUnidade);
                    // Empresa is assigned before TipoUnidade so the TipoUnidade setter computes
                    // partner visibility for the loaded unit's company.
                    Empresa = Unidade.TB_EMPRESA;
                    TipoUnidade = Unidade.TB_TIPO_UNIDADE;
                    Unidade.DS_NOME_UNIDADE = Unidade.DS_NOME_UNIDADE;

                    if (Unidade.TB_ENDERECO == null)
                    {
                        Unidade.TB_ENDERECO = new TB_ENDERECO();
                    }

                    if (Empresa.TB_ENDERECO == null)
                    {
                        Empresa.TB_ENDERECO = new TB_ENDERECO();
                    }

                    // The phones are appended to the current Telefones collection, which this
                    // method does not clear, so it relies on the collection being empty or freshly
                    // reset.
                    if (Unidade.TB_ENDERECO.RL_EMPRESA_FONES.Count() > 0)
                    {
                        foreach (var relEmpFone in Unidade.TB_ENDERECO.RL_EMPRESA_FONES)
                        {
                            Telefones.Add(relEmpFone.TB_TELEFONES);
                        }
                    }

                    // This exact-type test, unlike the `is` test in the Unidade setter, excludes
                    // subclasses of TB_UNIDADE_AGENCIA.
                    if (Unidade.GetType()==typeof(TB_UNIDADE_AGENCIA))
                    {
                        NumeroAgencia = ((TB_UNIDADE_AGENCIA)Unidade).NU_AGENCIA;
                    }
                }
                catch (Exception)
                {
                    throw;
                }

            }
        }

        /// <summary>
        /// Each command wraps a private or public method of this class. The parameter types decide
        /// what the view must pass: a TB_TELEFONES for adding, and an object whose string form is a
        /// phone number or a company code for the others.
        /// </summary>
        private void RegistrarCommand()
        {
            this.AdicionarTelefoneCmd = new DelegateCommand<TB_TELEFONES>(this.AdicionarTelefone);
            this.CarregarUnidadeCmd = new DelegateCommand<object>(this.CarregarUnidades);
            this.CarregarEmpresaCmd = new DelegateCommand<object>(this.CarregarEmpresa);
            this.SalvarCmd = new DelegateCommand(this.Salvar);
            this.DeletarTelefoneCmd = new DelegateCommand<object>(this.RemoverTelefone);
            this.LimparCmd = new DelegateCommand(this.Limpar);
            
        }
        /// <summary>
        /// Asks the service for an agency with this number under the selected company. When one
        /// exists, it publishes an alert and returns true. Empresa must be non-null.
        /// </summary>
        internal bool PesquisarAgencia(string nuAgencia)
        {
            var unidadeAgencia = _empresaService.CapturarUnidadeAgencia(nuAgencia, Empresa.CO_SEQ_EMPRESA);
            if (unidadeAgencia != null)
            {
                MessageEventArgs evt2 = new MessageEventArgs(string.Format("Agência já cadastrada!"), TipoBotao.OK, TipoInformacao.Alerta);
                _eventAggregator.GetEvent<MessageEvent>().Publish(evt2);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Removes the first phone whose NU_TELEFONE equals the argument's string form. When
        /// nothing matches, Remove receives null and the collection is left unchanged.
        /// </summary>
        private void RemoverTelefone(object telef)
        {
            var deltel = Telefones.FirstOrDefault(t => t.NU_TELEFONE == telef.ToString());

            if (telef != null)
            {
                Telefones.Remove(deltel);
            }
        }
        /// <summary>
        /// The code must parse as a short, so a null or non-numeric argument throws. Any phones
        /// already entered are discarded, and the unit's CNPJ, names and e-mail are overwritten
        /// with the company's values.
        /// </summary>
        public void CarregarEmpresa(object codigoEmpresa)
        {
            short coempresa = short.Parse(codigoEmpresa.ToString());
            Telefones = new ObservableCollection<TB_TELEFONES>();
            Empresa = _empresaService.CapturarEmpresa(coempresa);
            Unidade.NU_CNPJ = Empresa.NU_CNPJ;
            Unidade.DS_NOME_UNIDADE = Empresa.DS_NOME_EMPRESA;
            Unidade.DS_NOME_REGISTRO = Empresa.DS_NOME_EMPRESA;
            Unidade.DS_EMAIL_FILIAL = Empresa.DS_EMAIL_CORPORATIVO;
            // Endereco, Unidade.TB_ENDERECO and Empresa.TB_ENDERECO end up as the same object when
            // the company has an address. Edits to the unit's address then change the company's
            // address object in memory.
            Endereco = Empresa.TB_ENDERECO;
            Unidade.TB_ENDERECO = Endereco;

            if (Unidade.TB_ENDERECO == null)
            {
                Unidade.TB_ENDERECO = new TB_ENDERECO();
            }

            if (Empresa.TB_ENDERECO == null)
            {
                Empresa.TB_ENDERECO = new TB_ENDERECO();
            }

            if (Empresa.TB_ENDERECO.RL_EMPRESA_FONES.Count() > 0)
            {
                foreach (var relEmpFone in Empresa.TB_ENDERECO.RL_EMPRESA_FONES)
                {
                    Telefones.Add(relEmpFone.TB_TELEFONES);
                }
            }
            // The unit's fields were changed in place rather than through a setter, so this raise
            // makes the view rebind them.
            RaisePropertyChanged(() => Unidade);
        }
        /// <summary>
        /// Runs in this order: validation, optional confirmation, copying form state into the unit,
        /// rebuilding phone links, clearing partner links, saving, then refreshing the cache and
        /// resetting. Any early return keeps the form as it is.
        /// </summary>
        private void Salvar()
        {
            try
            {
                // Validates the unit's own NU_AGENCIA, and only when the unit is exactly
                // TB_UNIDADE_AGENCIA.
                if (Unidade.GetType()==typeof(TB_UNIDADE_AGENCIA) && string.IsNullOrEmpty(((TB_UNIDADE_AGENCIA)Unidade).NU_AGENCIA))
                {
                    MessageEventArgs evtAgencia = new MessageEventArgs("O número da unidade é obrigatório!", TipoBotao.OK, TipoInformacao.Erro);
                    _eventAggregator.GetEvent<MessageEvent>().Publish(evtAgencia);
                    return;
                }

                // A CO_EMPRESA greater than 0 means the unit already belongs to a company.
                // Example: a unit saved under company 3 with company 4 now selected asks for
                // confirmation, and answering No returns before anything is written.
                if (Unidade.CO_EMPRESA > 0 && Unidade.CO_EMPRESA != this.empresa.CO_SEQ_EMPRESA)
                {
                    if (Microsoft.Windows.Controls.MessageBox.Show("Tem certeza que deseja alterar empresa da unidade e de sua(s) unidade(s) filha(s)?", "Unidade", System.Windows.MessageBoxButton.YesNo) == MessageBoxResult.No)
                    {
                        return;
                    }
                }

                string msg = "cadastrada";
                // Only a new unit takes its type code from the selected TipoUnidade. An existing
                // unit keeps the CO_TIPO_UNIDADE it was loaded with.
                if (Unidade.CO_SEQ_UNIDADE == 0)
                {
                    this.Unidade.CO_TIPO_UNIDADE = TipoUnidade.CO_SEQ_TIPOUNIDADE;
                    this.Unidade.DS_NOME_UNIDADE = Unidade.DS_NOME_UNIDADE;
                    this.Unidade.NU_CNPJ = LimparCampos.Limpar(Unidade.NU_CNPJ);
                }
                this.Endereco.DS_CEP = LimparCampos.Limpar(Endereco.DS_CEP);
                this.Unidade.TB_ENDERECO = this.Endereco;
                this.Unidade.CO_EMPRESA = this.empresa.CO_SEQ_EMPRESA;
                this.Unidade.CO_USUARIO_CADASTRO = UsuarioWPF.GetUser().CodUsuario;
                this.Unidade.NU_CNPJ = LimparCampos.Limpar(Unidade.NU_CNPJ);
                // A CO_SEQ_ENDERECO greater than 0 marks an address that already exists. Its code
                // is copied onto the unit, and onto UnidadeAgencia when that is set.
                if (this.Unidade.TB_ENDERECO.CO_SEQ_ENDERECO > 0)
                {
                    this.Unidade.CO_ENDERECO = this.Unidade.TB_ENDERECO.CO_SEQ_ENDERECO;
                    if (UnidadeAgencia != null)
                    {
                        UnidadeAgencia.CO_ENDERECO = Unidade.TB_ENDERECO.CO_SEQ_ENDERECO;
                    }
                }

                // The link collection is rebuilt from Telefones on every save. Each link points to
                // its phone and back to the same address object.
                Unidade.TB_ENDERECO.RL_EMPRESA_FONES = new ObservableCollection<RL_EMPRESA_FONES>();
                if (this.Telefones != null && this.Telefones.Count > 0)
                {
                    foreach (var foneEmp in this.Telefones)
                    {
                        Unidade.TB_ENDERECO.RL_EMPRESA_FONES.Add(new RL_EMPRESA_FONES() { TB_TELEFONES = foneEmp, TB_ENDERECO = Unidade.TB_ENDERECO });
                    }
                }
                // This follows the same branching as the TipoUnidade setter. The partner link
                // whose picker is hidden is cleared, so a stale Jad or Solrevia code is not saved.
                // Other companies clear both links.
                if (Empresa != null && Empresa.CO_SEQ_EMPRESA != EmpresaSolrevia && Empresa.CO_SEQ_EMPRESA != EmpresaJad && !string.IsNullOrEmpty(TipoUnidade.DS_TIPO_UNIDADE) && TipoUnidade.DS_TIPO_UNIDADE.ToUpper().Contains("AGÊNCIA"))
                {
                    if (UnidadeAgencia != null)//Agência, edição
                    {
                        UnidadeAgencia.CO_UNIDADE_JAD = null;
                    }
                    else//Agência, inclusão
                    {
                        Unidade.CO_UNIDADE_JAD = null;
                    }
                }
                else if (Empresa.CO_SEQ_EMPRESA == EmpresaSolrevia)
                {
                    if (UnidadeAgencia != null)//Solrevia, edição
                    {
                        UnidadeAgencia.CO_UNIDADE_SOLREVIA = null;
                    }
                    else//Solrevia, inclusão
                    {
                        Unidade.CO_UNIDADE_SOLREVIA = null;
                    }
                }
                else if (UnidadeAgencia != null)//Demais empresas, edição
                {
                    UnidadeAgencia.CO_UNIDADE_JAD = null;
                    UnidadeAgencia.CO_UNIDADE_SOLREVIA = null;
                }
                else//Demais empresas, inclusão
                {
                    Unidade.CO_UNIDADE_JAD = null;
                    Unidade.CO_UNIDADE_SOLREVIA = null;
                }

                // Example: an existing unit with code 12 gives the message "Unidade alterada com
                // sucesso!", and a new unit with code 0 keeps "cadastrada".
                if (this.Unidade.CO_SEQ_UNIDADE > 0)
                {
                    msg = "alterada";
                    this.Unidade.DT_ALTERACAO = DateTime.Now;
                    RaisePropertyChanged(() => Unidade);
                }


                if (UnidadeAgencia != null && UnidadeAgencia.CO_SEQ_UNIDADE > 0)
                {
                    UnidadeAgencia.DT_ALTERACAO = DateTime.Now;
                    RaisePropertyChanged(() => Unidade);
                }

                // The agency object receives the cleaned CNPJ, the name, the user, the type, the
                // company and the shared address before it is saved in place of Unidade.
                if (UnidadeAgencia != null)
                {
                    UnidadeAgencia.NU_CNPJ = LimparCampos.Limpar(Unidade.NU_CNPJ);
                    UnidadeAgencia.DS_NOME_UNIDADE = Unidade.DS_NOME_UNIDADE;
                    UnidadeAgencia.CO_USUARIO_CADASTRO = UsuarioWPF.GetUser().CodUsuario;
                    UnidadeAgencia.CO_TIPO_UNIDADE = Unidade.CO_TIPO_UNIDADE;
                    unidadeAgencia.CO_EMPRESA = Unidade.CO_EMPRESA;
                    UnidadeAgencia.TB_ENDERECO = Unidade.TB_ENDERECO;
                    // When the service throws, its message is shown and the method returns. The
                    // cache refresh and Limpar are skipped, so the user can correct the form and
                    // save again.
                    try
                    {
                        _empresaService.SalvarUnidadeWithHistory(UnidadeAgencia, UsuarioWPF.GetUser().CodUsuario);
                    }
                    catch (Exception ex)
                    {
                        MessageEventArgs evt2 = new MessageEventArgs(ex.Message, TipoBotao.OK, TipoInformacao.Erro);
                        this._eventAggregator.GetEvent<MessageEvent>().Publish(evt2);
                        return;
                    }
                }
                else
                {
                    try
                    {
                        _empresaService.SalvarUnidadeWithHistory(Unidade, UsuarioWPF.GetUser().CodUsuario);
                    }
                    catch (Exception ex)
                    {
                        MessageEventArgs evt2 = new MessageEventArgs(ex.Message, TipoBotao.OK, TipoInformacao.Erro);
                        this._eventAggregator.GetEvent<MessageEvent>().Publish(evt2);
                        return;
                    }
                }

                // The cache update and Limpar run only after a save that did not throw. Limpar
                // replaces Unidade, so the company code is read before it.
                UnidadeNameCache.UpdateUnidadesEmpresa(Unidade.CO_EMPRESA);

                MessageEventArgs evt = new MessageEventArgs(string.Format("Unidade {0} com sucesso!", msg), TipoBotao.OK, TipoInformacao.Alerta);
                this._eventAggregator.GetEvent<MessageEvent>().Publish(evt);
                this.Limpar();
            }
            catch (Exception)
            {
                throw;
            }


        }
        /// <summary>
        /// The argument must be non-null. Example: "1199998888" has 10 characters and is accepted,
        /// while "99998888" has 8 and is rejected with an error message.
        /// </summary>
        private void AdicionarTelefone(TB_TELEFONES tel)
        {
            if (string.IsNullOrEmpty(tel.NU_TELEFONE) || tel.NU_TELEFONE.Length < 10)
            {
                MessageEventArgs evtMsgFoneIncorreto = new MessageEventArgs("O Nº de telefone deve ser preenchido corretamente!", TipoBotao.OK, TipoInformacao.Erro);
                this._eventAggregator.GetEvent<MessageEvent>().Publish(evtMsgFoneIncorreto);
                return;
            }

            // Duplicates are found by exact string match. SingleOrDefault throws
            // InvalidOperationException if Telefones already holds two phones with this number,
            // which can occur through CarregarEmpresa or OnEditar, since they add phones without
            // this check.
            if (Telefones.SingleOrDefault(t => t.NU_TELEFONE == tel.NU_TELEFONE) == null)
            {
                this._telefones.Add(tel);
                RaisePropertyChanged(() => Telefones);
            }
            else
            {
                MessageEventArgs evt = new MessageEventArgs("Nº de telefone já inserido!", TipoBotao.OK, TipoInformacao.Erro);
                this._eventAggregator.GetEvent<MessageEvent>().Publish(evt);
            }
        }
        /// <summary>
        /// The argument's string form must parse as a short. A value greater than 0 reloads this
        /// company's units and recomputes partner visibility. A value of 0 keeps the current list.
        /// </summary>
        private void CarregarUnidades(object codigoEmpresa)
        {
            short coempresa = short.Parse(codigoEmpresa.ToString());

            if (coempresa > 0)
            {
                int totalRows;
                ListUnidades = _empresaService.FiltrarUnidade(out totalRows, coempresa, null, string.Empty, string.Empty, null, true, 1000, 1,false).ToList();
                if (coempresa.Equals(EmpresaSolrevia))
                {
                    VisibilityGrpBoxSolreviaJad = Visibility.Visible;
                    VisibilityJad = Visibility.Visible;
                    VisibilitySolrevia = Visibility.Hidden;
                }
                else if (coempresa != EmpresaJad && this.TipoUnidade.CO_SEQ_TIPOUNIDADE > 0 && this.TipoUnidade.DS_TIPO_UNIDADE.ToUpper().Contains("AGÊNCIA"))
                {
                    VisibilityGrpBoxSolreviaJad = Visibility.Visible;
                    VisibilityJad = Visibility.Hidden;
                    VisibilitySolrevia = Visibility.Visible;
                }
                else
                {
                    this.VisibilityGrpBoxSolreviaJad = Visibility.Hidden;
                }
            }

            // Removes the unit being edited from its own company's list. For a new unit, this
            // drops entries with CO_SEQ_UNIDADE 0.
            if (Unidade != null && ListUnidades != null)
                ListUnidades = (from n in ListUnidades where n.CO_SEQ_UNIDADE != this.Unidade.CO_SEQ_UNIDADE select n).ToList();

            // Unit types are fetched again from the service on every call, including calls with
            // code 0.
            ListTipoUnidade = _empresaService.ListarTipoUnidade();
        }

        /// <summary>
        /// Null or empty does nothing. Otherwise the string must parse as a short unit code, or
        /// short.Parse throws.
        /// </summary>
        public void DefineTab(object parameter)
        {
            if (parameter != null && !string.IsNullOrEmpty(parameter.ToString()))
            {
                OnEditar(short.Parse(parameter.ToString()));
            }
        }
        /// <summary>
        /// The dictionary overload does nothing, so tabs opened with named parameters show an empty
        /// form.
        /// </summary>
        public void DefineTab(IDictionary<string, object> parameters)
        {
        }
        /// <summary>
        /// Each partner list is loaded only when its configured code is greater than 0. It runs
        /// only from the constructor, so later changes to the settings are not picked up.
        /// </summary>
        private void CarregarUnidadesSolreviaJad()
        {
            if (EmpresaSolrevia > 0)
            {
                int totalRows;
                ListUnidadesSolrevia = _empresaService.FiltrarUnidade(out totalRows, EmpresaSolrevia, null, string.Empty, string.Empty, null, true, 1000, 1, false).ToList();
            }
            if (EmpresaJad > 0)
            {
                int totalRows;
                ListUnidadesJad = _empresaService.FiltrarUnidade(out totalRows, EmpresaJad, null, string.Empty, string.Empty, null, true, 1000, 1, false).ToList();
            }
        }
        #endregion
    }
}
