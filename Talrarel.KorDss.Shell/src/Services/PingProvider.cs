/*
 * Sends one ICMP echo through a single Ping instance that this object owns, and reduces the reply
 * to its status. A null reply becomes Unknown. Disposing the provider disposes the Ping.
 */
namespace Talrarel.KorDss.Shell.Services
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Net.NetworkInformation;

    public class PingProvider : IPingProvider, IDisposable
    {
        readonly Ping _ping = new Ping();

        /// <summary>
        /// The timeout is in milliseconds; exceptions thrown by Ping.Send, for example for a host
        /// that cannot be resolved, go straight to the caller.
        /// </summary>
        public IPStatus Send(string hostNameOrAddress, int timeout)
        {
            var reply = _ping.Send(hostNameOrAddress, timeout);
            return reply == null ? IPStatus.Unknown : reply.Status;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }

            _ping.Dispose();
        }

        public void Dispose()
        {
            // Do not change this code.  Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
