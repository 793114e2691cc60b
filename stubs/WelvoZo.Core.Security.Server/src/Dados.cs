// Stand-in security server: the data it answers from, read from an XML file (seguranca.xml) whose
// elements are the POCOs of WelvoZo.Core.Security.POCO, attributes their properties, and child
// elements the items of the parent's collection of that type; a date given as a whole number is that
// many days from the day the data is read. It also keeps what it is sent.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using WelvoZo.Core.Security.POCO;

namespace WelvoZo.Core.Security.Server
{
    public class Dados
    {
        public List<TB_SISTEMA> Sistemas = new List<TB_SISTEMA>();
        public List<TB_DOMINIO> Dominios = new List<TB_DOMINIO>();
        public List<TB_USUARIO> Usuarios = new List<TB_USUARIO>();
        public List<TB_RECURSO> Recursos = new List<TB_RECURSO>();
        public List<TB_MENU> Menus = new List<TB_MENU>();
        public List<TB_LOG_ACAO> LogAcoes = new List<TB_LOG_ACAO>();
        public List<TB_EXCECAO> Excecoes = new List<TB_EXCECAO>();

        public static Dados Carregar(string arquivo)
        {
            Dados dados = new Dados();
            foreach (XElement elemento in XDocument.Load(arquivo).Root.Elements())
            {
                dados.Criar(elemento);
            }
            foreach (TB_MENU menu in dados.Menus.Where(m => m.CO_RECURSO.HasValue))
            {
                menu.TB_RECURSO = dados.Recursos.Single(r => r.CO_SEQ_RECURSO == menu.CO_RECURSO.Value);
            }
            return dados;
        }

        private object Criar(XElement elemento)
        {
            Type tipo = typeof(TB_USUARIO).Assembly.GetType(typeof(TB_USUARIO).Namespace + "." + elemento.Name.LocalName, true);
            object objeto = Activator.CreateInstance(tipo);
            foreach (XAttribute atributo in elemento.Attributes())
            {
                PropertyInfo propriedade = tipo.GetProperty(atributo.Name.LocalName);
                Type tipoValor = Nullable.GetUnderlyingType(propriedade.PropertyType) ?? propriedade.PropertyType;
                int dias;
                object valor = tipoValor == typeof(DateTime) && int.TryParse(atributo.Value, out dias)
                    ? DateTime.Today.AddDays(dias) : Convert.ChangeType(atributo.Value, tipoValor, CultureInfo.InvariantCulture);
                propriedade.SetValue(objeto, valor, null);
            }
            foreach (XElement elementoFilho in elemento.Elements())
            {
                object filho = Criar(elementoFilho);
                Type colecao = typeof(ICollection<>).MakeGenericType(filho.GetType());
                object itens = tipo.GetProperties().First(p => p.PropertyType == colecao).GetValue(objeto, null);
                colecao.GetMethod("Add").Invoke(itens, new[] { filho });
            }
            IList lista = GetType().GetFields().Select(f => f.GetValue(this)).OfType<IList>()
                .FirstOrDefault(l => l.GetType().GetGenericArguments()[0] == tipo);
            if (lista != null)
            {
                lista.Add(objeto);
            }
            return objeto;
        }
    }
}
