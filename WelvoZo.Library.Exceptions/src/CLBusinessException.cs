/*
 * Adds no members of its own. Each constructor hands its arguments unchanged to CLException, so
 * Code is set only by the overloads that take a decimal, or later through the setter.
 */
using System;

namespace WelvoZo.Library.Exceptions
{
    [Serializable]
    public class CLBusinessException : CLException
    {
        #region Constructors

        public CLBusinessException() : base() { }

        public CLBusinessException(string message) : base(message) { }

        public CLBusinessException(decimal code, string message) : base(code, message) { }

        public CLBusinessException(string message, Exception innerException) : base(message, innerException) { }

        public CLBusinessException(decimal code, string message, Exception innerException) : base(code, message, innerException) { }

        #endregion
    }
}
