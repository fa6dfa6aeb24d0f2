/*
 * Picks the base address for software update downloads. A non-empty address from the service
 * settings is used first. If the settings turn off the internal server, the alternate public
 * address is used. Otherwise the preferred internal host is pinged with a one-second timeout and
 * chosen only if it replies. Any exception falls back to the alternate address, and disposing the
 * chooser also disposes the injected ping provider.
 */
namespace Talrarel.KorDss.Shell.Files.Paths
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Net.NetworkInformation;
    using Talrarel.KorDss.Shell.Services;

    public class UpdaterUrlChooser : IUpdateUrlChooser, IDisposable
    {
        private readonly IPingProvider _pingProvider;
        private readonly IServiceSettingsProvider _serviceSettingsProvider;

        private readonly object _gate = new object();

        public const string AlternateUrl = "http://www.updates.example/KorDSS-software-updates/";
        public const string PreferredUrl = "http://updates.internal.example/"; /*don't add the file name here*/

        public UpdaterUrlChooser(IServiceSettingsProvider serviceSettingsProvider, IPingProvider pingProvider)
        {
            _serviceSettingsProvider = serviceSettingsProvider;
            _pingProvider = pingProvider;
        }

        public string GetAvailableUpdateUrl()
        {
            // Calls are serialized, so only one ping runs through the shared provider at a time.
            lock (this._gate)
            {
                try
                {
                    // An address in the service settings is used as it is, with no ping.
                    if (!string.IsNullOrEmpty(_serviceSettingsProvider.UpdateUrl))
                    {
                        return _serviceSettingsProvider.UpdateUrl;
                    }

                    // With internal downloads turned off, no ping is sent at all.
                    if (_serviceSettingsProvider.ShouldTryToDownloadUpdateFromInternalServer == false)
                    {
                        return AlternateUrl;
                    }

                    var status =
                        _pingProvider.Send(PreferredUrl.Replace("http:", "").Replace("/", ""), 1000);

                    return status == IPStatus.Success ? PreferredUrl : AlternateUrl;
                }
                catch
                {
                    return AlternateUrl;
                }
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }

            // The chooser takes ownership of the injected ping provider and disposes it here.
            _pingProvider.Dispose();
        }

        public void Dispose()
        {
            // Do not change this code.  Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
