/*
 * Check digits of the screens' numbers (groupings, queues, users, proposals) and of CPF/CNPJ. The
 * rules live in the POCO part (PocoUtil, UtilPoco), which the services share; this class only
 * hands on to them.
 */
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Util;

namespace WelvoZo.Corporativo.Infrastructure
{
    public static class DigitoVerificador
    {
        /// <summary>
        /// Modulo-11 digit of the number, as printed after the dash on labels.
        /// </summary>
        public static int CapturarDigito(long numero)
        {
            return PocoUtil.CapturarDigito(numero);
        }

        /// <summary>
        /// True when the last character of the digits is the modulo-11 digit of the ones before it.
        /// </summary>
        public static bool VerificarDigito(string numeroComDigito)
        {
            return UtilPoco.ValidarDigito(numeroComDigito);
        }

        public static bool ValidaCnpj(string cnpj)
        {
            return UtilPoco.ValidaCnpj(cnpj);
        }

        public static bool ValidarCpf(string cpf)
        {
            return UtilPoco.VerificarDigitoCPFCNPJ(cpf);
        }
    }
}
