using System;
using Talrarel.ElroLin.Communication.Exceptions;
using Talrarel.Logging.Interfaces;

namespace Talrarel.KorDss.Shell.ExceptionPolicy
{
    /// <summary>
    /// Logs every exception except a device command failure (and its kinds: NAK, communication
    /// failure, disabled connection), which the callers expect and handle.
    /// </summary>
    public class CannotLogCommandFailureExceptionPolicy : IExceptionPolicy
    {
        /// <summary>
        /// False for CommandFailureException and the types derived from it.
        /// </summary>
        public bool CanLog(Type t)
        {
            return !typeof(CommandFailureException).IsAssignableFrom(t);
        }
    }
}
