/*
 * Serves an authenticated user's menu as XML. ProcessRequest passes the request identity to
 * GerarXML and writes the result, with caching disabled, only when a document is built. GerarXML
 * walks the system's menus in ascending NU_ORDEM and checks each parent's children against the
 * current system's resource list. A parent is emitted only if at least one child's resource grants
 * the user one of its roles, and its subs list holds just those accessible children. Role checks
 * go through ChecarAcessoAlgumMenuFilho, which returns true on the first role that
 * Autorizacao.IsInRole accepts.
 */
using System;
using System.Web;
using System.Security.Principal;
using System.Xml;
using WelvoZo.Core.Security;
using System.Linq;
using WelvoZo.Core.Security.BLL;
using WelvoZo.Core.Security.POCO;

namespace WelvoZo.Core.Security.Handler
{
    /// <summary>
    /// Handler que devolve o menu do usuário em XML
    /// </summary>
    public class MenuHandler : IHttpHandler
    {
        private const string CHAVE_COOKIE_AUTENTICACAO = "CLAuthentication.Cookie.Nome";

        #region IHttpHandler Members

        /// <summary>
        /// Returning false makes ASP.NET create a new handler instance for each request instead of
        /// reusing this one.
        /// </summary>
        public bool IsReusable
        {
            get { return false; }
        }

        /// <summary>
        /// Verifica se o usuário tem acesso a algum submenu.
        /// Se ele tiver, ele sera válido para o menu principal
        /// </summary>
        private bool ChecarAcessoAlgumMenuFilho(decimal[] roles, IIdentity identity)
        {
            // Checks the roles in order and stops at the first match; an empty array yields false.
            for (int i = 0; i < roles.Count(); i++)
            {
                if (Autorizacao.IsInRole(identity, roles[i]))
                {
                    return true;
                }
            }

            return false;
        }

        public void ProcessRequest(HttpContext context)
        {
            // GerarXML returns null for a missing or unauthenticated identity, and in that case
            // nothing is written to the response.
            XmlDocument xml = GerarXML(context.User.Identity);

            if (xml != null)
            {
                // The per-user menu is marked as not cacheable and expires at once, so no cache
                // in between may serve it to another user or after a role change.
                context.Response.Cache.SetCacheability(HttpCacheability.NoCache);
                context.Response.Cache.SetExpires(DateTime.Now);
                context.Response.ContentType = "text/xml";
                HttpContext.Current.Response.AddHeader("Content-Disposition", "inline;");
                // The serialized document is the whole body; InnerXml includes the stylesheet
                // processing instruction and the menu root.
                context.Response.Write(xml.InnerXml);
            }
        }

