using System;
namespace WelvoZo.Corporativo.POCO.Common
{
    /// <summary>
    /// Joins address parts with ", " and skips the empty ones.
    /// </summary>
    public static class EnderecoFormat
    {

        /// <summary>
        /// Método que monta o endreço em uma única String
        /// </summary>
        /// <param name="endereco">endereço</param>
        /// <param name="complemento">complemento</param>
        /// <param name="bairro">bairro</param>
        /// <param name="cidade">cidade</param>
        /// <returns>O endereço em uma única string</returns>
        public static string MontarEnderecoCompleto(string endereco, string complemento, string bairro, string cidade)
        {
            // Without endereco the result is always string.Empty, even when the other parts are
            // filled.
            if (!string.IsNullOrEmpty(endereco))
            {
                // Every part present: "R. A, 10, Centro, X" gives four parts joined with ", ".
                if (!string.IsNullOrEmpty(complemento) && !string.IsNullOrEmpty(bairro) && !string.IsNullOrEmpty(cidade))
                {
                    return string.Format("{0}, {1}, {2}, {3}", endereco, complemento, bairro, cidade);
                }
                else if (string.IsNullOrEmpty(complemento) && !string.IsNullOrEmpty(bairro) && !string.IsNullOrEmpty(cidade))
                {
                    // Only complemento is missing: "R. A, Centro, X".
                    return string.Format("{0}, {1}, {2}", endereco, bairro, cidade);
                }
                else if (!string.IsNullOrEmpty(complemento) && string.IsNullOrEmpty(bairro) && !string.IsNullOrEmpty(cidade))
                {
                    // Only bairro is missing: "R. A, 10, X".
                    return string.Format("{0}, {1}, {2}", endereco, complemento, cidade);
                }
                else if (!string.IsNullOrEmpty(complemento) && !string.IsNullOrEmpty(bairro) && string.IsNullOrEmpty(cidade))
                {
                    // Only cidade is missing: "R. A, 10, Centro".
                    return string.Format("{0}, {1}, {2}", endereco, complemento, bairro);
                }
                else
                {
                    // Two or more of the other parts are empty: the filled ones still follow
                    // endereco, so complemento "10" with bairro and cidade empty gives "R. A, 10".
                    return string.Join(", ", Array.FindAll(new[] { endereco, complemento, bairro, cidade }, p => !string.IsNullOrEmpty(p)));
                }
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
