/*
 * Abstract base that passes message and cause to Exception. The overloads that take a code also
 * store it, so one catch of this type covers every derived error.
 */
using System;

namespace WelvoZo.Library.Exceptions
{
    [Serializable]
    public abstract class CLException : Exception
    {
        #region Properties

        /// <summary>
        /// Null unless a code-taking overload ran or a caller set it later through the public
        /// setter.
        /// </summary>
        public decimal? Code { get; set; }

        #endregion

        #region Constructors

        public CLException() : base() { }

        public CLException(string message) : base(message) { }

        public CLException(decimal code, string message) : base(message)
        {
            this.Code = code;
        }

        public CLException(string message, Exception innerException) : base(message, innerException) { }

        public CLException(decimal code, string message, Exception innerException) : base(message, innerException)
        {
            this.Code = code;
        }

        #endregion
    }
}