        /// <summary>
        /// Gera o xml o menu geral utilizado pelo MSMenu
        /// </summary>
        public XmlDocument GerarXML(IIdentity usuario)
        {
            // Unauthenticated callers get null rather than an empty menu, so ProcessRequest writes
            // nothing for them.
            if (usuario == null || !usuario.IsAuthenticated)
            {
                return null;
            }

            XmlDocument doc = new XmlDocument();
            doc.CreateXmlDeclaration("1.0", "iso-8859-1", null);
            // The href is the site URL plus "/XML/menu.xsl", so a site URL S gives S/XML/menu.xsl.
            doc.AppendChild(doc.CreateProcessingInstruction("xml-stylesheet", string.Format("type='text/xsl' href='{0}'", UtilSecurity.GetSiteUrl() + "/XML/menu.xsl")));

            XmlNode menu = doc.CreateElement("menu");
            doc.AppendChild(menu);

            // Counts only emitted parents, so ids stay consecutive (tdMenu1, tdMenu2, ...) even
            // when parents without accessible children are skipped.
            int index = 1;
            // Parents come from SistemaBLL.Instancia.Menus and children from each parent's
            // TB_MENU1, both sorted by NU_ORDEM.
            var listMenusOrdenado = SistemaBLL.Instancia.Menus.OrderBy(p => p.NU_ORDEM).ToList();
            for (int x = 0; x < listMenusOrdenado.Count; x++)
            {
                TB_MENU menuPai = listMenusOrdenado[x];
                bool existeAlgumMenuFilhoComAcesso = false;
                // This first pass only decides whether the parent is shown, and it stops at the
                // first child whose resource grants the user a role.
                foreach (TB_MENU menuSub in menuPai.TB_MENU1.OrderBy(p => p.NU_ORDEM).ToList())
                {
                    // Children are matched to resources by ID == CO_RECURSO; a child with no
                    // matching resource in the current system's list counts as inaccessible.
                    var model = Autorizacao.SistemaAtual.RecursoSistemaBLL.ListRecursoPai.Find(rl => rl.ID == menuSub.CO_RECURSO);

                    if (model != null)
                    {
                        // The flag is overwritten for each matched child, but the break on true
                        // means a later false can never undo an earlier true.
                        existeAlgumMenuFilhoComAcesso = ChecarAcessoAlgumMenuFilho(model.RolesList, usuario);
                        if (existeAlgumMenuFilhoComAcesso) break;
                    }
                }
                // For example, a parent with child A (no matching resource) and child B (user
                // holds one of its roles) is emitted with only B under subs.
                if (existeAlgumMenuFilhoComAcesso)
                {
                    XmlElement el = doc.CreateElement("parent");
                    menu.AppendChild(el);

                    // For example, the third emitted parent gets tdMenu3, imgtdMenu3 and divMenu3
                    // as its id, image id and div id.
                    string id = index.ToString();
                    XmlNode idNode = doc.CreateElement("id");
                    idNode.AppendChild(doc.CreateTextNode("tdMenu" + id));
                    el.AppendChild(idNode);

                    XmlNode idImg = doc.CreateElement("idImg");
                    idImg.AppendChild(doc.CreateTextNode("imgtdMenu" + id));
                    el.AppendChild(idImg);

                    XmlNode idDiv = doc.CreateElement("idDiv");
                    idDiv.AppendChild(doc.CreateTextNode("divMenu" + id));
                    el.AppendChild(idDiv);

                    // nome
                    XmlNode name = doc.CreateElement("nome");
                    name.AppendChild(doc.CreateTextNode(menuPai.DS_NOME));
                    el.AppendChild(name);

                    // dica
                    XmlNode dica = doc.CreateElement("dica");
                    dica.AppendChild(doc.CreateTextNode(menuPai.DS_DICA));
                    el.AppendChild(dica);

                    // código do menu
                    XmlNode coSeq = doc.CreateElement("coSeq");
                    coSeq.AppendChild(doc.CreateTextNode(menuPai.CO_SEQ_MENU.ToString()));
                    el.AppendChild(coSeq);

                    // itens do sub menu
                    XmlNode subs = doc.CreateElement("subs");
                    el.AppendChild(subs);

                    // This second pass sorts the children again and repeats the per-child resource
                    // and role check to choose which children go into subs.
                    var listMenusFilhoOrdenado = menuPai.TB_MENU1.OrderBy(p => p.NU_ORDEM).ToList();
                    for (int j = 0; j < listMenusFilhoOrdenado.Count; j++)
                    {
                        TB_MENU subMenuItem = listMenusFilhoOrdenado[j];
                        var model = Autorizacao.SistemaAtual.RecursoSistemaBLL.ListRecursoPai.Find(rl => rl.ID == subMenuItem.CO_RECURSO);

                        if (model != null && ChecarAcessoAlgumMenuFilho(model.RolesList, usuario))
                        {
                            XmlNode sub = doc.CreateElement("sub");
                            subs.AppendChild(sub);

                            XmlNode idMenuItem = doc.CreateElement("idMenuItem");
                            idMenuItem.AppendChild(doc.CreateTextNode(subMenuItem.CO_SEQ_MENU.ToString()));
                            sub.AppendChild(idMenuItem);

                            XmlNode idRecurso = doc.CreateElement("idRecurso");
                            idRecurso.AppendChild(doc.CreateTextNode(subMenuItem.CO_RECURSO.ToString()));
                            sub.AppendChild(idRecurso);

                            XmlNode nomeSub = doc.CreateElement("nome");
                            nomeSub.AppendChild(doc.CreateTextNode(subMenuItem.DS_NOME));
                            sub.AppendChild(nomeSub);

                            // url
                            XmlNode url = doc.CreateElement("url");
                            // The site URL and the resource's DS_URL are joined with no separator
                            // between them.
                            url.AppendChild(doc.CreateTextNode(string.Format("{0}{1}", UtilSecurity.GetSiteUrl(), subMenuItem.TB_RECURSO.DS_URL)));
                            sub.AppendChild(url);

                            // dica
                            dica = doc.CreateElement("dica");
                            dica.AppendChild(doc.CreateTextNode(subMenuItem.DS_DICA));
                            sub.AppendChild(dica);

                            // imagem
                            XmlNode urlImagem = doc.CreateElement("url_imagem");
                            // Formatting with one placeholder turns a null DS_URL_IMAGEM into an
                            // empty string instead of passing null to CreateTextNode.
                            urlImagem.AppendChild(doc.CreateTextNode(string.Format("{0}", subMenuItem.DS_URL_IMAGEM)));
                            sub.AppendChild(urlImagem);
                        }
                    }
                    index++;
                }
            }
            // An authenticated user with no accessible menus still gets a document holding the
            // processing instruction and an empty menu element.
            return doc;
        }

        #endregion
    }
}
