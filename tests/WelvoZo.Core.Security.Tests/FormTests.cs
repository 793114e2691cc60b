/*
 * Opens SecurityForm for a user who holds profile 11 and for one who does not, then checks whether
 * the form stays open. Abrir sets Thread.CurrentPrincipal before building the form, so the form
 * checks that principal when it is shown. A Windows Forms timer runs during Show so that a refusal
 * dialog does not block the test. DoEvents then lets pending messages run before the caller
 * inspects Visible, IsAuthenticate or IsDisposed.
 */
using System.Threading;
using System.Windows.Forms;
using WelvoZo.Core.Security.Form;
using Xunit;

namespace WelvoZo.Core.Security.Tests
{
    /// <summary>
    /// SecurityForm is a registered resource of profile 11 in the server's data. Needs a display
    /// (xvfb-run -a).
    /// </summary>
    [Collection("Seguranca")]
    public class FormTests
    {
        public FormTests(Ambiente ambiente)
        {
        }

        private static SecurityForm Abrir(string login, string senha)
        {
            bool existe;
            Thread.CurrentPrincipal = new Principal(login, senha, out existe);
            SecurityForm form = new SecurityForm();
            // The refusal shows a MessageBox; the timer answers it.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            // Each tick, every 200 ms while messages are pumped, closes the first open form that
            // is not this SecurityForm, then stops looking.
            timer.Tick += (s, e) =>
            {
                foreach (System.Windows.Forms.Form aberto in Application.OpenForms)
                {
                    if (aberto != form)
                    {
                        aberto.Close();
                        return;
                    }
                }
            };
            timer.Start();
            form.Show();
            // The timer is stopped once Show returns, so it cannot close forms after the check.
            timer.Stop();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void FormularioAbreParaQuemTemOPerfil()
        {
            SecurityForm form = Abrir("usuario.teste", "senha123");
            Assert.True(form.IsAuthenticate);
            Assert.True(form.Visible);
            form.Close();
        }

        [Fact]
        public void FormularioFechaParaQuemNaoTemOPerfil()
        {
            SecurityForm form = Abrir("maria", "maria123");
            Assert.False(form.IsAuthenticate);
            // A refused form is expected to be closed and disposed rather than just hidden.
            Assert.True(form.IsDisposed);
        }
    }
}
