using System;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;

namespace WelvoZo.Core.Security.Form
{
    /// <summary>
    /// Base form that checks on Load whether the user may open it, using the form's full type name
    /// as the resource URL.
    /// </summary>
    public class SecurityForm : System.Windows.Forms.Form
    {
        private const string CHAVE_SISTEMA = "CLAuthentication.Sistema";

        private bool _isAuthenticate = false;
        private object _lock = new object();

        public SecurityForm()
            : base()
        {
            // The check runs on Load, so the constructor and designer code run before any access
            // decision.
            Load += new EventHandler(ChecarSeguranca);
        }

        /// <summary>
        /// True only after a Principal was set from the Windows account or the role check passed.
        /// </summary>
        public bool IsAuthenticate
        {
            get
            {
                return _isAuthenticate;
            }
        }

        /// <summary>
        /// Checa a seguranca, se estiver tudo correto, libera o acesso ao formulario
        /// </summary>
        private void ChecarSeguranca(object sender, EventArgs e)
        {
            // Se o assembly do formulario atual estiver sendo usado no próprio assembly do windows forms
            // Só deve executar quando tiver no executavel ou na fase de ser consumido pelo executavel
            if (!this.DesignMode)
            {
                // Recupera o System.Type do formulario atual
                string nomeFormulario = this.GetType().ToString();

                // se a thread não for um principal, joga o usuario da maquina na instncia do
                // principal
                if (Thread.CurrentPrincipal.GetType() != typeof(Principal))
                {
                    lock (_lock)
                    {
                        string nomeDominioUsuario = WindowsIdentity.GetCurrent().Name;
                        Principal principal = new Principal(nomeDominioUsuario.Split('\\')[0], nomeDominioUsuario.Split('\\')[1]);

                        if (principal.Identity != null && principal.Identity.IsAuthenticated)
                        {
                            // Seta o principal novo pra thread
                            Thread.CurrentPrincipal = principal;
                            _isAuthenticate = true;
                        }
                    }
                }

                // Verifica se o recurso informado existe em algum sistemas delcarados na constante
                TOB.Recurso recursoTOB =
                    Autorizacao.SistemaAtual.RecursoSistemaBLL.ListRecursoPai.Find(rl => rl.UrlRecurso.ToUpper() == nomeFormulario.ToUpper());

                
                // se o recurso for encontrado
                if (recursoTOB != null)   
                {
                    // A principal of any other type is refused, just like a missing role.
                    if (Thread.CurrentPrincipal.GetType() == typeof(Principal)) 
                    {
                        // verificar se o usuario atual tem acesso a este recurso
                        if (!Autorizacao.IsInAnyRole(((Principal) Thread.CurrentPrincipal).Identity, recursoTOB.RolesList))
                        {
                            MessageBox.Show("Usuário sem direito para executar esta operação. O Formulário será fechado.\nSe necessário contate a equipe de tecnologia da WelvoZo [tecnologia@suporte.example]. ",
                                            "Sistema de Segurança WelvoZo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // Close is posted with BeginInvoke so the form closes after the Load
                            // handler returns, not while it is still loading.
                            BeginInvoke((MethodInvoker) CloseForm);
                        }
                        else
                        {
                            // When the form type is not a registered resource none of this branch
                            // runs, so the form opens with no role check.
                            _isAuthenticate = true;
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Usuário sem direito para executar esta operação. O Formulário será fechado.\nSe necessário contate a equipe de tecnologia da WelvoZo [tecnologia@suporte.example]. ",
                                        "Sistema de Segurança WelvoZo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        BeginInvoke((MethodInvoker)CloseForm);
                    }
                }
            }
        }

        /// <summary>
        /// Fecha o formulario
        /// </summary>
        private void CloseForm()
        {
            this.Close();
        }
    }
}
