using System;

namespace Talrarel.KorDss.Modules.Glp.Services
{
    /// <summary>
    /// Thrown by <see cref="Contract"/> when a caller breaks a condition the code relies on.
    /// </summary>
    public class DesignByContractException : Exception
    {
        /// <summary>
        /// Creates the exception with the broken condition as its message.
        /// </summary>
        public DesignByContractException(string message)
            : base(message)
        {
        }
    }
}
