/*
 * Imports sites from a connected handheld each time the sync data provider raises SyncStarted. The
 * constructor subscribes the handler, and Register enrols the service under the assembly-name id.
 * During a sync, under a lock, SyncCanceled is wired to the current cancellation source. Sites are
 * fetched through a provider built for that device and then imported. Complete then unhooks the
 * cancel handler, reports completion under the same id and installs a fresh source.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using Talrarel.KorDss.Domain.Factories;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Domain.Settings;
using Talrarel.ElroLin;
using Talrarel.ElroLin.Communication.Exceptions;

namespace Talrarel.KorDss.Modules.InstrumentConfig.Services
{
    public class SyncSiteService : ISyncSiteService, IDisposable
    {
        private readonly ISyncDataProvider _syncDataProvider;
        private readonly IInstrumentConfigurationSettings _instrumentConfigurationSettingsSettings;
        private readonly ISiteImporter _siteImporter;
        private readonly ISiteProviderFactory _siteProviderFactory;
        /// <summary>
        /// Register and SyncHandlerCompleted must pass this same id.
        /// </summary>
        private readonly string _syncUniqueId = Assembly.GetExecutingAssembly().GetName().Name;
        private readonly object _gate = new object();
        /// <summary>
        /// Replaced by Complete at the end of every sync, so it always belongs to the sync in
        /// progress or the next one.
        /// </summary>
        private CancellationTokenSource _cts = new CancellationTokenSource();

        public SyncSiteService(ISyncDataProvider syncDataProvider, IInstrumentConfigurationSettings instrumentConfigurationSettingsSettings, ISiteImporter siteImporter, ISiteProviderFactory siteProviderFactory)
        {
            _siteImporter = siteImporter;
            _instrumentConfigurationSettingsSettings = instrumentConfigurationSettingsSettings;
            _syncDataProvider = syncDataProvider;
            _siteProviderFactory = siteProviderFactory;
            _syncDataProvider.SyncStarted += SyncStartProviderStartEvent;
        }

        private void SyncStartProviderStartEvent(IHandheld connectedDevice, List<string> cachedFileListOnConnectedDevice)
        {
            // Serialises overlapping syncs so each uses one _cts from subscribe through
            // replacement.
            lock (_gate)
            {
                _syncDataProvider.SyncCanceled += _cts.Cancel;
                // A CommandFailureException is swallowed, ending the sync without an import; any
                // other exception still propagates, after finally has run.
                try
                {
                    var siteProvider = _siteProviderFactory.Create(connectedDevice);

                    // Passing the token lets a SyncCanceled raised mid-fetch cancel the sites
                    // request.
                    var list = siteProvider.GetSites(_cts.Token);

                    _siteImporter.Import(list);
                }
                catch (CommandFailureException)
                {
                }
                finally
                {
                    // Called from finally so the provider is told this handler finished, whether
                    // the import succeeded or threw.
                    Complete();
                }
            }
        }

        private void Complete()
        {
            // Unsubscribe before replacing _cts below, so the handler removed is the one bound to
            // this sync's source.
            _syncDataProvider.SyncCanceled -= _cts.Cancel;
            _syncDataProvider.SyncHandlerCompleted(_syncUniqueId);
            // A cancelled source stays cancelled, so each sync needs a fresh one or the next would
            // start already cancelled.
            _cts = new CancellationTokenSource();
        }

        public void Register()
        {
            _syncDataProvider.RegisterSyncHandler(_syncUniqueId);
        }

        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposes only the source current at disposal time.
                _cts.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
