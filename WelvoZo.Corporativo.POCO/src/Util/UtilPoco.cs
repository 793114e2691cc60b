/*
 * Strips mask characters from typed input, checks modulus-11 check digits of numeric codes and of
 * CPF and CNPJ numbers, and prints CPF and CNPJ with their punctuation. The methods share no state
 * apart from the read-only listError, so they can be called in any order. ValidarDigito and
 * VerificarDigitoCPFCNPJ accept digits only, so masked input has to pass through one of the Limpar
 * overloads first; ValidaCnpj removes dots, dashes and slashes itself.
 */
using WelvoZo.Corporativo.POCO.Enums;
using WelvoZo.Corporativo.POCO.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using WelvoZo.Util.Extensions;

namespace WelvoZo.Corporativo.POCO.Util
{
    public static class UtilPoco
    {
        /// <summary>
        /// Ten 11-character strings, each one digit repeated; VerificarDigitoCPFCNPJ rejects an
        /// exact match before computing any sum.
        /// </summary>
        private static List<string> listError = new List<string> { "00000000000", "11111111111", "22222222222", "33333333333", "44444444444", "55555555555", "66666666666", "77777777777", "88888888888", "99999999999" };

        public static string Limpar(string str)
        {
            // Null becomes an empty string rather than an exception.
            if (str == null)
            {
                return string.Empty;
            }
            // Spaces inside the text are kept and only the ends are trimmed; commas are not
            // removed here, unlike in the mask-based overload.
            return str.Replace("(", "").Replace(")", "").Replace("-", "").Replace("/", "").Replace("\\", "").Replace("_", "").Replace(".", "").Replace(":", "").Trim();
        }

        public static string Limpar(string valor, string mascara)
        {
            string retVal = valor;
            // A null or empty mask returns the value untouched. Otherwise underscores are always
            // dropped, and each other separator only when the mask contains it: mask "99/99"
            // removes slashes but leaves dashes. valor must not be null when a mask is given.
            if (!string.IsNullOrEmpty(mascara))
            {
                retVal = valor.Replace("_", "");
                if (mascara.Contains("/"))
                {
                    retVal = retVal.Replace("/", "");
                }
                if (mascara.Contains("\\"))
                {
                    retVal = retVal.Replace("\\", "");
                }
                if (mascara.Contains("-"))
                {
                    retVal = retVal.Replace("-", "");
                }
                if (mascara.Contains(","))
                {
                    retVal = retVal.Replace(",", "");
                }
                if (mascara.Contains("."))
                {
                    retVal = retVal.Replace(".", "");
                }
                if (mascara.Contains(":"))
                {
                    retVal = retVal.Replace(":", "");
                }
            }
            return retVal;
        }

        public static bool ValidarDigito(string valor)
        {
            int indice;
            #region Testa se tudo é campo numérico
            try
            {
                // NumberStyles.None admits digits only, so signs, spaces, separators and a null
                // value all land in the catch and return false.
                decimal.Parse(valor, System.Globalization.NumberStyles.None);
            }
            catch
            {
                #region Se algo falha na conversão deve retornar falso
                return false;
                #endregion
            }
            #endregion

            if (valor == null)
            {
                return false;
            }
            int contador;
            int numeroInicial;
            double total;
            int resto;
            string strDV;
            string retorno;
            string strTemp;
            bool ehValido = false;
            string strAux = string.Empty;

            if (valor.Length < 2)
            {
                return false;
            }
            // The last character is the check digit; the rest is right-aligned in 50 characters so
            // the loop can walk leftwards until it reaches the '*' padding.
            retorno = valor.Substring(0, valor.Length - 1);
            retorno = retorno.PadLeft(50, '*');

            indice = 49;
            numeroInicial = 2;
            total = 0;

            // Weights run 2, 3, ... 9 from the rightmost body digit and then start again at 2.
            while (indice > 0 && retorno[indice] != '*')
            {
                strAux = retorno[indice].ToString();
                total = total + (int.Parse(strAux) * numeroInicial);
                indice--;
                numeroInicial++;

                if (numeroInicial == 10)
                {
                    numeroInicial = 2;
                }
            }
            // Remainders 0 and 1 both give check digit "0"; any other remainder r gives 11 - r.
            // Example: "1236" weighs 3*2 + 2*3 + 1*4 = 16, remainder 5, digit 6, so it is valid.
            resto = (int)(total % 11);

            if (11 - resto > 9 && resto != 0)
            {
                strDV = "0";
            }
            else
            {
                if (resto == 0)
                {
                    strDV = "0";
                }
                else
                {
                    strDV = (11 - resto).ToString();
                }
            }

            strTemp = valor[valor.Length - 1].ToString();

            if (strDV == strTemp)
            {
                ehValido = true;
            }

            return ehValido;
        }

