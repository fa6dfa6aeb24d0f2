/*
 * Command failure caused by a communication fault; its only constructor takes the underlying
 * exception.
 */
using System;

namespace Talrarel.ElroLin.Communication.Exceptions
{
    public class CommunicationFailureException : CommandFailureException
    {
        internal CommunicationFailureException(string message, Exception innerException) : base(message, innerException) { }
    }
}
