/*
 * Each constructor delegates unchanged to CLException. The class exists as a separate type, so
 * callers can catch it apart from its sibling error types while still reading the shared optional
 * Code.
 */
using System;

namespace WelvoZo.Library.Exceptions
{
    [Serializable]
    public class CLValidationException : CLException
    {
        #region Constructors

        public CLValidationException() : base() { }

        public CLValidationException(string message) : base(message) { }

        public CLValidationException(decimal code, string message) : base(code, message) { }

        public CLValidationException(string message, Exception innerException) : base(message, innerException) { }

        public CLValidationException(decimal code, string message, Exception innerException) : base(code, message, innerException) { }

        #endregion
    }
}
