/*
 * Picks the poll interval from connection state alone: six seconds while the connection manager
 * reports connected, two seconds otherwise.
 */
using System;
using Talrarel.KorDss.Domain.Services;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.KorDss.ZenteNo.Services
{
    public class PollIntervalProvider : IPollIntervalProvider
    {
        private readonly IConnectionManager _connectionManager;

        public PollIntervalProvider(IConnectionManager connectionManager)
        {
            _connectionManager = connectionManager;
        }

        public TimeSpan GetPollInterval()
        {
            // IsConnected is read on every call, so the interval follows connection changes
            // without caching.
            return TimeSpan.FromSeconds(_connectionManager.IsConnected ? 6 : 2);
        }
    }
}
