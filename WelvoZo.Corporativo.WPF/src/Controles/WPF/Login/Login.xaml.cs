/*
 * Runs a WPF sign-in window over a security principal. Logar builds a Principal from the typed
 * login and password, installs it on the AppDomain and the thread, and reloads the stored user. It
 * then closes the window, opens a change-password panel, or opens a panel asking for company and
 * unit. A self-registration panel also lives in the window; btnCancelar_Click hides all three
 * panels and LimparCampos resets their fields. Callers read LoginValido, which becomes true after
 * ValidarPerfilEUnidade succeeds, a unit is saved or a password is changed. Company and unit
 * combos are filled through the shared ComboEmpresa and ComboUnidades collections, limited to
 * ListaUnidadeEmpresa when the user's units were loaded.
 */
#pragma warning disable 1591
//----------------------------------------------------------------------
#region Imports
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WelvoZo.Core.Security;
using WelvoZo.Core.Security.WPF;
using WelvoZo.Corporativo.ServiceClient.EmpresaService;
using WelvoZo.Corporativo.ServiceClient.UsuarioService;
using System.Configuration;
using System.Security.Policy;
using System.ServiceModel;
using System.Collections.ObjectModel;
using WelvoZo.Corporativo.ServiceClient.PerfilService;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Core.Security.POCO;
using TB_EMPRESA = WelvoZo.Corporativo.POCO.TB_EMPRESA;
using SituacaoUsuario = WelvoZo.Core.Security.TOB.Enums.SituacaoUsuario;

#endregion
namespace WelvoZo.Controles.WPF.Login
{
    /// <summary>
    /// Interaction logic for Login.xaml
    /// </summary>
    public partial class Login : SecurityWindowsControl
    {
        #region Propriedades e Atributos

        /// <summary>
        /// LoginValido reads this flag. It is set true by a passing ValidarPerfilEUnidade, a saved
        /// unit or a changed password, and set back to false whenever another panel must be
        /// completed first.
        /// </summary>
        private bool _loginValido = false;
        /// <summary>
        /// Obtém se o login foi válido ou não.
        /// </summary>
        public bool LoginValido
        {
            get { return _loginValido; }
        }

        /// <summary>
        /// Company queries for PreencheEmpresa, PreencheUnidades and GetUnidadesEmpresasDoUsuario
        /// all go through this single client, created with the window.
        /// </summary>
        private EmpresaServiceClient _empresaService = new EmpresaServiceClient();
        /// <summary>
        /// ValidarPerfilEUnidade loads here the units the signed-in user is linked to. While it has
        /// entries, the company and unit combos offer only these; while it is empty, they fall back
        /// to every company and to the service's unit filter.
        /// </summary>
        private List<TB_UNIDADE> ListaUnidadeEmpresa { get; } = new List<TB_UNIDADE>();

        /// <summary>
        /// Both unit combos bind to this one collection. PreencheUnidades empties and refills it,
        /// so a combo bound to it earlier also shows the new items.
        /// </summary>
        private ObservableCollection<TB_UNIDADE> _comboUnidades = new ObservableCollection<TB_UNIDADE>();
        public ObservableCollection<TB_UNIDADE> ComboUnidades
        {
            get { return _comboUnidades; }
            set { _comboUnidades = value; }
        }

        /// <summary>
        /// The registration panel and the unit panel share this collection for their company
        /// combos, and PreencheEmpresa rebuilds it on each fill.
        /// </summary>
        private ObservableCollection<TB_EMPRESA> _comboEmpresa = new ObservableCollection<TB_EMPRESA>();
        public ObservableCollection<TB_EMPRESA> ComboEmpresa
        {
            get { return _comboEmpresa; }
            set { _comboEmpresa = value; }
        }

        private UsuarioServiceClient _usuarioService = new UsuarioServiceClient();

        private PerfilServiceClient _perfilService = new PerfilServiceClient();

        /// <summary>
        /// Starts as the TB_USUARIO built here and is replaced in Logar by the stored record.
        /// ValidarPerfilEUnidade reads its situation, and btnConfirmarTrocaSenha_Click saves it
        /// with the new hash.
        /// </summary>
        private TB_USUARIO currentUser = new TB_USUARIO();

        public int UsuarioSistema
        {
            get
            {
                // Read on every access. A missing or empty setting throws with the ERRO_001 text,
                // and a non-numeric one makes Convert.ToInt32 throw a FormatException.
                if (String.IsNullOrEmpty(ConfigurationManager.AppSettings["UsuarioSistema"]))
                {
                    throw new Exception(String.Format(ResourcesControles.ERRO_001, "Usuario Sistema"));
                }
                return Convert.ToInt32(ConfigurationManager.AppSettings["UsuarioSistema"]);
            }
        }

