/*
 * Base exception for a failed command; catching it also catches CommunicationFailureException.
 */
using System;

namespace Talrarel.ElroLin.Communication.Exceptions
{
    public class CommandFailureException : Exception
    {
        /// <summary>
        /// Internal constructors let only this assembly create the type directly.
        /// </summary>
        internal CommandFailureException() { }
        /// <summary>
        /// Protected, so subclasses can pass just a message.
        /// </summary>
        protected CommandFailureException(string message) : base(message) { }
        internal CommandFailureException(string message, Exception innerException) : base(message, innerException) { }
    }
}
