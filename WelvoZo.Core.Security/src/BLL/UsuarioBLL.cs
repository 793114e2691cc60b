/*
 * Checks a user's login against the resolved IUsuarioService and, on success, keeps the user row
 * and writes a LOGIN action log. Each ValidarUsuario overload fetches the user by Active Directory
 * identity, by login, or by login plus unit. It rejects users whose TP_SITUACAO is Desabilitado,
 * then applies its own extra check, such as the password hash or the unit match. Only after that
 * does it call LogarLoginUsuario and store the row for the TB_USUARIO property. The password
 * overload with passouDe45Dias also reads earlier LOGIN logs to detect a 45-day gap. Some static
 * helpers produce password hashes through Encriptador.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using WelvoZo.Core.Security.POCO;
using WelvoZo.Core.Security.UsuarioService;
using WelvoZo.Core.Security.Unity;
using System.Web;
using WelvoZo.Core.Security.POCO.Pesquisa;
using SituacaoUsuario = WelvoZo.Core.Security.TOB.Enums.SituacaoUsuario;

namespace WelvoZo.Core.Security.BLL
{
    /// <summary>
    /// Responsável por todos os métodos que manipulam os usuários do sistema de segurança.
    /// Obter e validar login e senha do usuário. 
    /// </summary>
    public class UsuarioBLL
    {
        /// <summary>
        /// Set only by a successful ValidarUsuario call and read through the TB_USUARIO property. A
        /// later failed call on the same instance does not clear it.
        /// </summary>
        private POCO.TB_USUARIO _tbUsuario;
        private const string CHAVE_SISTEMA = "CLAuthentication.Sistema";

        public UsuarioBLL()
        {

        }

        internal UsuarioBLL(string loginAD)
        {

        }

        private void LogarLoginUsuario(decimal coUser)
        {
            // Every exception in the lookup, the log construction or the insert is caught and
            // discarded, so a logging failure never changes the result of the ValidarUsuario call
            // that triggered it.
            try
            {
                var usuarioService = SecurityUnityController.Instance.Resolve<IUsuarioService>();
                var usuario = usuarioService.CapturarUsuarioId(coUser);

                // HttpContext.Current is null outside an ASP.NET request, so URL, IP and browser
                // are filled only for web callers.
                var context = HttpContext.Current;
                // CO_SISTEMA is parsed from the same app setting that SistemaBLL reads. A missing
                // or non-numeric value throws, and the catch below swallows it, so no log is
                // written.
                var logAcao = new TB_LOG_ACAO
                {
                    CO_USUARIO = usuario.CO_SEQ_USUARIO,
                    DS_ACAO = ("LOGIN"),
                    DT_ACAO = DateTime.Now,
                    CO_SISTEMA = Int32.Parse(ConfigurationManager.AppSettings[CHAVE_SISTEMA]),
                    CO_EMPRESA = usuario.CO_EMPRESA,
                    CO_UNIDADE = usuario.CO_UNIDADE
                };

                if (context != null)
                {
                    logAcao.DS_URL = UtilSecurity.GetSiteUrl();
                    logAcao.DS_IP = context.Request.UserHostAddress;
                    logAcao.DS_NAVEGADOR = context.Request.Browser.Type;
                }

                usuarioService.InserirLogAcaoLogin(logAcao);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Validar usuario somente pelo login active directory
        /// </summary>
        /// <param name="activeDirectory"></param>
        /// <returns></returns>
        public bool ValidarUsuario(string activeDirectory, string login)
        {

            bool bAtivo = false;

            IUsuarioService usuarioService = SecurityUnityController.Instance.Resolve<IUsuarioService>();

            POCO.TB_USUARIO usuario = usuarioService.CapturarUsuarioAD(activeDirectory, login);

            // This overload alone also requires CO_SEQ_USUARIO above zero before it accepts the
            // user.
            if (usuario != null && usuario.CO_SEQ_USUARIO > 0 && (SituacaoUsuario?)usuario.TP_SITUACAO != SituacaoUsuario.Desabilitado)
            {
                _tbUsuario = usuario;
                bAtivo = true;
                LogarLoginUsuario(usuario.CO_SEQ_USUARIO);
            }

            return bAtivo;
        }

        /// <summary>
        /// Validar usuario somente pelo login e unidade
        /// </summary>
        /// <param name="login"></param>
        /// <returns></returns>
        public bool ValidarUsuario(string login, Int16 coUnidade, out bool existeUsuario, out bool mesmaUnidade)
        {

            bool bAtivo = false;
            existeUsuario = false;
            mesmaUnidade = false;
            IUsuarioService usuarioService = SecurityUnityController.Instance.Resolve<IUsuarioService>();

            POCO.TB_USUARIO usuario = usuarioService.CapturarUsuario(login);

            if (usuario != null && (SituacaoUsuario?)usuario.TP_SITUACAO != SituacaoUsuario.Desabilitado)
            {
                existeUsuario = true;

                // A user without a unit never matches. In that case existeUsuario stays true while
                // mesmaUnidade stays false, so the caller can tell a wrong unit from an unknown
                // login.
                if (usuario.CO_UNIDADE != null && usuario.CO_UNIDADE == coUnidade)
                {
                    _tbUsuario = usuario;
                    LogarLoginUsuario(usuario.CO_SEQ_USUARIO);
                    mesmaUnidade = true;
                    bAtivo = true;
                }
            }

            return bAtivo;
        }

        /// <summary>
        /// Valida login com base nos dados da segurança. 
        /// </summary>
        /// <param name="login">Nome do usuário dos sistema</param>
        /// <param name="senha">Senha do usuario</param>
        /// <returns></returns>
        public bool ValidarUsuario(string login, string senha, out bool existeUsuario)
        {
            bool bAtivo = false;
            existeUsuario = false;

            IUsuarioService usuarioService = SecurityUnityController.Instance.Resolve<IUsuarioService>();

            TB_USUARIO usuario = usuarioService.CapturarUsuario(login);

            if (usuario != null)
            {
                existeUsuario = true;

                // A disabled user is reported as not existing, which gives the caller the same
                // outcome as an unknown login.
                if ((SituacaoUsuario?)usuario.TP_SITUACAO == SituacaoUsuario.Desabilitado)
                {
                    usuario = null;
                    existeUsuario = false;
                }
                else if (Encriptador.CompareHash(senha, usuario.DS_HASH))
                {
                    LogarLoginUsuario(usuario.CO_SEQ_USUARIO);
                    bAtivo = true;
                    _tbUsuario = usuario;
                }
                else
                {
                    // Wrong password: existeUsuario stays true while the method returns false.
                    usuario = null;
                }
            }

            return bAtivo;
        }

        /// <summary>
        /// Valida login com base nos dados da segurança. 
        /// </summary>
        /// <param name="login">Nome do usuário dos sistema</param>
        /// <param name="senha">Senha do usuario</param>
        /// <returns></returns>
        public bool ValidarUsuario(string login, string senha, out bool existeUsuario, out bool passouDe45Dias)
        {
            existeUsuario = false;
            passouDe45Dias = false;

            IUsuarioService usuarioService = SecurityUnityController.Instance.Resolve<IUsuarioService>();

            TB_USUARIO usuario = usuarioService.CapturarUsuario(login);
            if (usuario == null)
            {
                return false;
            }

            existeUsuario = true;

            // As in the other overloads, a disabled user is reported with existeUsuario false.
            if ((SituacaoUsuario?)usuario.TP_SITUACAO == SituacaoUsuario.Desabilitado)
            {
                usuario = null;
                existeUsuario = false;

                return false;
            }


            // A wrong password leaves existeUsuario true and skips the 45-day check and the log
            // entirely.
            if (!Encriptador.CompareHash(senha, usuario.DS_HASH))
            {
                usuario = null;
                existeUsuario = true;

                return false;
            }

            // Reads this user's earlier LOGIN logs. The log for the current attempt is only
            // written at the end of the method, so it never affects the check below.
            List<TB_LOG_ACAO> logsLogin = usuarioService.FiltrarLogAcao(new LogAções
            {
                CodigoUsuario = usuario.CO_SEQ_USUARIO,
                Ação = "LOGIN"
            });

            // True when LOGIN logs exist but none is newer than now minus 45 days, or when there
            // are no logs and the user was registered more than 45 days ago. For example, a last
            // login 50 days ago gives true, while no logs and a registration 10 days ago give
            // false.
            if ((logsLogin.Any() && !logsLogin.Any(a => a.DT_ACAO > DateTime.Now.AddDays(-45))) ||
                (!logsLogin.Any() && usuario.DT_CADASTRO < DateTime.Now.AddDays(-45)))
            {
                existeUsuario = true;
                passouDe45Dias = true;
                // From here on passouDe45Dias is true, even when the domain check fails and the
                // method returns false.
                if (!usuarioService.VerificarUsuarioDominio(usuario.CO_SEQ_USUARIO))
                {
                    usuario = null;
                    return false;
                }

                usuarioService.LembrarSenha(usuario.CO_SEQ_USUARIO);
                // Re-reads the user after LembrarSenha, so the row stored in _tbUsuario is the one
                // read after that call. Login still succeeds on this path.
                usuario = usuarioService.CapturarUsuario(login);
            }


            LogarLoginUsuario(usuario.CO_SEQ_USUARIO);
            _tbUsuario = usuario;
            return true;
        }


        /// <summary>
        /// Valida login com base nos dados da segurança. 
        /// </summary>
        /// <param name="login">Nome do usuário dos sistema</param>
        /// <returns></returns>
        public bool ValidarUsuario(string login, out bool existeUsuario)
        {
            bool bAtivo = false;
            existeUsuario = false;

            IUsuarioService usuarioService = SecurityUnityController.Instance.Resolve<IUsuarioService>();

            TB_USUARIO usuario = usuarioService.CapturarUsuario(login);

            if (usuario != null)
            {
                existeUsuario = true;

                // This overload checks no password or other credential: any existing login that is
                // not disabled succeeds and is logged.
                if ((SituacaoUsuario?)usuario.TP_SITUACAO == SituacaoUsuario.Desabilitado)
                {
                    usuario = null;
                    existeUsuario = false;
                }
                else
                {
                    LogarLoginUsuario(usuario.CO_SEQ_USUARIO);

                    bAtivo = true;
                    _tbUsuario = usuario;
                }
            }

            return bAtivo;
        }

        /// <summary>
        /// Capturar TB_USUARIO logado no sistema
        /// </summary>
        public POCO.TB_USUARIO TB_USUARIO
        {
            get
            {
                return _tbUsuario;
            }
        }

        public static POCO.TB_USUARIO PesquisaUsuarioPorEmail(string email)
        {
            return null;
        }

        public static decimal[] GetUsuariosByPerfil(decimal coPerfil)
        {
            return null;
        }

        public static void RenovarSenha(decimal coUsuario, string novoHash)
        {
        }



        public static bool CompararSenhaUsuario(decimal codUsuario, string senha)
        {
            string hashAtual = "null";

            return Encriptador.CompareHash(senha, hashAtual);
        }

        public static void AtualizarSenha(decimal codUsuario, string senhaNova)
        {
        }

        public static void AtualizarSenha(string txtEmail, decimal codUsuario, string senhaNova)
        {
        }



        public static POCO.TB_USUARIO GetUsuarioByCodigo(decimal codUsuario)
        {
            return null;
        }


        public static decimal? GetIdUsuarioAntigo(decimal coUsuarioNovo)
        {
            decimal? coUsuarioAntigo = 0;

            return coUsuarioAntigo;
        }

        public static List<POCO.TB_USUARIO> GetAllUserBySistema(int coSistema)
        {
            return null;
        }


        public static List<POCO.TB_USUARIO> GetAllUserByPerfil(decimal coPerfil)
        {
            return null;
        }

        public static List<POCO.TB_USUARIO> GetUsuariosChefeByPerfil(decimal coPerfil)
        {
            return null;
        }


        public static void Desabilitar(decimal coUsuario)
        {
        }

        public static void InserirUsuario(POCO.TB_USUARIO tbUsuario)
        {

        }

        public static void InserirUsuario(POCO.TB_USUARIO tbUsuario, TOB.Enums.SituacaoUsuario Situacao)
        {
            tbUsuario.TP_SITUACAO = (short)Situacao;
        }

        public static void HabilitarUsuario(decimal coUsuario)
        {
        }

        public static bool UsuarioExiste(string login, out decimal codigo_usuario)
        {
            decimal usuario = 0;
            codigo_usuario = 0;
            bool usuarioEncontrado = false;

            if (usuario > 0)
            {
                usuarioEncontrado = true;
            }

            return usuarioEncontrado;
        }


        public static string GetNewPasswordRandom(int length)
        {
            string strg = Guid.NewGuid().ToString();
            strg = strg.Replace("-", String.Empty);
            // A Guid's text without hyphens is 32 hex characters, so length must be between 1 and
            // 32. Anything outside that range throws before hashing.
            if (length <= 0 || length > strg.Length)
            {
                throw new ArgumentException("Length must be between 1 and " + strg.Length);
            }
            // For example, length 8 hashes the first 8 hex characters, and only the hash is
            // returned, so the plain value is lost.
            return Encriptador.CriarHash(strg.Substring(0, length));
        }

        public static string GetNewPasswordRandom(int length, out string senha)
        {
            string strg = Guid.NewGuid().ToString();
            strg = strg.Replace("-", String.Empty);
            if (length <= 0 || length > strg.Length)
            {
                throw new ArgumentException("Length must be between 1 and " + strg.Length);
            }

            // Unlike the overload above, this one also hands back the plain characters through
            // senha, so a caller can show or send the password whose hash is returned.
            senha = strg.Substring(0, length);

            return Encriptador.CriarHash(strg.Substring(0, length));
        }

        public static string GetNewPassword(string password)
        {
            // Hashes a caller-chosen password with the same CriarHash used for the random
            // passwords above.
            return Encriptador.CriarHash(password);
        }

        public static POCO.TB_USUARIO GetUsuarioByMatricula(string matricula)
        {

            return null;
        }
    }
}
