using System;
using System.Web;
using System.Security.Permissions;
using System.Collections.Generic;
using System.Text;

namespace WelvoZo.Core.Security
{
    public class QueryString
    {
        public bool ContemStringCriptografada { get { return _contemQueryString; } }
        
        private bool _contemQueryString = false;
        
        /// <summary>
        /// Guarda a string Não Criptografada
        /// </summary>
        private StringBuilder _stringNaoCriptografada = new StringBuilder();
        /// <summary>
        /// Tabela Key e valor dos parametros
        /// </summary>
        private Dictionary<string, string> _TabelaChaveValor = new Dictionary<string, string>();
        /// <summary>
        /// Guarda os parametros separados da string não criptografada.
        /// </summary>
        private string[] _parametrosArray;
        
        public QueryString()
        {
        }

        /// <summary>
        /// Recebe a string já decriptografada da url e separa as chaves e valores.
        /// </summary>
        /// <param name="naoCriptografada">String decriptografada da url</param>
        private QueryString(string naoCriptografada)
        {
            _stringNaoCriptografada.Append(naoCriptografada);
            _contemQueryString = true;
            _parametrosArray = _stringNaoCriptografada.ToString().Split(';');
            _TabelaChaveValor = new Dictionary<string, string>();
            foreach (string parm in _parametrosArray)
            {
                string[] parametro = parm.Split(new[] { '=' }, 2);
                if (parametro.Length != 1)
                {
                    _TabelaChaveValor.Add(parametro[0], parametro[1]);
                }
            }
        }

        /// <summary>
        /// Verifica se a pagina atual tem QueryString Criptografada e a decriptografa.
        /// </summary>
        /// <returns>QueryString com as chaves e valores da url, ou vazia caso não tenha string</returns>
        public static QueryString RecuperarQueryString()
        {
            string stringCriptografada = RetornarStringCriptografadaFromUrl(HttpContext.Current.Request.Url.ToString());
            if (!string.IsNullOrEmpty(stringCriptografada))
            {
                return new QueryString(Encriptador.Decriptar(stringCriptografada));
            }
            else
            {
                return new QueryString();
            }
        }

        /// <summary>
        /// Method para retorna a String criptografada apartir da url
        /// </summary>
        private static string RetornarStringCriptografadaFromUrl(string url)
        {
            string[] urlSplit = url.Split('?');
            if (urlSplit.Length == 1)
            {
                return string.Empty;
            }
            return urlSplit[1];
        }

        /// <summary>
        /// Adiciona uma nova chave e valor na string atual
        /// </summary>
        /// <param name="name">Nome da Chave para ser Adicionado</param>
        /// <param name="value">Valor a ser criado</param>
        public void Add(string name, string value)
        {
            if (!_TabelaChaveValor.ContainsKey(name))
                _TabelaChaveValor.Add(name, value);
        }

        /// <summary>
        /// Remove a Chave e valor da pilha, caso exista.
        /// </summary>
        /// <param name="name">Nome da chave</param>
        public void Remove(string name)
        {
            if (_TabelaChaveValor.ContainsKey(name))
                _TabelaChaveValor.Remove(name);
        }

        /// <summary>
        /// Renova o valor de uma chave caso exista
        /// </summary>
        /// <param name="name">Nome da Chave</param>
        /// <param name="value">Valor da chave para ser renovada</param>
        public void Renew(string name, string value)
        {
            if (_TabelaChaveValor.ContainsKey(name))
                Remove(name);
            Add(name, value);
        }

        /// <summary>
        /// Method para escrever todas as chaves e valores para ser anexado a URL.
        /// </summary>
        /// <returns>String concatenada de acordo com as Chaves e valores presentes no objeto</returns>
        public override string ToString()
        {
            _stringNaoCriptografada = new StringBuilder();
            foreach (KeyValuePair<string, string> keyvalue in _TabelaChaveValor)
            {
                //Caso contenha alguma chave. Adiciona na string de chave valor.
                _stringNaoCriptografada.Append(string.Format("{0}={1};", keyvalue.Key, keyvalue.Value));
            }
            return string.Format("?{0}", Encriptador.Encriptar(_stringNaoCriptografada.ToString()));
        }

        public T RequestQueryString<T>(string nome)
        {
            foreach (KeyValuePair<string, string> keyvalue in _TabelaChaveValor)
            {
                if (keyvalue.Key == nome)
                {
                    return (T)Convert.ChangeType(keyvalue.Value, typeof(T));
                }
            }
            return default(T);
        }

        public void Redirect(string url, bool endResponse = true)
        {
            HttpContext.Current.Response.Redirect(String.Format("{0}{1}", url, this.ToString()), endResponse);
        }
    }
}
