/*
 * Thrown by IntelHexRecordFactory when a record's stated checksum differs from the recomputed one.
 */
using System;

namespace Talrarel.ElroLin.IntelHex
{
    internal class InvalidChecksumException : Exception
    {
        #region Constructors
        internal InvalidChecksumException(string message)
            : base(message)
        { 
        } 
        #endregion Constructors
    }
}
