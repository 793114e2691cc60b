/*
 * Checks of the e-mail and CNPJ typed in the company and unit screens.
 */
using System.ComponentModel.DataAnnotations;
using WelvoZo.Corporativo.POCO.Util;

namespace WelvoZo.Corporativo.Infrastructure.Validators
{
    public static class ValidationUtils
    {
        public static bool ValidaEmail(string email)
        {
            return new EmailAddressAttribute().IsValid(email);
        }

        /// <summary>
        /// Takes the CNPJ as typed in a masked box, e.g. "11.222.333/0001-81" or with "_" where
        /// digits are missing.
        /// </summary>
        public static bool ValidaCNPJ(string cnpj)
        {
            return UtilPoco.ValidaCnpj(UtilPoco.Limpar(cnpj));
        }
    }
}
