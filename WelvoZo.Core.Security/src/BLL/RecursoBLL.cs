/*
 * Builds the in-memory list of top-level resources for the current system. Each resource carries
 * the profile codes that may use it and its child resources. The constructor reads the application
 * type and system code from the SistemaBLL it receives, then asks the resolved IRecursoService for
 * that type's rows. It turns each row into a Recurso, and the result is only read through
 * ListRecursoPai.
 */
using System.Collections.Generic;
using System.Linq;
using WelvoZo.Core.Security.POCO;
using WelvoZo.Core.Security.RecursoService;
using WelvoZo.Core.Security.TOB;
using WelvoZo.Core.Security.Unity;
using TipoAplicacao = WelvoZo.Core.Security.TOB.Enums.TipoAplicacao;

namespace WelvoZo.Core.Security.BLL
{
    /// <summary>
    /// Classe de acesso a camada de acesso a recursos
    /// </summary>
    public class RecursoBLL
    {
        private int m_CodSistema;
        public List<Recurso> ListRecursoPai
        {
            get
            {
                return m_RecursosPai;
            }
        }
        private List<Recurso> m_RecursosPai = new List<Recurso>();
        private object lockObject = new object();

        public RecursoBLL(SistemaBLL sistema)
        {
            if (m_CodSistema == 0)
            {
                lock (lockObject)
                {
                    m_CodSistema = (int)sistema.CodigoSistema;
                    IRecursoService recursoService = SecurityUnityController.Instance.Resolve<IRecursoService>();

                    TB_RECURSO[] lstRecursos = null;
                    // The application type picks which service query supplies the rows, and the
                    // query runs once for each constructed instance.
                    if (sistema.TipoAplicao == TipoAplicacao.WINFORM)
                        lstRecursos = recursoService.GetRecursosForm(m_CodSistema).ToArray();
                    if (sistema.TipoAplicao == TipoAplicacao.ASPNET)
                        lstRecursos = recursoService.GetRecursosPagina(m_CodSistema).ToArray();
                    if (sistema.TipoAplicao == TipoAplicacao.WPF)
                        lstRecursos = recursoService.GetRecursoWPF(m_CodSistema).ToArray();
                    // A WCF application has no pages, forms or views: it keeps no resources.
                    if (sistema.TipoAplicao == TipoAplicacao.WCF)
                        lstRecursos = new TB_RECURSO[0];

                    for (int i = 0; i < lstRecursos.Length; i++)
                    {
                        // Copies the codes from this resource's profile links into an array sized
                        // to the link count, so a resource with no links gets an empty array.
                        decimal[] perfis = new decimal[lstRecursos[i].RL_TBPERFIL_TBRECURSO.Count];
                        int j = 0;
                        foreach (var perfil in lstRecursos[i].RL_TBPERFIL_TBRECURSO)
                        {
                            perfis[j] = perfil.CO_PERFIL;
                            j++;
                        }

                        string nomeRecurso = lstRecursos[i].DS_URL;

                        // WINFORM and WPF resources are named by DS_FORM. ASP.NET resources keep
                        // the DS_URL read above, so a page row is named by its URL.
                        if (sistema.TipoAplicao == TipoAplicacao.WINFORM || sistema.TipoAplicao == TipoAplicacao.WPF)
                            nomeRecurso = lstRecursos[i].DS_FORM;

                        Recurso recurso = new Recurso(lstRecursos[i].CO_SEQ_RECURSO, nomeRecurso, perfis);
                        // Only one level of children is read. Each child adds its DS_NOME and its
                        // own profile codes, not the parent's.
                        foreach (TB_RECURSO filho in lstRecursos[i].TB_RECURSO1)
                            recurso.AdicionarRecursoFilho(filho.DS_NOME, filho.RL_TBPERFIL_TBRECURSO.Select(perfil => (decimal)perfil.CO_PERFIL).ToArray());
                        m_RecursosPai.Add(recurso);
                    }
                }
            }
        }
    }
}
