namespace Talrarel.ElroLin.IntelHex
{
    #region Namespaces

    using System;

    #endregion

    /// <summary>   Exception for signalling invalid intel hex files. </summary>
    internal class InvalidIntelHexFileException : Exception
    {
        #region Construction

        /// <summary>   This is my constructor, it takes a message and an exception. </summary>
        /// <param name="message">  The user message. </param>
        /// <param name="ex">       The exception. </param>
        internal InvalidIntelHexFileException(string message, Exception ex)
            : base(message, ex)
        {
        }

        #endregion
    }
}
