/*
 * Round-trips the Encriptador cipher and hash, and checks that QueryString serializes its pairs as
 * "key=value;" in order and ciphers the result after a leading "?".
 */
using Xunit;

namespace WelvoZo.Core.Security.Tests
{
    [Collection("Seguranca")]
    public class UtilitariosTests
    {
        public UtilitariosTests(Ambiente ambiente)
        {
        }

        [Fact]
        public void EncriptadorCifraEFazHash()
        {
            string cifrado = Encriptador.Encriptar("texto secreto");
            Assert.NotEqual("texto secreto", cifrado);
            Assert.Equal("texto secreto", Encriptador.Decriptar(cifrado));

            string hash = Encriptador.CriarHash("senha");
            Assert.True(Encriptador.CompareHash("senha", hash));
            // The hash comparison tells letter case apart.
            Assert.False(Encriptador.CompareHash("Senha", hash));
        }

        [Fact]
        public void QueryStringCifraSuasChaves()
        {
            QueryString query = new QueryString();
            query.Add("id_usuario", "7");
            query.Add("nome", "Maria");
            query.Renew("nome", "Ana");
            // Removing a key that was never added must not throw and must leave the pairs
            // unchanged. Renew replaces the value without moving the key, as the decrypted text
            // shows.
            query.Remove("ausente");

            string texto = query.ToString();
            Assert.StartsWith("?", texto);
            Assert.Equal("id_usuario=7;nome=Ana;", Encriptador.Decriptar(texto.Substring(1)));
        }
    }
}
