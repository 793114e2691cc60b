using System;

namespace WelvoZo.Util.Attributes
{
    /// <summary>
    /// The code or label that an enum member stands for (a database code such as "E" or a text
    /// shown to the user). Read back by Extensions.ToStringValue and EnumHelper.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class StringValueAttribute : Attribute
    {
        public StringValueAttribute(string value)
        {
            Value = value;
        }

        public string Value { get; private set; }
    }
}