        public string[] CoPerfil
        {
            get
            {
                // Read on every access and split on commas with no trimming, so "1,3" gives "1"
                // and "3" while "1, 3" gives "1" and " 3". A missing or empty setting throws.
                if (String.IsNullOrEmpty(ConfigurationManager.AppSettings["PerfilAutoCadastro"]))
                {
                    throw new Exception(String.Format(ResourcesControles.ERRO_001, "PerfilAutoCadastro"));
                }
                return ConfigurationManager.AppSettings["PerfilAutoCadastro"].Split(',');
            }
        }

        /// <summary>
        /// Holds the typed password of the last completed sign-in; Logar sets it just before
        /// closing the window.
        /// </summary>
        private string _passwordUsuario = string.Empty;
        public string PasswordUsuario
        {
            get
            {
                return this._passwordUsuario;
            }
            set
            {
                this._passwordUsuario = value;
            }
        }

        #endregion

        #region Construtores

        public Login()
        {
            InitializeComponent();
            // When the thread already carries a CLIdentity, the profile and unit checks run at
            // once and may open the unit panel. At that point currentUser is still the field
            // initializer's TB_USUARIO, not a record loaded by Logar.
            if (System.Threading.Thread.CurrentPrincipal.Identity.GetType() == typeof(CLIdentity))
            {
                _loginValido = this.ValidarPerfilEUnidade();
            }
            else
            {
                txtUsuario.Focus();
            }
        }

        /// <summary>
        /// Valida o perfil e o unidade do usuario logado
        /// </summary>
        private bool ValidarPerfilEUnidade()
        {
            // When the user holds none of the six listed roles, AssociarPerfis reloads UsuarioWPF
            // so the checks after this one see its current state. A failed reload only shows a
            // message, and the unit check still runs.
            if (!UsuarioWPF.IsAdministrador() && !UsuarioWPF.IsOperadorMalote() && !UsuarioWPF.IsOperadorMicrofilme()
              && !UsuarioWPF.IsOperadorProtocolo() && !UsuarioWPF.IsSupervisorMicrofilme() && !UsuarioWPF.IsSupervisorProtocolo())
            {
                AssociarPerfis(UsuarioWPF.GetUser().CodUsuario);
            }

            // A unit code of zero or less means the user has no unit yet; any positive code
            // accepts the sign-in straight away.
            if (UsuarioWPF.UnidadeUsuario <= 0)
            {
                // Users in situation 2 or 5 must change their password first. They are accepted
                // here so that Logar can show the change panel, and the unit question is asked
                // after the change. Situation 3 is accepted so that Logar reaches its inactive check.
                if (currentUser.TP_SITUACAO == (short)SituacaoUsuario.TrocarSenha || currentUser.TP_SITUACAO == (short)SituacaoUsuario.Desabilitado || currentUser.TP_SITUACAO == (short)SituacaoUsuario.ZerarSenha)
                    return true;

                // The list is cleared before refilling so no entries from an earlier call remain.
                // When the user has no unit codes, GetUnidadesEmpresasDoUsuario returns this same
                // list, now empty, so AddRange adds nothing and the count check below returns
                // true.
                ListaUnidadeEmpresa.Clear();
                ListaUnidadeEmpresa.AddRange(GetUnidadesEmpresasDoUsuario());

                // With no linked units there is nothing to choose from, so the sign-in is accepted
                // without a unit.
                if (ListaUnidadeEmpresa.Count <= 0)
                    return true;

                // Otherwise the unit panel opens with the companies of the linked units, and the
                // method returns false, its only false result. btnInfoUnidadeSalvar_Click
                // completes the sign-in from that panel.
                this.brdInfoUnidade.Visibility = System.Windows.Visibility.Visible;
                this.PreencheEmpresa(cboInfoUnidadeEmpresa);
                cboInfoUnidadeUnidadeRenriLix.Focus();
                return false;
            }
            return true;
        }

        #endregion

        #region Métodos de Eventos

        private void Label_MouseUp(object sender, MouseButtonEventArgs e)
        {
        }

        private void EsqueciSenha_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // The login is trimmed, so a field holding only spaces counts as blank and is rejected
            // before any service call.
            string login = txtUsuario.Text.Trim();

