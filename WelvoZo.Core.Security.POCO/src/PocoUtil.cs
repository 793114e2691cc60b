/*
 * Holds helpers shared by the entity classes. One computes a check digit from an integer's decimal
 * digits. The other two run attribute-based validation and turn its results into the text that the
 * IDataErrorInfo members return.
 */
using System;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using WelvoZo.Util;

namespace WelvoZo.Core.Security.POCO {
    public static class PocoUtil {

        /// <summary>
        /// Weights the digits from the rightmost one using 2 through 9, sums the products,
        /// multiplies by 10 and keeps the remainder mod 11, with 10 mapped to 0. For 123 the sum is
        /// 3*2 + 2*3 + 1*4 = 16, and 160 % 11 gives 6.
        /// </summary>
        public static int CapturarDigito(Int32 intNumero) {
            Int32[] lstPositoFator = { 2, 3, 4, 5, 6, 7, 8, 9, 2, 3, 4, 5, 6, 7, 8, 9 };
            String strNumero;
            Int32 i;
            Int32 j;
            Int32 intSoma;
            Int32 intResto;
            //Captura a String do Número
            strNumero = intNumero.ToString();
            if (strNumero.Length > 16) { throw new Exception("Número não suportado pela função!"); }
            //Faz a Soma
            intSoma = 0;
            j = 0;
            for (i = (strNumero.Length - 1); i >= 0; i--) {
                intSoma += Convert.ToInt32(strNumero[i].ToString()) *
                lstPositoFator[j];
                j++;
            }
            //Pega o Modulo
            intResto = (intSoma * 10) % 11;
            if (intResto >= 10) { intResto = 0; }
            return intResto;
        }

        public static string GetError<T>(T objeto) {
            StringBuilder msg = new StringBuilder();
            // Each validation message goes on its own line; when every validator passes, the
            // result is an empty string.
            foreach (var erro in Validation.ValidateFromAttributes<T>(objeto)) {
                msg.AppendLine(erro.Message);
            }
            return msg.ToString();
        }

        /// <summary>
        /// Returns the message of the first result whose key equals columnName, or an empty string
        /// when no result matches.
        /// </summary>
        public static string GetErroColumn<T>(T objeto, string columnName) {
            foreach (var erro in Validation.ValidateFromAttributes(objeto)) {
                if (erro.Key == columnName) {
                    return erro.Message;
                }
            }

            return string.Empty;
        }

    }
}
