/*
 * Serializable exception type with parameterless and message-only constructors; it carries no
 * extra data.
 */
using System;

namespace Talrarel.KorDss.Domain.Exceptions
{
    [Serializable]
    public class ConnectedDeviceNotAvailableException : Exception
    {
        public ConnectedDeviceNotAvailableException()
        { }
        public ConnectedDeviceNotAvailableException(string message) : base(message) {}
    }
}
