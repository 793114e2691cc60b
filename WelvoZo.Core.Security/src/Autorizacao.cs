using System;
using System.Linq;
using System.Security.Principal;
using System.Diagnostics.CodeAnalysis;
using WelvoZo.Core.Security.BLL;
using WelvoZo.Core.Security.TOB;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Linq.Expressions;

namespace WelvoZo.Core.Security
{
    public static class Autorizacao
    {
        #region Atributos

        private static SistemaBLL m_SistemaBLL;
        public static SistemaBLL SistemaAtual
        {
            get { return m_SistemaBLL; }
        }
               
        #endregion
        
        #region Construtor

        static Autorizacao()
        {
            m_SistemaBLL = SistemaBLL.Instancia;
        }        

        #endregion
        
        #region Métodos
              
        /// <summary>
        /// Verifica se o usuário possui a regra informada.
        /// </summary>
        public static bool IsInRole(IIdentity identity, decimal role)
        {
            if (Array.IndexOf(((CLIdentity)identity).Regras, role) < 0)
            {
                return false;
            }
            return true;
        }

        public static bool IsInAnyRole(IIdentity identity, params decimal[] roles)
        {
            for (int i = 0; i < roles.Length; i++)
            {
                if (Array.IndexOf(((CLIdentity)identity).Regras, roles[i]) >= 0)
                {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Metodo para gerenciar a permissão de visualizção dos controles.
        /// </summary>
        /// <param name="identity">Objeto para buscar as regras</param>
        /// <param name="visibilidade">Tipo de impedimento.</param>
        /// <param name="controlesHTML">Controles que serão gerenciados.</param>
        [ExcludeFromCodeCoverage()]
        public static void GerenciarControlesFilhos(IIdentity identity, VisibilidadeControle visibilidade, params HtmlControl[] controlesHTML)
        {
            
            for (Int32 i = 0; i < controlesHTML.Count(); i++)
            {
                string nomeRecurso = HttpContext.Current.Request.AppRelativeCurrentExecutionFilePath.Replace("~", "");
                Recurso recursoFormulario = SistemaAtual.RecursoSistemaBLL.ListRecursoPai.Find((rl) => { return rl.UrlRecurso.ToUpper() == nomeRecurso.ToUpper(); });
                if (recursoFormulario != null)
                {
                    #region Validação para controles HTML

                    RecursoFilho recursoFilho = recursoFormulario.RecursosFilhos.Find((rec) => { return rec.ID.ToUpper() == controlesHTML[i].ID.ToUpper(); });
                    if (recursoFilho != null)
                    {
                        //Caso não contenha Roles. O controle será desabilitado ou escondido.
                        if (recursoFilho.Roles.Count() < 1)
                        {
                            //Validação do tipo de visibilidade escolhido. 
                            //DESABILIDADO ou INVISIVEL.
                            if (visibilidade == VisibilidadeControle.DESABILITAR)
                            {
                                controlesHTML[i].Disabled = true;
                            }
                            else
                            {
                                controlesHTML[i].Visible = false;
                            }
                        }
                        //Caso contenha. Validar permissão.
                        else if (!IsInAnyRole(identity, recursoFilho.Roles))
                        {
                            //Não tem permissão for ir o controle que será trabalhdo.
                            //Validação do tipo de visibilidade escolhido. 
                            //DESABILIDADO ou INVISIVEL.
                            if (visibilidade == VisibilidadeControle.DESABILITAR)
                            {
                                controlesHTML[i].Disabled = true;
                            }
                            else
                            {
                                controlesHTML[i].Visible = false;
                            }
                        }
                    } 

                    #endregion
                }
            }
        }

        /// <summary>
        /// Metodo para gerenciar a permissão de visualizção dos controles.
        /// </summary>
        /// <param name="identity">Objeto para buscar as regras</param>
        /// <param name="visibilidade">Tipo de impedimento.</param>
        /// <param name="controleAspNet">Controles que serão gerenciados</param>
        [ExcludeFromCodeCoverage()]
        public static void GerenciarControlesFilhos(IIdentity identity, VisibilidadeControle visibilidade, params WebControl[] controleAspNet)
        {
            for (Int32 i = 0; i < controleAspNet.Count(); i++)
            {
                string nomeRecurso = HttpContext.Current.Request.AppRelativeCurrentExecutionFilePath.Replace("~", "");
                Recurso recursoFormulario = SistemaAtual.RecursoSistemaBLL.ListRecursoPai.Find((rl) => { return rl.UrlRecurso.ToUpper() == nomeRecurso.ToUpper(); });
                if (recursoFormulario != null)
                {
                    #region Validação para controles asp

                    RecursoFilho recursoFilho = recursoFormulario.RecursosFilhos.Find((rec) => { return rec.ID.ToUpper() == controleAspNet[i].ID.ToUpper(); });
                    if (recursoFilho != null)
                    {
                        //Caso não contenha Roles. O controle será desabilitado ou escondido.
                        if (recursoFilho.Roles.Count() < 1)
                        {
                            //Validação do tipo de visibilidade escolhido. 
                            //DESABILIDADO ou INVISIVEL.
                            if (visibilidade == VisibilidadeControle.DESABILITAR)
                            {
                                controleAspNet[i].Enabled = false;
                            }
                            else
                            {
                                controleAspNet[i].Visible = false;
                            }
                        }
                        else if (!IsInAnyRole(identity, recursoFilho.Roles))
                        {
                            //Validação do tipo de visibilidade escolhido. 
                            //DESABILIDADO ou INVISIVEL.
                            if (visibilidade == VisibilidadeControle.DESABILITAR)
                            {
                                controleAspNet[i].Enabled = false;
                            }
                            else
                            {
                                controleAspNet[i].Visible = false;
                            }
                        }
                    }

                    #endregion
                }
            }
        }

        #endregion
    }
}
