/*
 * Backs a WPF tab, built with Prism and MEF, that creates or edits a user account: the user
 * record, its main unit and company, its profiles and a list of extra units. DefineTab switches
 * the view model into edit mode and calls Editar, which loads the user by login, then its
 * profiles, its main unit and, through GetUnidadesByUsuario, its extra units. The commands bound
 * to the view only read from services or change in-memory state, and Salvar is the only step that
 * writes. Salvar normalises the record, rejects a duplicate CPF or login when creating, saves the
 * user and then rewrites its unit links through SalvaUsuarioUnidade. Validation errors go out as a
 * MessageEvent on the event aggregator, while the extra-unit question uses a message box directly.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using WelvoZo.Core.Security.POCO;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Interfaces;
using WelvoZo.Corporativo.Infrastructure.Util;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.ServiceClient.EmpresaService;
using WelvoZo.Corporativo.ServiceClient.PerfilService;
using WelvoZo.Corporativo.ServiceClient.UsuarioService;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Windows.Controls;
using WelvoZo.Corporativo.Controls.Event;
using System.Linq.Expressions;
using TB_EMPRESA = WelvoZo.Corporativo.POCO.TB_EMPRESA;
using SituacaoUsuario = WelvoZo.Core.Security.TOB.Enums.SituacaoUsuario;

namespace WelvoZo.Corporativo.Module.Security.Views.Usuario
{

    /// <summary>
    /// NonShared makes MEF build a new instance for each import, so every opened tab keeps its own
    /// user, units and flags.
    /// </summary>
    [Export(typeof (UsuarioEditViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class UsuarioEditViewModel : CLViewModelBase, ITabDefinition
    {
        private readonly IUsuarioService _usuarioService;
        private readonly IEventAggregator _eventAggregator;
        private readonly IRegionManager _regionManager;
        private IPerfilService _perfilService;
        private IEmpresaService _empresaService;
        public bool IsSalvar { get; set; }
        private TB_USUARIO _usuario;
        public TB_USUARIO Usuario
        {
            get { return _usuario; }
            set
            {
                _usuario = value;
                RaisePropertyChanged(() => Usuario);
            }
        }

        /// <summary>
        /// Raises no change notification. Salvar shows it as the name of the old main unit in its
        /// prompt and then overwrites it with the new main unit's name.
        /// </summary>
        private string _unidadeAtual;
        public string UnidadeAtual
        {
            get { return _unidadeAtual; }
            set { _unidadeAtual = value; }
        }
    
        /// <summary>
        /// Only DesabilitarUsuario sets this flag.
        /// </summary>
        private bool _saveSuccess;
        public bool SaveSuccess
        {
            get { return _saveSuccess; }

            set
            {
                _saveSuccess = value;
                RaisePropertyChanged(() => SaveSuccess);
            }
        }

        /// <summary>
        /// When true during a creation, Salvar links the new user to the logged-in user through
        /// InserirUsuarioPortalMe.
        /// </summary>
        private bool _isUserPortalMe;
        public bool IsUserPortalMe
        {
            get { return _isUserPortalMe; }

            set
            {
                _isUserPortalMe = value;
                RaisePropertyChanged(() => IsUserPortalMe);
            }
        }

        private bool _isSistemaSecurity = true;

        private bool _isEditingUser = false;
        public bool IsEditingUser
        {
            get { return _isEditingUser; }
            // Keeps the two mode flags opposite but raises no notification for IsCreatingUser.
            // DefineTab also sets IsCreatingUser so that bindings on it refresh.
            set
            {
                _isEditingUser = value;
                _isCreatingUser = !_isEditingUser;
                RaisePropertyChanged(() => IsEditingUser);
            }
        }
        public bool IsSistemaSecurity
        {
            get { return _isSistemaSecurity; }
            set 
            { 
                _isSistemaSecurity = value; 
                RaisePropertyChanged(() => IsSistemaSecurity);
            }
        }
        /// <summary>
        /// Starts true, so a fresh instance is in create mode until DefineTab runs.
        /// </summary>
        private bool _isCreatingUser = true;
        public bool IsCreatingUser
        {
            get { return _isCreatingUser; }
            set 
            { 
                _isCreatingUser = value;
                RaisePropertyChanged(() => IsCreatingUser);
            }
        }

        #region Commands

        /// <summary>
        /// Every command is created once in RegistrarCommands without a canExecute delegate, so
        /// each one stays enabled.
        /// </summary>
        private ICommand _canSaveCmd;
        public ICommand CanSaveCmd
        {
            get { return _canSaveCmd; }
        }

        private ICommand _editCmd;
        public ICommand EditCmd
        {
            get { return _editCmd; }
        }

        private ICommand _desabilitarUsuarioCmd;
        public ICommand DesabilitarUsuarioCmd
        {
            get { return _desabilitarUsuarioCmd; }
        }


        private ICommand _adicionarUnidadeUsuarioCmd;
        public ICommand AdicionarUnidadeUsuarioCmd
        {
            get { return _adicionarUnidadeUsuarioCmd; }
        }

        private ICommand _excluirUsuUnidadeCmd;
        public ICommand ExcluirUsuUnidadeCmd
        {
            get { return _excluirUsuUnidadeCmd; }
        }


        private ICommand _transferUsuarioUnidadeCmd;
        public ICommand TransferUsuarioUnidadeCmd
        {
            get { return _transferUsuarioUnidadeCmd; }
        }


        private ICommand _desabilitaCamposCMD;

        public ICommand DesabilitaCamposCMD
        {
            get { return _desabilitaCamposCMD; }
            set { _desabilitaCamposCMD = value; RaisePropertyChanged(() => DesabilitaCamposCMD); }

        }

        /// <summary>
        /// Editar sets this to true for non-administrators, and nothing shown here sets it back to
        /// false.
        /// </summary>
        private bool _loginReadOnly;
        public bool LoginReadOnly
        {
            get { return _loginReadOnly; }
            set { _loginReadOnly = value; RaisePropertyChanged(() => LoginReadOnly); }

        }

        /// <summary>
        /// Starts true. DesabilitaCampos turns it off, and nothing shown here turns it back on.
        /// </summary>
        private bool _isControlVisible = true;
        public bool IsControlVisible
        {
            get { return _isControlVisible; }
            set { _isControlVisible = value; RaisePropertyChanged(() => IsControlVisible); }

        }
        
        /// <summary>
        /// Salvar sets this to true when the saved main unit differs from the one the user had
        /// before.
        /// </summary>
        private bool _isTransferUnidade = false;
        public bool IsTransferUnidade
        {
            get { return _isTransferUnidade; }
            set
            {
                _isTransferUnidade = value;
                RaisePropertyChanged(() => IsTransferUnidade);
            }
        }


        #endregion
        #region dataContext




        private ObservableCollection<TB_SITUACAO_USUARIO> _listSituacao;

        public ObservableCollection<TB_SITUACAO_USUARIO> ListSituacao
        {
            get { return _listSituacao; }
            set
            {
                _listSituacao = value;
                RaisePropertyChanged(() => ListSituacao);
            }
        }

        /// <summary>
        /// Filled by Editar with the profiles of the loaded user.
        /// </summary>
        private ObservableCollection<TB_PERFIL> _listPerfil;

        public ObservableCollection<TB_PERFIL> ListPerfil
        {
            get { return _listPerfil; }
            set
            {
                _listPerfil = value;
                RaisePropertyChanged(() => ListPerfil);
            }
        }

        /// <summary>
        /// The main unit stays null until Editar or TransferUsuarioUnidade sets it. Salvar and
        /// SalvaUsuarioUnidade read its members directly, so a unit must be chosen before saving.
        /// </summary>
        private TB_UNIDADE _unidade;
        public TB_UNIDADE Unidade
        {
            get { return _unidade; }
            set
            {
                _unidade = value;
                RaisePropertyChanged(() => Unidade);
            }
        }

        /// <summary>
        /// This unit and EmpresaComplementar hold the selection that AdicionarUnidadeUsuario copies
        /// into the list. Both start as empty objects rather than null.
        /// </summary>
        private TB_UNIDADE _unidadeComplementar = new TB_UNIDADE();
        public TB_UNIDADE UnidadeComplementar
        {
            get { return _unidadeComplementar; }
            set
            {
                _unidadeComplementar = value;
                RaisePropertyChanged(() => UnidadeComplementar);
            }
        }

        /// <summary>
        /// Salvar copies this company's code into Usuario.CO_EMPRESA. TransferUsuarioUnidade
        /// replaces it with the company of the new main unit.
        /// </summary>
        private TB_EMPRESA _empresa = new TB_EMPRESA();
        public TB_EMPRESA Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChanged(() => Empresa);
            }
        }

        private TB_EMPRESA _empresaComplementar = new TB_EMPRESA();
        public TB_EMPRESA EmpresaComplementar
        {
            get { return _empresaComplementar; }
            set
            {
                _empresaComplementar = value;
                RaisePropertyChanged(() => EmpresaComplementar);
            }
        }

        /// <summary>
        /// Extra units only. After loading, GetUnidadesByUsuario leaves out whichever unit is in
        /// Unidade.
        /// </summary>
        private ObservableCollection<UsuarioUnidade> _listUsuarioUnidade = new ObservableCollection<UsuarioUnidade>();
        public ObservableCollection<UsuarioUnidade> ListUsuarioUnidade
        {
            get { return _listUsuarioUnidade; }
            set
            {
                _listUsuarioUnidade = value;
                RaisePropertyChanged(() => ListUsuarioUnidade);
            }
        }




        #endregion
        [ImportingConstructor]
        public UsuarioEditViewModel(IUsuarioService usuarioService, IPerfilService perfilService, IEventAggregator eventAggregator, IRegionManager regionManager, IEmpresaService empresaService)
        {
            _usuarioService = usuarioService;
            _eventAggregator = eventAggregator;
            _regionManager = regionManager;
            _perfilService = perfilService;
            _empresaService = empresaService;

            RegistrarCommands();

            // Assigns the field directly, so no notification is raised. That is harmless because
            // the view is not bound yet.
            _listSituacao = usuarioService.ListarSituacao();

            if (IsEditingUser)
            {
                _unidadeAtual = Unidade.DS_NOME_UNIDADE;
            }

            // A blank user for create mode. Editar replaces it with the loaded record.
            Usuario = new TB_USUARIO();
        }

        private void RegistrarCommands()
        {
            _canSaveCmd = new DelegateCommand<object>(Salvar);
            _editCmd = new DelegateCommand<object>(Editar);
            _desabilitaCamposCMD = new DelegateCommand(DesabilitaCampos);
            _adicionarUnidadeUsuarioCmd = new DelegateCommand<object>(AdicionarUnidadeUsuario);
            _excluirUsuUnidadeCmd = new DelegateCommand<object>(ExcluirUsuUnidade);
            _transferUsuarioUnidadeCmd = new DelegateCommand<object>(TransferUsuarioUnidade);
            _desabilitarUsuarioCmd = new DelegateCommand(DesabilitarUsuario);

        }
        private void DesabilitaCampos()
        {
            IsControlVisible = false;
        }
     
        private void Editar(object login)
        {
            // The login comes in through ToString, so a null argument would throw. Both DefineTab
            // overloads check for null before calling this.
            Usuario = _usuarioService.CapturarUsuario(login.ToString());

            // The last OrderBy sets the main order, by system name. The earlier sort by profile
            // name only survives as a tie-break when the sort is stable, as it is in LINQ to
            // Objects.
            ListPerfil = new ObservableCollection<TB_PERFIL>(
                            _perfilService.GetPerfilByUser(_usuario.CO_SEQ_USUARIO).OrderBy(pe => pe.DS_NOME).OrderBy(p => p.TB_SISTEMA.DS_NOME));

            if (_usuario.CO_UNIDADE != null)
            {
                // CapturarUnidade takes a short, so the stored unit code is narrowed here.
                Unidade = _empresaService.CapturarUnidade((short)_usuario.CO_UNIDADE.Value);
            }

            // Appends to the current ListUsuarioUnidade without clearing it first.
            GetUnidadesByUsuario();

            // Only an administrator may change the login of an existing user.
            if (!UsuarioWPF.IsAdministradorNew())
            {
                LoginReadOnly = true;
            }
        }

        private void GetUnidadesByUsuario()
        {
            // Returns unit codes only, so each unit costs one more CapturarUnidade call below.
            var unis = _usuarioService.GetUnidadesByUsuario(this.Usuario.CO_SEQ_USUARIO);

            foreach (int uni in unis)
            {
                var unidade = _empresaService.CapturarUnidade((short)uni);

                // The main unit is kept in Unidade and is not listed as an extra unit. Editar loads
                // it before calling this; a user with no main unit has every unit listed.
                if (Unidade == null || unidade.CO_SEQ_UNIDADE != Unidade.CO_SEQ_UNIDADE)
                {
                    ListUsuarioUnidade.Add(new UsuarioUnidade
                    {
                        IdUnidade = unidade.CO_SEQ_UNIDADE,
                        NomeUnidade = unidade.DS_NOME_FINAL,
                        NomeEmpresa = unidade.TB_EMPRESA.DS_NOME_EMPRESA
                    });
                }
            }
        }

        private void Salvar(object obj)
        {
            // The CPF is normalised first, so the duplicate lookup and the saved value use the
            // same form.
            Usuario.NU_CPF = Usuario.NU_CPF.Limpar();
            // The registration date is overwritten on every save, edits included.
            Usuario.DT_CADASTRO = DateTime.Now;

            if (Usuario.CO_EMPRESA != Empresa.CO_SEQ_EMPRESA)
            {
                Usuario.CO_EMPRESA = Empresa.CO_SEQ_EMPRESA;
            }

            // A changed main unit triggers the prompt. For example, if the user had unit 5, the
            // screen now shows unit 7, and no extra unit has id 5, the user is asked to keep 5 as
            // an extra unit. If CO_UNIDADE is already 7, or 5 is already listed, no question is
            // asked.
            if (Usuario.CO_UNIDADE != null && (Usuario.CO_UNIDADE != Unidade.CO_SEQ_UNIDADE && !ListUsuarioUnidade.Any(p => p.IdUnidade == Usuario.CO_UNIDADE)))
            {
                if (Microsoft.Windows.Controls.MessageBox.Show(string.Format("Deseja adicionar a unidade {0} como unidade complementar?", UnidadeAtual),
                        "Security", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    ListUsuarioUnidade.Add(new UsuarioUnidade { IdUnidade = Usuario.CO_UNIDADE.Value, NomeUnidade = UnidadeAtual, NomeEmpresa = Empresa.DS_NOME_EMPRESA });
                }

                UnidadeAtual = Unidade.DS_NOME_UNIDADE;
            }

            // Must be computed before the next line overwrites CO_UNIDADE. In the example above it
            // becomes true, and it stays false when the unit is unchanged.
            IsTransferUnidade = (Usuario.CO_UNIDADE != Unidade.CO_SEQ_UNIDADE);
            Usuario.CO_UNIDADE = Unidade.CO_SEQ_UNIDADE;

            if (!Usuario.TP_SITUACAO.HasValue)
            {
                // A user with no status gets TrocarSenha before saving.
                Usuario.TP_SITUACAO = (short)SituacaoUsuario.TrocarSenha;
            }
            #region validação dos campos

            // These checks run after the record has already been changed above. An early return
            // therefore leaves the cleaned CPF, the new date and the new unit on Usuario, but
            // nothing is written.
            if (IsCreatingUser)
            {
                if (_usuarioService.CapturarUsuarioCPF(Usuario.NU_CPF) != null)
                {
                    var args = new MessageEventArgs("CPF já cadastrado!", TipoBotao.OK,
                                                          TipoInformacao.Error);
                    _eventAggregator.GetEvent<MessageEvent>().Publish(args);
                    return;
                }

                if (_usuarioService.CapturarUsuario(Usuario.DS_LOGIN) != null)
                {
                    var args = new MessageEventArgs("Login já cadastrado!", TipoBotao.OK,
                                                          TipoInformacao.Error);
                    _eventAggregator.GetEvent<MessageEvent>().Publish(args);
                    return;
                }
            }
            #endregion

            // SalvarNovo is called for creation and for edits alike, and the id it returns is
            // stored back on the record.
            Usuario.CO_SEQ_USUARIO = _usuarioService.SalvarNovo(Usuario);

            // On creation the id passed along is read back by CPF. On edit the record's own id is
            // used.
            SalvaUsuarioUnidade(IsEditingUser ? Usuario.CO_SEQ_USUARIO : _usuarioService.CapturarUsuarioCPF(Usuario.NU_CPF).CO_SEQ_USUARIO);

            if (IsCreatingUser)
            {
                // Empties the list after a creation, discarding the reload that
                // SalvaUsuarioUnidade has just done.
                ListUsuarioUnidade = new ObservableCollection<UsuarioUnidade>();

                if (IsUserPortalMe)
                {
                    // The link records the code of the currently logged-in user.
                    _usuarioService.InserirUsuarioPortalMe(Usuario.CO_SEQ_USUARIO,
                                                           UsuarioWPF.GetUser().CodUsuario);
                }
            }

        }

        /// <summary>
        /// Rewrites the user's unit links from ListUsuarioUnidade. idUsuario is used only for the
        /// removal. The new links take their user id from Usuario.CO_SEQ_USUARIO.
        /// </summary>
        public void SalvaUsuarioUnidade(decimal idUsuario)
        {
            // On edit all existing links are removed first, so the list becomes the full new set
            // rather than a delta.
            if (IsEditingUser)
            {
                _usuarioService.RemoverAllUnidadeByUsuario(idUsuario);
            }

            // The main unit is always written as a link, even though it is not shown in the
            // extra-unit list.
            if (!ListUsuarioUnidade.Any(l => l.IdUnidade == Unidade.CO_SEQ_UNIDADE))
            {
                ListUsuarioUnidade.Add(new UsuarioUnidade { IdUnidade = Unidade.CO_SEQ_UNIDADE, NomeUnidade = Unidade.DS_NOME_UNIDADE,NomeEmpresa = Empresa.DS_NOME_EMPRESA });
            }

            // UsuarioUnidade defines no equality, so Distinct compares references. Two entries
            // with the same IdUnidade are both written.
            foreach (var uni in ListUsuarioUnidade.Distinct())
            {
                _usuarioService.AdicionarUsuarioUnidade(new RL_USUARIO_UNIDADE { CO_UNIDADE = uni.IdUnidade, CO_USUARIO = Usuario.CO_SEQ_USUARIO });
            }

            // The list is reloaded from the service. Because the reload leaves out the main unit,
            // the entry added above disappears from the visible list.
            ListUsuarioUnidade = new ObservableCollection<UsuarioUnidade>();
            GetUnidadesByUsuario();
        }

        /// <summary>
        /// Returns true for any parameter. RegistrarCommands does not pass it to any command.
        /// </summary>
        public bool CanSave(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Changes no data. It only raises SaveSuccess, which is false first and then true only for
        /// a user that already has a positive id.
        /// </summary>
        private void DesabilitarUsuario()
        {
            SaveSuccess = false;

            if (_usuario.CO_SEQ_USUARIO > 0)
            {   
                SaveSuccess = true;
            }
        }

        /// <summary>
        /// The argument is ignored and the entry comes from UnidadeComplementar and
        /// EmpresaComplementar. It is inserted at the top with no duplicate check, and a duplicate
        /// id later makes the Single calls in ExcluirUsuUnidade and TransferUsuarioUnidade throw.
        /// </summary>
        private void AdicionarUnidadeUsuario(object coUnidade)
        {
            ListUsuarioUnidade.Insert(0, new UsuarioUnidade
                                                    {
                                                        IdUnidade = UnidadeComplementar.CO_SEQ_UNIDADE,
                                                        NomeUnidade = UnidadeComplementar.DS_NOME_FINAL,
                                                        NomeEmpresa = EmpresaComplementar.DS_NOME_EMPRESA
                                                    });
        }

        private void ExcluirUsuUnidade(object coUnidade)
        {
            // The parameter must parse as an int, and Single throws unless exactly one entry
            // matches. The extra notification follows the collection's own CollectionChanged
            // event.
            ListUsuarioUnidade.Remove(ListUsuarioUnidade.Single(p => p.IdUnidade == int.Parse(coUnidade.ToString())));

            RaisePropertyChanged(() => ListUsuarioUnidade);
        }
        private void TransferUsuarioUnidade(object coUnidade)
        {
            // Transfer swaps roles: the chosen extra unit leaves the list, the current main unit,
            // if any and not listed already, joins it, and the chosen one then becomes the main
            // unit along with its company.
            ListUsuarioUnidade.Remove(ListUsuarioUnidade.Single(p => p.IdUnidade == int.Parse(coUnidade.ToString())));
            if (Unidade != null && !ListUsuarioUnidade.Any(p => p.IdUnidade == Unidade.CO_SEQ_UNIDADE))
            {
                ListUsuarioUnidade.Add(new UsuarioUnidade
                           {
                               IdUnidade = Unidade.CO_SEQ_UNIDADE,
                               NomeUnidade = Unidade.DS_NOME_FINAL,
                               NomeEmpresa = Unidade.TB_EMPRESA.DS_NOME_EMPRESA
                           });
            }

            // short.Parse accepts only -32768 to 32767. A larger code throws here, after the list
            // above has already been changed.
            var unidade = _empresaService.CapturarUnidade(short.Parse(coUnidade.ToString()));

            // When the service returns null, the chosen unit has already left the list and the old
            // main unit may have joined it, but Unidade and Empresa stay as they were.
            if(unidade != null)
            {

                // Empresa is set before Unidade, so both bindings show the new company and unit.
                Empresa = unidade.TB_EMPRESA;
                Unidade = unidade;
            }
        }
        /// <summary>
        /// Any call puts the tab in edit mode. A user is loaded only for a non-null parameter,
        /// given as the login.
        /// </summary>
        public void DefineTab(object parameter)
        {

            IsEditingUser = true;
            IsCreatingUser = false;
            if (parameter != null)
            {
                Editar(parameter);
            }
        }
        /// <summary>
        /// A null or empty dictionary leaves the view model in create mode. Keys are checked before
        /// the indexer, so absent keys cause no KeyNotFoundException.
        /// </summary>
        public void DefineTab(IDictionary<string, object> parameters)
        {
            if (parameters != null && parameters.Count() > 0)
            {
                IsEditingUser = true;
                IsCreatingUser = false;

                // Only the presence of a non-null value matters, not what it is. This runs before
                // Editar, so the fields are hidden before the user loads.
                if (parameters.Where(p => p.Key.Equals("DesabilitaCampos")).Count() > 0 && parameters["DesabilitaCampos"] != null)
                {
                    DesabilitaCampos();
                }

                if (parameters.Where(p => p.Key.Equals("Login")).Count() > 0 && parameters["Login"] != null)
                {
                    Editar(parameters["Login"]);
                }
            }
        }
    }

    /// <summary>
    /// One row of the extra-unit list, keyed by IdUnidade in every lookup above. The class defines
    /// no equality of its own.
    /// </summary>
    public class UsuarioUnidade
    {
        public string NomeUnidade { get; set; }
        public string NomeEmpresa { get; set; }
        public int IdUnidade { get; set; }
    }
}
