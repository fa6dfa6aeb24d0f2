/*
 * Subtype of CommandFailureException with no message or data, so handlers that catch the base type
 * also catch it.
 */
namespace Talrarel.ElroLin.Communication.Exceptions
{
    public class ConnectionDisabledException : CommandFailureException
    {
        public ConnectionDisabledException()
        {
        }
    }
}
