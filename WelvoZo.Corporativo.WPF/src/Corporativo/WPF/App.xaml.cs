/*
 * The program's start: the Login window first (it may already hold a user signed in through the
 * Windows account, or sign in one), then, with a valid login only, the Bootstrapper, which composes
 * and shows the Shell. The program ends when the shell closes or the login is abandoned.
 */
namespace WelvoZo.Corporativo.WPF
{
    using System.Windows;
    using WelvoZo.Controles.WPF.Login;

    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // OnExplicitShutdown (App.xaml) keeps the program running when the login window closes.
            Login login = new Login();
            if (!login.LoginValido)
            {
                login.ShowDialog();
            }

            if (!login.LoginValido)
            {
                this.Shutdown();
                return;
            }

            this.ShutdownMode = ShutdownMode.OnMainWindowClose;
            new Bootstrapper().Run(true);
        }
    }
}
