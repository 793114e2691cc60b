/*
 * Installs a fixed principal for a fixed domain and user on the current thread, calls
 * Autorizacao.IsInRole on its identity, then runs SecurityForm's message loop.
 */
using WelvoZo.Core.Security;
using WelvoZo.Core.Security.TOB;
using System.Security.Principal;
using WelvoZo.Core.Security.Form;
using System.Threading;
using System.Windows.Forms;

namespace WelvoZo.Core.Security
{
    public class Program
    {
        static void Main()
        {
            Principal principal = new Principal("DOMINIO", "usuario.teste");
            Thread.CurrentPrincipal = principal;
            Autorizacao.IsInRole(principal.Identity, 11m);
            Application.Run(new SecurityForm());
        }
    }
}
