/*
 * Copies CSV files from a connected handheld to the export directory each time the sync provider
 * raises SyncStarted, and can delete each copied file from the device. DoSync runs under a lock.
 * It ties the current cancellation source to SyncCanceled, downloads and exports the files one at
 * a time, and collects the names that failed. Failed names go to the user notifier along with a
 * callback that deletes them. Complete always runs afterwards: it unsubscribes, reports completion
 * under this instance's id and replaces the cancellation source for the next sync.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Talrarel.KorDss.Common.Services;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Shell.Settings;
using Talrarel.ElroLin;
using Talrarel.ElroLin.Communication.Exceptions;

namespace Talrarel.KorDss.Shell.Services
{
    public class SyncCsvService : IDisposable
    {
        // ReSharper disable once InconsistentNaming
        private const string CSVFileExtension = ".csv";
        private readonly ISettingsManager _settingsPropertiesManager;
        private readonly ISyncDataProvider _syncDataProvider;
        private readonly IUserNotifier _userNotifier;
        /// <summary>
        /// Identifies this handler both in Register and when Complete reports completion, so the
        /// two calls refer to the same id.
        /// </summary>
        private readonly string _syncUniqueId = Guid.NewGuid().ToString();

        /// <summary>
        /// Not readonly because Complete swaps in a fresh source, so a cancellation from one sync
        /// does not carry into the next.
        /// </summary>
        private CancellationTokenSource _cts = new CancellationTokenSource();
        /// <summary>
        /// Serializes overlapping SyncStarted events so only one sync uses _cts and the
        /// SyncCanceled subscription at a time.
        /// </summary>
        private readonly object _gate = new object();


        #region Constructor

        public SyncCsvService(ISyncDataProvider syncDataProvider, ISettingsManager settingsPropertiesManager, IUserNotifier userNotifier)
        {
            _settingsPropertiesManager = settingsPropertiesManager;
            _syncDataProvider = syncDataProvider;
            _userNotifier = userNotifier;

            _syncDataProvider.SyncStarted += DoSync;
        }

        #endregion

        #region Private Methods

        private void DoSync(IHandheld connectedDevice, List<string> cachedFileListOnConnectedDevice)
        {
            lock (_gate)
            {
                // Binds to this particular source's Cancel; Complete removes the same delegate
                // before replacing the source.
                _syncDataProvider.SyncCanceled += _cts.Cancel;

                // EndsWith without a comparison argument is case-sensitive, so a name such as
                // "LOG.CSV" is not matched.
                var csvFilesList = cachedFileListOnConnectedDevice
                    .Where(p => p.EndsWith(CSVFileExtension))
                    .ToList();

                var erroredFileList = new List<String>();

                try
                {
                    foreach (var fileName in csvFilesList)
                    {
                        var cancelToken = _cts.Token;
                        // Cancellation is checked only between files; a download already in
                        // progress depends on the token passed into it.
                        if (cancelToken.IsCancellationRequested) break;

                        try
                        {
                            var fileData = DownloadFileFromHandheldToPc(connectedDevice, fileName, _cts.Token);
                            // A null or empty stream is not exported but still counts as success,
                            // so the file can still be deleted below.
                            if (fileData != null && fileData.Length != 0)
                            {
                                ExportFile(fileName, fileData, _settingsPropertiesManager.ExportDirectory);
                            }
                        }
                        catch
                        {
                            // Any failure in download or export lists the file and skips its
                            // deletion; the loop moves on to the next file.
                            erroredFileList.Add(fileName);
                            continue;
                        }

                        if (_settingsPropertiesManager.EnableMeasurementDataDeletion)
                        {
                            // An exception here escapes the inner catch: a CommandFailureException
                            // ends the loop silently, and any other exception propagates after
                            // Complete.
                            connectedDevice.DeleteFile(fileName);
                        }
                    }

                    if (erroredFileList.Any())
                    {
                        RespondToErrors(erroredFileList, connectedDevice);
                    }
                }
                catch (CommandFailureException)
                {
                }
                finally
                {
                    // Runs after success, cancellation or an exception, so the provider always
                    // receives SyncHandlerCompleted.
                    Complete();
                }
            }
        }

        private void Complete()
        {
            // Must come before _cts is replaced, or the old source's Cancel would stay subscribed.
            _syncDataProvider.SyncCanceled -= _cts.Cancel;
            _syncDataProvider.SyncHandlerCompleted(_syncUniqueId);
            _cts = new CancellationTokenSource();
        }

        private MemoryStream DownloadFileFromHandheldToPc(IHandheld connectedDevice, string fileName, CancellationToken cancellationToken)
        {
            return connectedDevice.GetFileAsMemoryStream(fileName, cancellationToken);
        }

        private void ExportFile(string fileName, MemoryStream fileData, string exportDirectory)
        {
            // An empty or null setting resolves to the current working directory.
            var basePath = Path.GetFullPath(string.IsNullOrEmpty(exportDirectory) ? "." : exportDirectory);
            var targetPath = Path.GetFullPath(Path.Combine(basePath, fileName));
            // The trailing separator stops a base of "C:\out" from accepting a target such as
            // "C:\outside\a.csv".
            var basePrefix = basePath.EndsWith(Path.DirectorySeparatorChar.ToString())
                ? basePath
                : basePath + Path.DirectorySeparatorChar;
            // For example, "..\a.csv" resolves to the parent folder, fails this check and throws;
            // DoSync then lists the file as errored.
            if (!targetPath.StartsWith(basePrefix, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException("File name resolves outside the export directory: " + fileName);
            }

            var exporter = new MemoryStreamToFileExporter();
            exporter.Export(targetPath, fileData);
        }

        private void RespondToErrors(List<string> erroredFiles, IHandheld connectedHandheld)
        {
            if (erroredFiles.Any())
            {
                // Deletion is deferred: the notifier decides whether to invoke the callback.
                _userNotifier.CsvSyncError_ConfirmDeleteFiles(erroredFiles, () => DeleteFiles(erroredFiles, connectedHandheld));
            }
        }

        private void DeleteFiles(IEnumerable<string> filesNames, IHandheld connectedDevice)
        {
            foreach (var fileName in filesNames)
            {
                DeleteFile(fileName, connectedDevice);
            }
        }

        private void DeleteFile(string fileName, IHandheld connectedHandheld)
        {
            // Each failure is ignored so the remaining files are still attempted.
            try
            {
                connectedHandheld.DeleteFile(fileName);
            }
            catch { }
        }

        #endregion

        #region Public methods

        public void Register()
        {
            _syncDataProvider.RegisterSyncHandler(_syncUniqueId);
        }

        #endregion

        #region Implementation of IDisposable

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _cts.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
