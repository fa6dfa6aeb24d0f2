/*
 * Sends a ping to a host with a timeout and returns its IPStatus; implementations are disposable.
 */
using System;
using System.Net.NetworkInformation;

namespace Talrarel.KorDss.Shell.Services
{
    public interface IPingProvider : IDisposable
    {
        IPStatus Send(string hostNameOrAddress, int timeout);
    }
}
