/*
 * Declares two control-visibility options and a contract for pages that check controls against
 * profiles.
 */
namespace WelvoZo.Core.Security
{
    public enum VisibilidadeControle
    {
        OCULTAR = 1,
        DESABILITAR = 2
    }
}

namespace WelvoZo.Core.Security.ASPNET
{
    public interface ISecurityPage
    {
        void VerificarPerfilControles();
    }
}
