/*
 * Holds the module's shared numeric enumerations. ValidarUsuario compares a user's TP_SITUACAO
 * with SituacaoUsuario, and RecursoBLL uses TipoAplicacao to choose its resource query.
 */
namespace WelvoZo.Core.Security.TOB
{
    public static class Enums
    {
        public enum Empresa
        {
            WELVOZO_INFORMÁTICA = 1,
            RENRILIX = 2,
            TALDEVIA_CORRETORA = 3
        }

        public enum SituacaoUsuario
        {
            Ativo = 1,
            TrocarSenha = 2,
            Desabilitado = 3,
            Cadastro_Incompleto = 4,
            ZerarSenha = 5,
            Pendente = 6
        }

        public enum TipoAplicacao
        {
            ASPNET = 1,
            WINFORM = 2,
            WPF = 3,
            WCF = 4
        }
    }
}
