/*
 * Supplies the HTML body of the password-reminder message and generates a random temporary
 * password by cutting down a GUID. The two members share no state and can be used in either order.
 */
using System;

namespace WelvoZo.Core.Security.POCO.Mensagens
{
    public static class Mensagem
    {
        #region MensagemLembrarSenha

        public static String MensagemLembrarSenha
        {
            get
            {
                // The text holds a {1} placeholder for the new password and no {0}, so when it is
                // filled by composite formatting the password must be the second argument.
                return "<br/>" +
                       "<br/>" +
                       "Você solicitou uma nova senha para utilização dos sistemas da <a href=http://www.vertice.example>Vértice Informática.</a>" +
                       "<br/>" +
                       "<br/>" +
                       "Sua nova senha é: <strong>{1}</strong>." +
                       "<br/>" +
                       "<br/>" +
                       "<strong>Lembre-se:</strong>" +
                       "<br/>" +
                       "<strong>1)</strong> Esta senha é temporária e servirá apenas para novo acesso. Assim que utilizá-la, será solicitado o cadastro de uma nova senha, com no mínimo 6 (seis) caracteres e de forma não sequencial (ex.: 123456), que então será permanente;" +

                       "<br/></strong> " +
                       "<br/>" +
                       "<br/>" +
                       "Esta é uma mensagem automática e por isso não deve ser respondida." +
                       "<br/>" +
                       "Caso queira mais informações, entre em contato conosco: suporte@vertice.example." +
                       "<br/>" +
                       "<br/>" +
                       "Vértice - A imagem da Tecnolgia Integrando Soluções</a>." +
                       "<br/>";
            }
        }

        #endregion

        public static string RetornaSenhaGUID(int length)
        {
            // Guid.ToString() gives 36 characters that include four hyphens, so removing the
            // hyphens leaves 32 lowercase hex digits.
            string s = Guid.NewGuid().ToString();
            s = s.Replace("-", string.Empty);
            // Valid lengths are 1 to 32. For example, 8 returns the first eight hex digits, while
            // 0 or 33 throws.
            if (length <= 0 || length > s.Length)
                throw new ArgumentException("Length must be between 1 and " + s.Length);

            return s.Substring(0, length);
        }
    }
}
