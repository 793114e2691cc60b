/*
 * Validates objects through Enterprise Library attribute validation and returns the results in the
 * IDataErrorInfo shape, either through a generic base class or through static helpers that take
 * any object. It also computes a weighted modulo-11 check digit. Each property read runs the whole
 * validation again, and nothing is cached.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using System.ComponentModel;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace WelvoZo.Corporativo.POCO
{
    [DataContract]
    public class PocoBase<T> : IDataErrorInfo
    {
        #region IDataErrorInfo Members

        /// <summary>
        /// Joins every validation message, each followed by a newline, and returns an empty string
        /// for a valid object. Convert.ChangeType hands back the instance unchanged when its
        /// runtime type is exactly T, so T is meant to be the deriving class.
        /// </summary>
        public string Error
        {
            get
            {
                StringBuilder s = new StringBuilder();
                var list = Validation.ValidateFromAttributes<T>((T)Convert.ChangeType(this,typeof(T)));
                foreach (var vr in list)
                {
                    s.AppendLine(vr.Message);
                }
                return s.ToString();
            }
        }

        /// <summary>
        /// Returns the message of the first result whose Key equals columnName, or an empty string
        /// when no result matches.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                var list = Validation.ValidateFromAttributes<T>((T)Convert.ChangeType(this,typeof(T)));
                foreach (var vr in list)
                {
                    if (vr.Key == columnName)
                    {
                        return vr.Message;
                    }
                }
                return String.Empty;
            }
        }

        #endregion
    }

    public static class PocoUtil
    {

        /// <summary>
        /// Weights the digits from right to left by 2 through 9, repeating, then computes sum*10
        /// mod 11 and maps 10 to 0. For 123: 3*2 + 2*3 + 1*4 = 16, and 160 mod 11 = 6. The weight
        /// table has 16 entries, so longer numbers are rejected.
        /// </summary>
        public static int CapturarDigito(Int64 intNumero)
        {
            int[] multiplicadores = new int[] { 2, 3, 4, 5, 6, 7, 8, 9, 2, 3, 4, 5, 6, 7, 8, 9 };
            string strNumero = intNumero.ToString();
            if (strNumero.Length > 16)
            {
                throw new Exception("Número não suportado pela função!");
            }
            int soma = 0;
            int iMultiplicador = 0;

            for (int i = strNumero.Length - 1; i >= 0; i--)
            {
                soma += Convert.ToInt32(strNumero[i].ToString()) * multiplicadores[iMultiplicador];
                iMultiplicador++;
            }
            int digito = ((soma * 10) % 11);
            if (digito >= 10)
            {
                digito = 0;
            }
            return digito;
        }

        #region IDataErrorInfo Members

        /// <summary>
        /// Static counterparts of Error and the indexer, for objects that do not derive from
        /// PocoBase, so no type conversion is involved.
        /// </summary>
        public static string GetError<T>(T objeto)
        {
            StringBuilder s = new StringBuilder();
            var list = Validation.ValidateFromAttributes<T>(objeto);
            foreach (var vr in list)
            {
                s.AppendLine(vr.Message);
            }
            return s.ToString();
        }

        public static string GetErroColumn<T>(T objeto, string columnName)
        {
            var list = Validation.ValidateFromAttributes<T>(objeto);
            foreach (var vr in list)
            {
                if (vr.Key == columnName)
                {
                    return vr.Message;
                }
            }
            return String.Empty;
        }

        #endregion
    }
}
