/*
 * Only delegates to CLException. Building one with just a message leaves Code null, while new
 * CLLegacyException(42m, msg) stores 42 alongside the message.
 */
using System;

namespace WelvoZo.Library.Exceptions
{
    [Serializable]
    public class CLLegacyException : CLException
    {
        #region Constructors

        public CLLegacyException() : base() { }

        public CLLegacyException(string message) : base(message) { }

        public CLLegacyException(decimal code, string message) : base(code, message) { }

        public CLLegacyException(string message, Exception innerException) : base(message, innerException) { }

        public CLLegacyException(decimal code, string message, Exception innerException) : base(code, message, innerException) { }

        #endregion
    }
}