            if (string.IsNullOrWhiteSpace(login))
            {
                MessageBox.Show("Preencha seu login.", "Security", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // This is the security library's user service, a separate client from _usuarioService;
            // it looks up the login, sends the new password and masks the e-mail.
            var service = new WelvoZo.Core.Security.UsuarioService.UsuarioServiceClient();
            TB_USUARIO usuario = service.CapturarUsuario(login);

            if (usuario != null)
            {
                // A found user who fails the 45-day check is stopped here, before the question. An
                // unknown login still sees the confirmation and is rejected only after Yes.
                if (!_usuarioService.VerificarAcesso45DiasDominio(usuario.CO_SEQ_USUARIO))
                {
                    MessageBox.Show("Você não possui permissão de acesso.", "Permissão", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
            }

            // The last argument makes No the default button, so pressing Enter on this dialog
            // cancels the recovery.
            var result = MessageBox.Show("Recuperar Senha irá gerar uma nova senha aleatória para seu usuário. Deseja confirmar esta operação?",
                                         "Security",
                                         MessageBoxButton.YesNo,
                                         MessageBoxImage.Question,
                                         MessageBoxResult.No);

            if (result != MessageBoxResult.Yes)
                return;

            //Usuário ou senha inválido
            if (usuario == null)
            {
                MessageBox.Show("Login inválido.", "Security", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // LembrarSenha reports whether the new password went out. Only on true is the login
            // field cleared, the masked address shown and a log entry written.
            bool enviouEmail = service.LembrarSenha(usuario.CO_SEQ_USUARIO);

            if (enviouEmail)
            {
                txtUsuario.Text = "";

                string email = service.TratarEmailAsteriscos(usuario.DS_EMAIL);
                
                MessageBox.Show(string.Format(ResourcesControles.SUCESSO_002,email),
                              "Security",
                              MessageBoxButton.OK,
                              MessageBoxImage.Information);

                // CO_SISTEMA comes from the CLAuthentication.Sistema setting through int.Parse,
                // which throws if the setting is missing or not a number.
                _usuarioService.InserirLogAcaoLogin(new TB_LOG_ACAO
                {
                    CO_USUARIO = usuario.CO_SEQ_USUARIO,
                    DS_ACAO = "LOGIN",
                    DT_ACAO = DateTime.Now,
                    CO_SISTEMA = int.Parse(ConfigurationManager.AppSettings["CLAuthentication.Sistema"]),
                    CO_EMPRESA = usuario.CO_EMPRESA,
                    CO_UNIDADE = usuario.CO_UNIDADE
                });

                // Null arguments are enough because btnCancelar_Click reads neither; it collapses
                // every panel and clears every field.
                btnCancelar_Click(null, null);
            }
            else
            {
                MessageBox.Show(ResourcesControles.SUCESSO_003,
                                 "Security",
                                 MessageBoxButton.OK,
                                 MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Only shows the panel and refills the companies, so values that
        /// CarregarDadosUsuarioAntigo put in the fields before calling it are kept.
        /// </summary>
        private void Cadastrar_MouseUp(object sender, MouseButtonEventArgs e)
        {
            this.brdCadastrar.Visibility = Visibility.Visible;
            this.PreencheEmpresa(cboEmpresa);
            txtCpfUsuario.Focus();
        }

        private void btnCancelar_Click(object sender, RoutedEventArgs e)
        {
            // All three panels are collapsed together, whichever of them is open.
            this.brdTrocarSenha.Visibility = Visibility.Collapsed;
            this.brdCadastrar.Visibility = Visibility.Collapsed;
            this.brdInfoUnidade.Visibility = Visibility.Collapsed;

            LimparCampos();
        }

        #endregion

        #region Métodos de Apoio

        private void PreencheEmpresa(ComboBox combo)
        {
            // The shared collection is emptied and the combo detached before refilling, so the
            // combo drops its previous sorted view.
            if (ComboEmpresa.Count > 0)
            {
                ComboEmpresa.Clear();
                combo.ItemsSource = null;
            }

            if (ListaUnidadeEmpresa.Count > 0)
            {
                foreach (var uni in ListaUnidadeEmpresa)
                {
                    // Contains relies on TB_EMPRESA's equality, so several units pointing to equal
                    // company objects add that company once.
                    if (!ComboEmpresa.Contains(uni.TB_EMPRESA))
                        ComboEmpresa.Add(uni.TB_EMPRESA);
                }
            }
            else
            {
                // Without linked units, every company the service lists is offered.
                foreach (var emp in _empresaService.ListarEmpresa().OrderBy(emp => emp.DS_NOME_EMPRESA)
                    .ToArray())
                {
                    ComboEmpresa.Add(emp);
                }
            }

            // The combo receives a sorted LINQ sequence rather than the collection, so later
            // changes to ComboEmpresa reach it only when this method assigns ItemsSource again.
            combo.ItemsSource = ComboEmpresa.OrderBy(emp => emp.DS_NOME_EMPRESA);
            combo.DisplayMemberPath = "DS_NOME_EMPRESA";
        }

        private List<TB_UNIDADE> GetUnidadesEmpresasDoUsuario()
        {
            // Unit codes of the user currently known to UsuarioWPF, which Logar has just installed
            // as the principal.
            var ListaUnidades = _usuarioService.GetUnidadesByUsuario(UsuarioWPF.GetUser().CodUsuario);

            var uni = new Unidade
            {
                Codigos = ListaUnidades
            };

            // The rows returned feed PreencheEmpresa, which reads each row's TB_EMPRESA, and
            // PreencheUnidades, which filters on CO_EMPRESA. With no codes, the current
            // ListaUnidadeEmpresa is returned instead of a new list.
            return ListaUnidades.Count > 0
                ? _empresaService.FilterUnitNotPaged(uni, new ObservableCollection<string> { "TB_EMPRESA" }).ToList()
                : this.ListaUnidadeEmpresa;
        }

        private void PreencheUnidades(short coEmpresa, ComboBox combo)
        {
            if (ComboUnidades.Count > 0)
            {
                ComboUnidades.Clear();
                combo.ItemsSource = null;
            }

            if (ListaUnidadeEmpresa.Count > 0)
            {
                // Example: with linked units in companies 1 and 2, choosing company 2 lists only
                // the units whose CO_EMPRESA is 2, sorted by DS_NOME_UNIDADE.
                foreach (var uni in ListaUnidadeEmpresa.Where(emp => emp.CO_EMPRESA == coEmpresa)
                    .OrderBy(uni => uni.DS_NOME_UNIDADE))
                {
                    ComboUnidades.Add(uni);
                }
            }
            else
            {
                // Without linked units, the service is asked for every unit of the chosen company,
                // passing an empty name list.
                var uni = new Unidade
                {
                    Empresa = new Empresa
                    {
                        Codigo = coEmpresa
                    }
                };

                foreach (var unidade in _empresaService.FilterUnitNotPaged(uni, new ObservableCollection<string>()).OrderBy(unidade => unidade.DS_NOME_UNIDADE)
                    .ToArray())
                {
                    ComboUnidades.Add(unidade);
                }
            }

            // Bound to the collection itself, so later Clear and Add calls show up without
            // rebinding.
            combo.ItemsSource = ComboUnidades;
            combo.DisplayMemberPath = "DS_NOME_UNIDADE";
        }

        #endregion

        #region Métodos de Eventos

        private void txtSenha_KeyUp(object sender, KeyEventArgs e)
        {
            // Return takes the same path as clicking the next image, with null sender and
            // arguments.
            if (e.Key == Key.Return)
            {
                imgNext_MouseLeftButtonDown(null, null);
            }

            // KeyUp runs after the key is released, so the state is exactly Toggled while Caps
            // Lock is on; the warning image and text follow it on each key release.
            if (Keyboard.GetKeyStates(Key.Capital) == KeyStates.Toggled)
            {
                imgCapsLock.Visibility = System.Windows.Visibility.Visible;
                txtCapsLock.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                imgCapsLock.Visibility = System.Windows.Visibility.Collapsed;
                txtCapsLock.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        private void imgNext_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Both fields are read at the moment of the call, so the values typed so far are sent
            // to Logar.
            var usuario = txtUsuario.Text;
            var senha = txtSenha.Password;

            Logar(usuario, senha);
        }

        private void Logar(string usuario, string senha)
        {
            bool usuarioExiste = false, permissao = false;
            Principal pri;

            // Principal reports through two out flags: usuarioExiste is false for an unknown or a
            // disabled login, and permissao (more than 45 days without a login) is used below both
            // to report a blocked account and to recognise a reset password. A security service
            // that cannot be reached throws.
            try
            {
                pri = new Principal(usuario, senha, out usuarioExiste, out permissao);
            }
            catch (Exception ex) when (ex is CommunicationException || ex is TimeoutException)
            {
                /* SECURITY */
                MessageBox.Show(ResourcesControles.ERRO_005, "Alerta", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // A null Identity means sign-in failed: no permission, an inactive user, or a wrong
            // login or password.
            if (pri.Identity == null)
            {
                /* PERMISSAO */
                if (permissao)
                    MessageBox.Show("Você não possui permissão de acesso.", "Alerta", MessageBoxButton.OK, MessageBoxImage.Warning);
                /* INATIVO */
                else if (!usuarioExiste && (currentUser = _usuarioService.CapturarUsuario(usuario)) != null && currentUser.TP_SITUACAO == (short)SituacaoUsuario.Desabilitado)
                    UsuarioInativo();
                /* LOGIN */
                else
                    MessageBox.Show(ResourcesControles.ERRO_004, "Alerta", MessageBoxButton.OK, MessageBoxImage.Warning);

                // Each failed sign-in stops here with the window open and _loginValido unchanged.
                // The inactive branch above also stores the looked-up record in currentUser before
                // UsuarioInativo ends the application.
                return;
            }

            // The as cast gives null for any other identity type, so the reset check below is
            // skipped and the flow continues.
            CLIdentity identity = pri.Identity as CLIdentity;

            // A user in TrocarSenha with the permissao flag set is only told that the password was
            // reset and mailed. The method returns before the principal is installed, so the user
            // must sign in again with the mailed password.
            if (identity != null
                && identity.SituacaoUsuario == (int)SituacaoUsuario.TrocarSenha
                && permissao)
            {
                // The address is shown masked by TratarEmailAsteriscos rather than in full.
                string email = _usuarioService.TratarEmailAsteriscos(identity.Email);
                MessageBox.Show(
                    string.Format(
                        "A sua senha foi reiniciada. A nova senha foi enviada para o endereço de e-mail {0} que consta no seu cadastro de usuário.", email), "Alerta", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // The principal is set on both the AppDomain and the current thread. The constructor
            // recognises a signed-in user by the thread principal's identity type, and the
            // UsuarioWPF calls that follow act on the user signed in here.
            // The AppDomain's default principal can be set once only; a second sign-in in this
            // process (after a cancelled panel, or over the Windows account's) keeps the thread's.
            try
            {
                AppDomain.CurrentDomain.SetThreadPrincipal(pri);
            }
            catch (PolicyException)
            {
            }
            System.Threading.Thread.CurrentPrincipal = pri;

            // The user is reloaded after the principal is installed, because ValidarPerfilEUnidade
            // reads currentUser's situation and btnConfirmarTrocaSenha_Click saves this record. A
            // null result leaves the window open and LoginValido as it was.
            currentUser = _usuarioService.CapturarUsuario(usuario);
            if (currentUser == null)
            {
                return;
            }

            // A false result means the unit panel is now showing, so the sign-in waits for
            // btnInfoUnidadeSalvar_Click.
            _loginValido = this.ValidarPerfilEUnidade();

            if (!_loginValido)
            {
                return;
            }

            // The change-password panel opens with the login filled in and locked. LoginValido
            // stays false until btnConfirmarTrocaSenha_Click saves the new hash.
            if (currentUser.TP_SITUACAO == (short)SituacaoUsuario.TrocarSenha || currentUser.TP_SITUACAO == (short)SituacaoUsuario.ZerarSenha)
            {
                brdTrocarSenha.Visibility = Visibility.Visible;
                txtUsuarioTrocar.Text = usuario;
                txtUsuarioTrocar.IsEnabled = false;
                _loginValido = false;
                return;
            }

            // A disabled user found at this stage also ends the application through
            // UsuarioInativo.
            if (currentUser.TP_SITUACAO == (short)SituacaoUsuario.Desabilitado)
            {
                _loginValido = false;
                UsuarioInativo();
                return;
            }

            // Reached only by an active user who has a unit or has no units to choose from.
            // LoginValido is already true, and the typed password stays readable through
            // PasswordUsuario after the window closes.
            PasswordUsuario = senha;

            Close();
        }

        private void UsuarioInativo()
        {
            // Application.Current.Shutdown ends the whole application, not only this window, after
            // the warning is dismissed.
            MessageBox.Show("Usuário inativo!", "Aviso", MessageBoxButton.OK, MessageBoxImage.Warning);
            Application.Current.Shutdown();
        }

        private void CarregarDadosUsuarioAntigo(TB_USUARIO_ANTIGO usuarioAntigo)
        {
            if (usuarioAntigo != null)
            {
                // The numeric CPF is padded to eleven digits, so 1234567890 becomes "01234567890";
                // a missing value leaves the field empty.
                txtCpfUsuario.Text = usuarioAntigo.num_cpf.HasValue ? usuarioAntigo.num_cpf.Value.ToString().PadLeft(11, '0') : string.Empty;
                txtEmailUsuario.Text = usuarioAntigo.txt_email.Trim();
                txtLoginUsuario.Text = usuarioAntigo.txt_nome.Trim();
                txtNomeUsuario.Text = usuarioAntigo.txt_nome_usuario.Trim();
                pssSenhaUsuario.Password = string.Empty;
                pssConfSenhaUsuario.Password = string.Empty;
                cbDataNasc.Value = usuarioAntigo.dat_nascimento;
                cboEmpresa.SelectedIndex = -1;
                cboUnidadeRenriLix.SelectedIndex = -1;
                // Shows the registration panel over the loaded values with both password fields
                // and both combos reset.
                this.Cadastrar_MouseUp(null, null);
            }
        }

        private void imgClose_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Closing does not touch _loginValido, so a caller sees true only if a completing path
            // ran before.
            Close();
        }

        #endregion

        #region Cadastrar usuario
        private void btnCadastrarUsuario_Click(object sender, RoutedEventArgs e)
        {
            // ValidaCampos has checked every field and both combo selections before any of them is
            // read below.
            if (this.ValidaCampos())
            {
                TB_USUARIO novo_usuario = new TB_USUARIO();
                // Only the hash from Encriptador.CriarHash is stored; the typed password is reused
                // below for the automatic sign-in.
                novo_usuario.DS_HASH = Encriptador.CriarHash(pssSenhaUsuario.Password);
                novo_usuario.CO_UNIDADE = (cboUnidadeRenriLix.SelectedValue as TB_UNIDADE).CO_SEQ_UNIDADE;
                novo_usuario.TP_SITUACAO = (short)SituacaoUsuario.Ativo;
                novo_usuario.CO_EMPRESA = (cboEmpresa.SelectedItem as TB_EMPRESA).CO_SEQ_EMPRESA;
                novo_usuario.DS_EMAIL = txtEmailUsuario.Text;
                novo_usuario.DS_NOME = txtNomeUsuario.Text;
                novo_usuario.NU_MATRICULA = null;
                novo_usuario.DS_LOGIN = txtLoginUsuario.Text;
                // Dots and dash are stripped, so "123.456.789-09" is saved and searched as
                // "12345678909".
                novo_usuario.NU_CPF = txtCpfUsuario.Text.Replace(".", "").Replace("-", "");
                // Parsed with the current culture, the same text ValidaDataNascimento already
                // parsed.
                novo_usuario.DT_NASCIMENTO = DateTime.Parse(cbDataNasc.Text);
                novo_usuario.DT_CADASTRO = DateTime.Now;

                try
                {
                    // The login is checked first, then the CPF. A match on either stops with a
                    // message before anything is saved.
                    var usu = this._usuarioService.CapturarUsuario(novo_usuario.DS_LOGIN);

                    if (usu != null)
                    {
                        MessageBox.Show("Ja existe um usuário com o mesmo login."
                                      , "Aviso"
                                      , MessageBoxButton.OK
                                      , MessageBoxImage.Asterisk);
                        return;
                    }

                    usu = this._usuarioService.CapturarUsuarioCPF(novo_usuario.NU_CPF);

                    if (usu != null)
                    {
                        MessageBox.Show(string.Format("Já existe um usuário com o CPF informado. Login: {0}", usu.DS_LOGIN)
                                      , "Aviso"
                                      , MessageBoxButton.OK
                                      , MessageBoxImage.Asterisk);
                        return;
                    }

                    this._usuarioService.SalvarNovo(novo_usuario);

                    // The new user is read back by login after saving, to obtain the stored
                    // CO_SEQ_USUARIO.
                    novo_usuario = this._usuarioService.CapturarUsuario(novo_usuario.DS_LOGIN);

                    this.AssociarPerfis(novo_usuario.CO_SEQ_USUARIO);

                    this.brdCadastrar.Visibility = Visibility.Collapsed;

                    // Signs in with the new login and the typed password. Logar shows its own
                    // messages and closes the window if the sign-in completes.
                    this.Logar(novo_usuario.DS_LOGIN, pssSenhaUsuario.Password);
                }
                catch (Exception exception)
                {
                    // A service failure anywhere in these steps is reported with the exception's
                    // own message instead of propagating.
                    MessageBox.Show(exception.Message, "Alerta", MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
        }

        /// <summary>
        /// Reloads UsuarioWPF. A failure is reported and swallowed so the caller carries on.
        /// </summary>
        private void AssociarPerfis(decimal codUsuario)
        {
            try
            {
                UsuarioWPF.Recarregar();
            }
            catch (Exception)
            {
                MessageBox.Show("Não foi possível associar o(s) perfil(is) ao usuário!", "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void LimparCampos()
        {
            // Clears the inputs of the sign-in and of all three panels and deselects all four
            // combos. ComboEmpresa, ComboUnidades and ListaUnidadeEmpresa keep their contents.
            txtCpfUsuario.Text = string.Empty;
            txtEmailUsuario.Text = string.Empty;
            txtLoginUsuario.Text = string.Empty;
            txtNomeUsuario.Text = string.Empty;
            txtNova.Password = string.Empty;
            txtRepetir.Password = string.Empty;
            txtSenha.Password = string.Empty;
            txtUsuario.Text = string.Empty;
            txtUsuarioTrocar.Text = string.Empty;
            pssSenhaUsuario.Password = string.Empty;
            pssConfSenhaUsuario.Password = string.Empty;
            cboUnidadeRenriLix.SelectedIndex = -1;
            cboEmpresa.SelectedIndex = -1;
            cbDataNasc.Text = string.Empty;
            cboInfoUnidadeUnidadeRenriLix.SelectedIndex = -1;
            cboInfoUnidadeEmpresa.SelectedIndex = -1;
        }

        private bool ValidaCampos()
        {
            // The checks run in this order and stop at the first failure, showing only that
            // field's message.
            if (!this.ValidaCpf())
            {
                MessageBox.Show(string.Format(ResourcesControles.VALIDACAO_001, "CPF"), "Alerta", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            if (this.txtCpfUsuario.Text.Length < 14)
            {
                MessageBox.Show(ResourcesControles.VALIDACAO_002, "Alerta", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            // The empty check comes first because ValidaDataNascimento hands the text to
            // DateTime.Parse.
            if (String.IsNullOrEmpty(cbDataNasc.Text) || !ValidaDataNascimento())
            {
                MessageBox.Show(string.Format(ResourcesControles.VALIDACAO_001, "Data de nascimento"), "Alerta", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            if (String.IsNullOrEmpty(txtNomeUsuario.Text))
            {
                MessageBox.Show(string.Format(ResourcesControles.VALIDACAO_001, "Usuário"), "Alerta", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            if (String.IsNullOrEmpty(txtEmailUsuario.Text) || !ValidaEmail())
            {
                MessageBox.Show(string.Format(ResourcesControles.VALIDACAO_001, "Email do usuário"), "Alerta", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            if (cboEmpresa.SelectedItem == null)
            {
                MessageBox.Show(string.Format(ResourcesControles.VALIDACAO_003, "Empresa"), "Alerta", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            if (cboUnidadeRenriLix.SelectedItem == null)
            {
                MessageBox.Show(string.Format(ResourcesControles.VALIDACAO_003, "Unidade"), "Alerta", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            if (String.IsNullOrEmpty(txtLoginUsuario.Text))
            {
                MessageBox.Show(string.Format(ResourcesControles.VALIDACAO_001, "Login"), "Alerta", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            // Names and logins need at least six characters: "abcde" fails and "abcdef" passes.
            if (txtNomeUsuario.Text.Length < 6)
            {
                MessageBox.Show(string.Format(ResourcesControles.VALIDACAO_004, "Nome usuário"), "Alerta", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            if (txtLoginUsuario.Text.Length < 6)
            {
                MessageBox.Show(string.Format(ResourcesControles.VALIDACAO_004, "Login usuário"), "Alerta", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            if (String.IsNullOrEmpty(pssSenhaUsuario.Password))
            {
                MessageBox.Show(string.Format(ResourcesControles.VALIDACAO_001, "senha"), "Alerta", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            if (String.IsNullOrEmpty(pssConfSenhaUsuario.Password))
            {
                MessageBox.Show(string.Format(ResourcesControles.VALIDACAO_005, "confirmação da senha"), "Alerta", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            if (!ValidaConfirmacaoSenha())
            {
                MessageBox.Show(ResourcesControles.VALIDACAO_006, "Alerta", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            return true;
        }

        private bool ValidaConfirmacaoSenha()
        {
            // string.Equals compares ordinally, so the two passwords must match exactly, including
            // letter case.
            if (pssSenhaUsuario.Password.Equals(pssConfSenhaUsuario.Password))
            {
                return true;
            }
            return false;
        }

        private bool ValidaDataNascimento()
        {
            // Only a date later than the current moment fails, so today's date passes.
            if (DateTime.Parse(cbDataNasc.Text) > DateTime.Now)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Valida o email digitado na caixa de texto deixando-a no padrão para validação do e-mail.
        /// </summary>
        /// <returns>Retorna Verdadeiro caso ele seja valido ou falso caso não.</returns>
        private bool ValidaEmail()
        {
            Regex regex = new Regex(@"^([0-9a-zA-Z]([-.\w]*[0-9a-zA-Z])*@([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,9})$");

            if (regex.IsMatch(txtEmailUsuario.Text))
            {
                return true;
            }
            return false;
        }

        private bool ValidaCpf()
        {
            // Needs exactly the dotted form, e.g. "123.456.789-09"; the bare "12345678909" fails.
            Regex regex = new Regex(@"^\d{3}\.\d{3}\.\d{3}\-\d{2}$");

            if (regex.IsMatch(txtCpfUsuario.Text))
            {
                return true;
            }
            return false;
        }

        private void cboEmpresa_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Each panel routes its own company combo to its own unit combo through
            // EmpresaSelecionada.
            EmpresaSelecionada(cboEmpresa, cboUnidadeRenriLix);
        }

        private void cboInfoUnidadeEmpresa_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            EmpresaSelecionada(cboInfoUnidadeEmpresa, cboInfoUnidadeUnidadeRenriLix);
        }

        private void EmpresaSelecionada(ComboBox cboEmpresa, ComboBox cboUnidade)
        {
            TB_EMPRESA selectEmpresa = null;

            selectEmpresa = (TB_EMPRESA)cboEmpresa.SelectedItem;

            // A cleared selection gives null and leaves the unit list as it was.
            if (selectEmpresa != null)
            {
                PreencheUnidades(selectEmpresa.CO_SEQ_EMPRESA, cboUnidade);
            }
        }

        #endregion

        private void SecurityWindowsControl_Loaded(object sender, RoutedEventArgs e)
        {
        }

        #region Unidade do usuário

        private void btnInfoUnidadeSalvar_Click(object sender, RoutedEventArgs e)
        {
            // Both a company and a unit are required before anything is read from the service.
            if (cboInfoUnidadeEmpresa.SelectedItem == null)
            {
                MessageBox.Show(string.Format(ResourcesControles.VALIDACAO_003, "Empresa"), "Alerta", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            if (cboInfoUnidadeUnidadeRenriLix.SelectedItem == null)
            {
                MessageBox.Show(string.Format(ResourcesControles.VALIDACAO_003, "Unidade"), "Alerta", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            try
            {
                // The signed-in user's record is looked up by login, given the chosen company and
                // unit, and saved through SalvarNovo.
                TB_USUARIO novo_usuario = this._usuarioService.CapturarUsuario(UsuarioWPF.GetUser().Login);
                novo_usuario.CO_EMPRESA = (cboInfoUnidadeEmpresa.SelectedItem as TB_EMPRESA).CO_SEQ_EMPRESA;
                novo_usuario.CO_UNIDADE = (cboInfoUnidadeUnidadeRenriLix.SelectedValue as TB_UNIDADE).CO_SEQ_UNIDADE;
                this._usuarioService.SalvarNovo(novo_usuario);
                this.LimparCampos();
                // UsuarioWPF is reloaded so it reflects the saved unit before the window closes
                // with LoginValido true.
                UsuarioWPF.Recarregar();
                _loginValido = true;
                MessageBox.Show("Unidade cadastrada com sucesso!", "Unidade", MessageBoxButton.OK, MessageBoxImage.Information);
                this.Close();
            }
            catch (Exception)
            {
                // On failure the window stays open and _loginValido keeps its previous value.
                MessageBox.Show("Não foi possível salvar a unidade do usuário!", "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        #endregion

        #region Validar Login/Senha Usuario
        private void txtUsuario_KeyUp(object sender, KeyEventArgs e)
        {
            // Same Caps Lock warning as on the password field, shown or hidden on each key
            // release.
            if (Keyboard.GetKeyStates(Key.Capital) == KeyStates.Toggled)
            {
                imgCapsLock.Visibility = System.Windows.Visibility.Visible;
                txtCapsLock.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                imgCapsLock.Visibility = System.Windows.Visibility.Collapsed;
                txtCapsLock.Visibility = System.Windows.Visibility.Collapsed;
            }
        }
        #endregion

        #region Trocar Senha

        private void btnConfirmarTrocaSenha_Click(object sender, RoutedEventArgs e)
        {
            // An empty new password is not saved; the panel stays open for another try.
            if (String.IsNullOrEmpty(txtNova.Password))
            {
                MessageBox.Show(string.Format(ResourcesControles.VALIDACAO_001, "nova senha"), "Alerta", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // Compared ordinally, so the repeated password must match exactly.
            if (txtNova.Password.Equals(txtRepetir.Password))
            {
                // The record Logar loaded into currentUser is saved with the new hash and the
                // Ativo situation.
                currentUser.DS_HASH = Encriptador.CriarHash(txtNova.Password);
                currentUser.TP_SITUACAO = (short)SituacaoUsuario.Ativo;
                _usuarioService.SalvarNovo(currentUser);
                _loginValido = true;
                brdTrocarSenha.Visibility = Visibility.Collapsed;
                MessageBox.Show("Senha alterada com sucesso!", "Trocar Senha", MessageBoxButton.OK, MessageBoxImage.Information);
                // currentUser is now Ativo, so ValidarPerfilEUnidade no longer returns early for a
                // user without a unit and may open the unit panel. In that case the window stays
                // open with LoginValido false.
                if (!this.ValidarPerfilEUnidade())
                {
                    _loginValido = false;
                    return;
                }
                Close();
            }
            else
            {
                MessageBox.Show("Nova senha repetida incorretamente!", "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void txtNovaSenha_KeyUp(object sender, KeyEventArgs e)
        {
            if (Keyboard.GetKeyStates(Key.Capital) == KeyStates.Toggled)
            {
                imgCLock.Visibility = System.Windows.Visibility.Visible;
                txtCLock.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                // Hidden keeps the warning's layout space, unlike the Collapsed used for the
                // sign-in field's warning.
                imgCLock.Visibility = System.Windows.Visibility.Hidden;
                txtCLock.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        private void txtRepetirSenha_KeyUp(object sender, KeyEventArgs e)
        {
            if (Keyboard.GetKeyStates(Key.Capital) == KeyStates.Toggled)
            {
                imgCLock.Visibility = System.Windows.Visibility.Visible;
                txtCLock.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                // Shares the warning image and text with the new-password field, so typing in
                // either updates the same pair.
                imgCLock.Visibility = System.Windows.Visibility.Hidden;
                txtCLock.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        #endregion
    }
}
#pragma warning restore 1591
