using System;
using System.Collections.Generic;
using WelvoZo.Util.Extensions;

namespace WelvoZo.Util.Enums
{
    public static class EnumHelper<T> where T : struct
    {
        /// <summary>
        /// Every member of the enum as its byte code and its StringValue text, for lists to
        /// choose from.
        /// </summary>
        public static Dictionary<byte, string> ToDictionary()
        {
            Dictionary<byte, string> itens = new Dictionary<byte, string>();
            foreach (Enum valor in Enum.GetValues(typeof(T)))
                itens[Convert.ToByte(valor)] = valor.ToStringValue();
            return itens;
        }
    }
}
