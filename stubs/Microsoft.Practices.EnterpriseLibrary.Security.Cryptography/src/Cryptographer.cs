// Stand-in for Enterprise Library's Cryptographer (Security.Cryptography block), which no package
// feed serves. Only the four members that WelvoZo.Core.Security.Encriptador calls.
// The provider name is the .NET algorithm class (RijndaelManaged, SHA256Managed). The symmetric key
// is read from appSettings "Cryptographer.<provider>.Key" (Base64). Cipher text is Base64(IV + data);
// a hash is Base64(salt + hash(salt + text)).
using System;
using System.Configuration;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Microsoft.Practices.EnterpriseLibrary.Security.Cryptography
{
    public static class Cryptographer
    {
        private const int SaltLength = 16;

        public static string EncryptSymmetric(string provedor, string textoPlano)
        {
            using (SymmetricAlgorithm alg = CriarSimetrico(provedor))
            {
                alg.GenerateIV();
                using (MemoryStream ms = new MemoryStream())
                {
                    ms.Write(alg.IV, 0, alg.IV.Length);
                    using (CryptoStream cs = new CryptoStream(ms, alg.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] dados = Encoding.UTF8.GetBytes(textoPlano);
                        cs.Write(dados, 0, dados.Length);
                    }
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        public static string DecryptSymmetric(string provedor, string cifrado)
        {
            byte[] dados = Convert.FromBase64String(cifrado);
            using (SymmetricAlgorithm alg = CriarSimetrico(provedor))
            {
                int tamanhoIV = alg.BlockSize / 8;
                byte[] iv = new byte[tamanhoIV];
                Array.Copy(dados, iv, tamanhoIV);
                alg.IV = iv;
                using (ICryptoTransform dec = alg.CreateDecryptor())
                {
                    byte[] texto = dec.TransformFinalBlock(dados, tamanhoIV, dados.Length - tamanhoIV);
                    return Encoding.UTF8.GetString(texto);
                }
            }
        }

        public static string CreateHash(string provedor, string textoPlano)
        {
            byte[] salt = new byte[SaltLength];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(salt);
            }
            return Convert.ToBase64String(Hash(provedor, salt, textoPlano));
        }

        public static bool CompareHash(string provedor, string textoPlano, string hashGuardado)
        {
            byte[] guardado;
            try
            {
                guardado = Convert.FromBase64String(hashGuardado ?? string.Empty);
            }
            catch (FormatException)
            {
                return false;
            }
            if (guardado.Length <= SaltLength)
            {
                return false;
            }
            byte[] salt = new byte[SaltLength];
            Array.Copy(guardado, salt, SaltLength);
            byte[] calculado = Hash(provedor, salt, textoPlano);
            if (calculado.Length != guardado.Length)
            {
                return false;
            }
            int diferenca = 0;
            for (int i = 0; i < calculado.Length; i++)
            {
                diferenca |= calculado[i] ^ guardado[i];
            }
            return diferenca == 0;
        }

        private static byte[] Hash(string provedor, byte[] salt, string textoPlano)
        {
            using (HashAlgorithm alg = (HashAlgorithm)CriarAlgoritmo(provedor))
            {
                byte[] texto = Encoding.UTF8.GetBytes(textoPlano);
                byte[] entrada = new byte[salt.Length + texto.Length];
                salt.CopyTo(entrada, 0);
                texto.CopyTo(entrada, salt.Length);
                byte[] hash = alg.ComputeHash(entrada);
                byte[] saida = new byte[salt.Length + hash.Length];
                salt.CopyTo(saida, 0);
                hash.CopyTo(saida, salt.Length);
                return saida;
            }
        }

        /// <summary>
        /// The key comes from appSettings here. Enterprise Library instead reads the key from a
        /// protected key file, which the provider's entry in its securityCryptographyConfiguration
        /// section names.
        /// </summary>
        private static SymmetricAlgorithm CriarSimetrico(string nome)
        {
            SymmetricAlgorithm alg = (SymmetricAlgorithm)CriarAlgoritmo(nome);
            string chave = ConfigurationManager.AppSettings["Cryptographer." + nome + ".Key"];
            if (string.IsNullOrEmpty(chave))
            {
                throw new ConfigurationErrorsException("appSettings \"Cryptographer." + nome + ".Key\" (Base64 key) is missing.");
            }
            alg.Key = Convert.FromBase64String(chave);
            return alg;
        }

        /// <summary>
        /// Enterprise Library looks the name up among the providers set in its
        /// securityCryptographyConfiguration section. This stub resolves it through CryptoConfig as
        /// a .NET algorithm name, so a configured instance name fails here with this exception.
        /// </summary>
        private static object CriarAlgoritmo(string nome)
        {
            object alg = CryptoConfig.CreateFromName(nome) ?? CryptoConfig.CreateFromName("System.Security.Cryptography." + nome);
            if (alg == null)
            {
                throw new ConfigurationErrorsException("Unknown cryptography provider \"" + nome + "\".");
            }
            return alg;
        }
    }
}
