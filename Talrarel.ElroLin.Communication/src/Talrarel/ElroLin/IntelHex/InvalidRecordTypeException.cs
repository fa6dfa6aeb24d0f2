/*
 * Thrown by IntelHexRecordFactory for any type code outside "00" to "05".
 */
using System;

namespace Talrarel.ElroLin.IntelHex
{
    internal class InvalidRecordTypeException : Exception
    {
        #region Constructors
        internal InvalidRecordTypeException(string message)
            : base(message)
        { 
        } 
        #endregion Constructors
    }
}