        /// <summary>
        /// rotina para verificar o digito do CNPJ Pessoa Juridica.
        /// </summary>
        /// <param name="cnpj"></param>
        /// <returns></returns>
        public static bool ValidaCnpj(string cnpj)
        {
            int[] multiplicador1 = new int[12] { 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };
            int[] multiplicador2 = new int[13] { 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };

            // A null cnpj throws here instead of returning false.
            cnpj = cnpj.Trim();
            cnpj = cnpj.Replace(".", "").Replace("-", "").Replace("/", "");

            long numero;
            // After stripping, exactly 14 digits are required; letters or spaces fail the parse.
            if (cnpj.Length != 14 || !long.TryParse(cnpj, System.Globalization.NumberStyles.None, null, out numero))
                return false;

            string tempCnpj = cnpj.Substring(0, 12);
            int soma = 0;


            for (int i = 0; i < 12; i++)
                soma += int.Parse(tempCnpj[i].ToString()) * multiplicador1[i];

            // A remainder below 2 gives 0, otherwise 11 minus the remainder. For 11222333000181
            // the first sum is 102, remainder 3, digit 8; the second sum over 13 digits is 120,
            // remainder 10, digit 1, so the number ends with "81" and passes.
            int resto = (soma % 11);
            if (resto < 2)
                resto = 0;
            else
                resto = (11 - resto);

            string digito = resto.ToString();
            tempCnpj = tempCnpj + digito;
            soma = 0;
            for (int i = 0; i < 13; i++)
                soma += int.Parse(tempCnpj[i].ToString()) * multiplicador2[i];

            resto = (soma % 11);
            if (resto < 2)
                resto = 0;
            else
                resto = (11 - resto);

            digito = digito + resto.ToString();

            return cnpj.EndsWith(digito);

        }

        public static bool VerificarDigitoCPFCNPJ(string num)
        {
            // Only the final digit is checked; input shorter than 5 characters is refused
            // outright.
            if (num.Length < 5)
            {
                return false;
            }
            foreach (string verif in listError)
            {
                if (num.Equals(verif))
                {
                    return false;
                }
            }

            long numero = 0;
            // Digits only, and values above long.MaxValue fail the parse.
            if (!long.TryParse(num, System.Globalization.NumberStyles.None, null, out numero))
            {
                return false;
            }

            int i;
            long soma;
            int digit, mult;
            digit = 9;
            // Starts at the second-to-last digit with weight 9 and moves left, lowering the weight
            // each step; zero digits add nothing and are skipped.
            for (i = (num.Length - 2), soma = 0; i >= 0; i--)
            {
                if (int.Parse(num[i].ToString()) > 0)
                {
                    soma += (int.Parse(num[i].ToString()) * digit);
                }
                digit--;
                // A CNPJ's weights run 9..2 and start again; a CPF's 9..0 run never wraps.
                if (digit == (num.Length == 14 ? 1 : -1))
                {
                    digit = 9;
                }
            }
            // A remainder of 10 is read as 0. Example: "12343" sums 4*9 + 3*8 + 2*7 + 1*6 = 80,
            // remainder 3, matching its last digit.
            mult = (int)(soma % 11);
            if (mult == 10) mult = 0;
            if (char.Parse(mult.ToString()) == num[num.Length - 1])
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Método que formata um número no formato do CNPJ.
        /// </summary>
        /// <param name="CNPJ"></param>
        /// <returns></returns>
        public static string FormatCNPJ(string CNPJ)
        {
            // Convert.ToUInt64 needs plain digits; the zero placeholders restore leading zeros
            // lost in the conversion, so "11222333000181" prints as "11.222.333/0001-81".
            return string.IsNullOrEmpty(CNPJ) ? string.Empty : Convert.ToUInt64(CNPJ).ToString(@"00\.000\.000\/0000\-00");
        }

        /// <summary>
        /// Método que formata um número no formato do CPF.
        /// </summary>
        /// <param name="CPF"></param>
        /// <returns></returns>
        public static string FormatCPF(string CPF)
        {
            // Same approach for 11 digits: "00012345678" prints as "000.123.456-78".
            return string.IsNullOrEmpty(CPF) ? string.Empty : Convert.ToUInt64(CPF).ToString(@"000\.000\.000\-00");
        }

    }
}
