using System;
using System.Linq;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Security.Cryptography;

namespace WelvoZo.Core.Security
{
    /// <summary>
    /// Classe que criptografa, decriptografa e gera hash de strings.
    /// </summary>
    public static class Encriptador
    {
        private static string _hashProvider = "SHA256Managed";

        private static string _symmetricProvider = "RijndaelManaged";

        
        /// <summary>
        /// Encripata a string com o algortimo de Rijndael .
        /// </summary>
        /// <param name="stringToEncrypt"></param>
        /// <returns></returns>
        public static string Encriptar(string stringToEncrypt)
        {
            return Cryptographer.EncryptSymmetric(_symmetricProvider, stringToEncrypt);
        }

        public static string EncriptarAntiga(string valor)
        {
            StringBuilder buf = new StringBuilder();
            int i;
            int n = valor.Length;
            char[] chars = valor.ToCharArray();
            for (int z = 0; z < valor.Length; z++)
            {
                i = chars[z];
                i = i + 6 + z + n;
                if (i > 255)
                {
                    i = i - 255; // 255 TO MAX AMERICANS
                }
                buf.Append((char)i);
            }
            return buf.ToString().ToUpper();
        }

        /// <summary>
        /// Descriptografa uma string, que contenha a chave acima, caso contrario der erro.
        /// </summary>
        /// <param name="stringEncrypt"></param>
        /// <returns></returns>
        public static string Decriptar(string stringEncrypt)
        {
            return Cryptographer.DecryptSymmetric(_symmetricProvider, stringEncrypt);
        }
             
        /// <summary>
        /// Realizar um hash em uma string.
        /// </summary>
        /// <param name="stringToHash"></param>
        /// <returns></returns>
        public static string CriarHash(string stringToHash)
        {
            return Cryptographer.CreateHash(_hashProvider, stringToHash);
        }

        /// <summary>
        /// Comparar se o Hash criado para a string é igual a de uma importe string.
        /// </summary>
        /// <param name="stringToCompare"></param>
        /// <param name="hash"></param>
        /// <returns></returns>
        public static bool CompareHash(string stringToCompare, string hash)
        {
            return Cryptographer.CompareHash(_hashProvider, stringToCompare, hash);
        }
    }
}
