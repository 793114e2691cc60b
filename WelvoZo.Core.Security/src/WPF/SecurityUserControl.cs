/*
 * Base WPF user control that, outside the designer, signs the Windows account in as a Principal
 * when the thread does not yet carry a CLIdentity. Once loaded, it disables itself when a
 * registered resource matches its type and the principal lacks that resource's rules.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using WelvoZo.Core.Security.BLL;
using WelvoZo.Core.Security.TOB;
using System.Threading;
using System.Security.Principal;
using System.Windows.Markup;
using System.ComponentModel;


namespace WelvoZo.Core.Security.WPF
{
    /// <summary>
    /// Control para ser herdado nos UserControl's que irão controlar a trava
    /// de segurança.
    /// </summary>
    public class SecurityUserControl : UserControl
    {
        public SecurityUserControl()
        {
            this.Loaded += SecurityUserControl_Loaded;
            if (!DesignerProperties.GetIsInDesignMode(this)) 
            {
                Type type = typeof(Object);
                //Verificar o usuario logado para gerenciar os controles.
                if (Thread.CurrentPrincipal.Identity != null)
                {
                    type = Thread.CurrentPrincipal.Identity.GetType();
                }
                if (type != typeof(CLIdentity))
                {
                    string usuarioLogado = WindowsIdentity.GetCurrent().Name;
                    string[] userSplit = usuarioLogado.Split('\\');
                    try
                    {
                        Principal principal = new Principal(userSplit[0], userSplit[1]);
                        if (principal != null && principal.Identity != null && principal.Identity.IsAuthenticated)
                        {
                            // Sets both the domain default for new threads and the current thread,
                            // and only for an authenticated identity.
                            AppDomain.CurrentDomain.SetThreadPrincipal(principal);
                            Thread.CurrentPrincipal = principal;
                        }
                    }
                    catch { }
                } 
            }
        }

        private void SecurityUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (!DesignerProperties.GetIsInDesignMode(this) && Thread.CurrentPrincipal != null)
            {
                // Resources are matched by the control's namespace-qualified type name, ignoring
                // case.
                string nomeFormulario = this.GetType().ToString();
                Recurso recursoFormulario = Autorizacao.SistemaAtual.RecursoSistemaBLL.ListRecursoPai.Find((rl) => { return rl.UrlRecurso.ToUpper() == nomeFormulario.ToUpper(); });
                // The type test runs first so the cast to Principal only happens on a Principal; a
                // matching resource with any other principal type disables the control, while no
                // matching resource leaves it enabled.
                if (recursoFormulario != null && (Thread.CurrentPrincipal.GetType() != typeof(Principal) || !Autorizacao.IsInAnyRole(((Principal)Thread.CurrentPrincipal).Identity, recursoFormulario.RolesList)))
                {
                    this.IsEnabled = false;
                }
            }
        }
    }
}
