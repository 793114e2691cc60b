using WelvoZo.Core.Security;
using WelvoZo.Core.Security.TOB;
using System.Security.Principal;
using WelvoZo.Core.Security.Form;

namespace WelvoZo.Core.Security
{
    public class Program
    {
        static void Main()
        {
            Principal principal = new Principal("DOMINIO", "usuario.teste");
            Autorizacao.IsInRole(principal.Identity, 11m);
            SecurityForm sucesso = new SecurityForm();
            sucesso.Show();
        }
    }
}
