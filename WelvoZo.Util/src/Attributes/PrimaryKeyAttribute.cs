using System;

namespace WelvoZo.Util.Attributes
{
    /// <summary>
    /// Marks the properties that form a table's primary key; several on one class make a
    /// composite key.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class PrimaryKeyAttribute : Attribute
    {
    }
}
