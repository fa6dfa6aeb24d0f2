/*
 * Full-SD-card error that derives directly from Exception, so CommandFailureException handlers
 * don't catch it.
 */
using System;

namespace Talrarel.ElroLin.Communication.Exceptions
{
    public class SdCardFullException : Exception
    {
        public SdCardFullException( string message, Exception ex ) : base( message, ex ) { }
    }
}
