/*
 * The user signed in to the desktop application: the CLIdentity that Login puts on the thread
 * principal, the unit the shell loads for it, its profile checks and the data the image services
 * log with each query.
 *
 * Profile checks: the profile codes of the user are CLIdentity.Regras (loaded from the security
 * service at sign-in). The code of each named profile is not in the program, so it is read from an
 * appSetting "Perfil<Name>" (e.g. PerfilAdministrador), a comma list of profile codes like the
 * existing PerfilAutoCadastro. A profile with no setting is held by nobody.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Threading;
using WelvoZo.Core.Security;
using WelvoZo.Core.Security.PerfilService;
using WelvoZo.Core.Security.Unity;
using WelvoZo.Corporativo.POCO;
using WelvoZo.ProverImagem.Model.Parametro;
using TB_USUARIO = WelvoZo.Core.Security.POCO.TB_USUARIO;

namespace WelvoZo.Corporativo.Infrastructure.Usuario
{
    public static class UsuarioWPF
    {
        /// <summary>
        /// The unit record of the signed-in user; the shell sets it after sign-in.
        /// </summary>
        public static TB_UNIDADE Unidade { get; set; }

        public static InformacoesUsuarioConsulta InformacoesUsuarioConsulta { get; private set; }

        public static CLIdentity GetUser()
        {
            return Thread.CurrentPrincipal == null ? null : Thread.CurrentPrincipal.Identity as CLIdentity;
        }

        /// <summary>
        /// Unit code of the signed-in user, 0 when the user has none.
        /// </summary>
        public static short UnidadeUsuario
        {
            get
            {
                CLIdentity user = GetUser();
                return user == null ? (short)0 : user.Unidade;
            }
        }

        /// <summary>
        /// True when the unit of the signed-in user belongs to the company of the appSetting
        /// EmpresaSolrevia.
        /// </summary>
        public static bool IsEmpresaSolrevia
        {
            get
            {
                string empresa = ConfigurationManager.AppSettings["EmpresaSolrevia"];
                return !string.IsNullOrEmpty(empresa) && Unidade != null && Unidade.CO_EMPRESA == short.Parse(empresa);
            }
        }

        /// <summary>
        /// True when the signed-in user works in the unit of the appSetting UnidadeGealcProtocolo.
        /// </summary>
        public static bool IsGealcProtocolo
        {
            get
            {
                string unidade = ConfigurationManager.AppSettings["UnidadeGealcProtocolo"];
                return !string.IsNullOrEmpty(unidade) && UnidadeUsuario == short.Parse(unidade);
            }
        }

        public static bool IsAdministrador() { return TemPerfil("Administrador"); }
        public static bool IsSupervisor() { return TemPerfil("Supervisor"); }
        public static bool IsGestorMalote() { return TemPerfil("GestorMalote"); }
        public static bool IsOperadorMalote() { return TemPerfil("OperadorMalote"); }
        public static bool IsOperadorFila() { return TemPerfil("OperadorFila"); }
        public static bool IsOperadorQualidade() { return TemPerfil("OperadorQualidade"); }
        public static bool IsOperadorMicrofilme() { return TemPerfil("OperadorMicrofilme"); }
        public static bool IsOperadorProtocolo() { return TemPerfil("OperadorProtocolo"); }
        public static bool IsOperadorTipificador() { return TemPerfil("OperadorTipificador"); }
        public static bool IsSupervisorMicrofilme() { return TemPerfil("SupervisorMicrofilme"); }
        public static bool IsSupervisorProtocolo() { return TemPerfil("SupervisorProtocolo"); }

        /// <summary>
        /// Administrator check against the profiles the security service holds now, rather than
        /// those loaded at sign-in, so a profile granted or removed since then counts.
        /// </summary>
        public static bool IsAdministradorNew()
        {
            CLIdentity user = GetUser();
            if (user == null)
                return false;
            var codigos = SecurityUnityController.Instance.Resolve<IPerfilService>().GetPerfilUsuarioCodigos(user.CodUsuario);
            return CodigosPerfil("Administrador").Any(c => codigos.Contains((int)c));
        }

        /// <summary>
        /// Reloads the signed-in user (profiles, unit) from the security service.
        /// </summary>
        public static void Recarregar()
        {
            CLIdentity user = GetUser();
            if (user != null)
                user.Recarregar();
        }

        public static void PreencherUsuarioConsulta(TB_USUARIO usuario, string hostName, string ip)
        {
            InformacoesUsuarioConsulta = new InformacoesUsuarioConsulta
            {
                CodigoUsuario = usuario.CO_SEQ_USUARIO,
                CpfUsuario = usuario.NU_CPF,
                LoginUsuario = usuario.DS_LOGIN,
                HostNameUsuario = hostName,
                IpUsuario = ip,
                Sistema = ConfigurationManager.AppSettings["CLAuthentication.Sistema"]
            };
        }

        private static bool TemPerfil(string perfil)
        {
            CLIdentity user = GetUser();
            decimal[] codigos = CodigosPerfil(perfil);
            return user != null && user.Regras != null && codigos.Length > 0 && codigos.Any(c => user.Regras.Contains(c));
        }

        private static decimal[] CodigosPerfil(string perfil)
        {
            string valor = ConfigurationManager.AppSettings["Perfil" + perfil];
            if (string.IsNullOrEmpty(valor))
                return new decimal[0];
            return valor.Split(',').Select(c => decimal.Parse(c.Trim())).ToArray();
        }
    }
}
