using System;
using System.Reflection;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Util.Extensions
{
    public static class EnumExtensions
    {
        /// <summary>
        /// The byte code read from the database as the enum member with that value.
        /// </summary>
        public static T ToEnum<T>(this byte value) where T : struct
        {
            return (T)Enum.ToObject(typeof(T), value);
        }

        /// <summary>
        /// The text of the member's StringValue attribute (of the member that has one, where
        /// several names share the value); the member's name when none has it, and null for a
        /// value that the enum does not define.
        /// </summary>
        public static string ToStringValue(this Enum value)
        {
            string nome = null;
            foreach (FieldInfo campo in value.GetType().GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                if (!value.Equals(campo.GetValue(null)))
                    continue;
                StringValueAttribute atributo = (StringValueAttribute)Attribute.GetCustomAttribute(campo, typeof(StringValueAttribute));
                if (atributo != null)
                    return atributo.Value;
                if (nome == null)
                    nome = campo.Name;
            }
            return nome;
        }
    }
}
