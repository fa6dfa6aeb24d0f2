/*
 * Plain exception that carries only a message from the caller. It derives directly from Exception,
 * not from CommandFailureException.
 */
using System;

namespace Talrarel.ElroLin.Communication.Exceptions
{
    public class RouteTableNotAvailableException : Exception
    {
        public RouteTableNotAvailableException(string message)
            : base(message)
        {
        }
    }
}
