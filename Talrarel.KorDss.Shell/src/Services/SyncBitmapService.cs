/*
 * Copies bitmap files from a connected handheld into the configured export directory when a sync
 * starts. It can then delete them from the device, and it reports files that failed to the user.
 * The constructor hooks DoSync to SyncStarted. Register and Complete both use the assembly-name
 * id, so the provider can match the registration to its completion report. A lock makes sync runs
 * one at a time. Each run hooks its cancellation source to SyncCanceled, and Complete unhooks and
 * replaces it so a cancelled token does not carry into the next run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Talrarel.KorDss.Common.Services;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Shell.Settings;
using Talrarel.ElroLin;
using Talrarel.ElroLin.Communication.Exceptions;

namespace Talrarel.KorDss.Shell.Services
{
    public class SyncBitmapService : IDisposable
    {
        private const string BitmapFileExtension = ".bmp";
        private readonly ISettingsManager _settingsPropertiesManager;
        private readonly IUserNotifier _userNotifier;
        private readonly ISyncDataProvider _syncDataProvider;
        private readonly object _gate = new object();
        private CancellationTokenSource _cts = new CancellationTokenSource();
        /// <summary>
        /// The executing assembly's name serves as this handler's id for both registration and
        /// completion.
        /// </summary>
        private readonly string _syncUniqueId = Assembly.GetExecutingAssembly().GetName().Name;


        public SyncBitmapService(ISyncDataProvider syncDataProvider, ISettingsManager settingsPropertiesManager,
            IUserNotifier userNotifier)
        {
            _settingsPropertiesManager = settingsPropertiesManager;
            _userNotifier = userNotifier;
            _syncDataProvider = syncDataProvider;

            // DoSync runs on every SyncStarted event raised for the lifetime of this service.
            _syncDataProvider.SyncStarted += DoSync;
        }

        private void DoSync(IHandheld connectedDevice, List<string> cachedFileListOnConnectedDevice)
        {
            lock (_gate)
            {
                // The Cancel delegate is bound to the current source; Complete removes this same
                // delegate before replacing the source.
                _syncDataProvider.SyncCanceled += _cts.Cancel;

                // The default EndsWith compares case-sensitively, so a name such as "IMG.BMP" is
                // not picked up.
                var bitmapFiles = cachedFileListOnConnectedDevice.Where(p => p.EndsWith(BitmapFileExtension));

                var erroredFiles = new List<string>();

                try
                {
                    foreach (var bitmapFile in bitmapFiles)
                    {
                        // Cancellation is checked between files; a download already in progress
                        // only sees it through the token.
                        if (_cts.IsCancellationRequested)
                            break;

                        try
                        {
                            var memoryStream = DownloadFileFromHandheldToPc(connectedDevice, bitmapFile, _cts.Token);
                            // A null or empty download is neither exported nor counted as an
                            // error.
                            if (memoryStream != null && memoryStream.Length > 0)
                            {
                                ExportFile(bitmapFile, memoryStream, _settingsPropertiesManager.ExportDirectory);
                            }
                        }
                        catch
                        {
                            // Skipping to the next file means a failed file is never deleted here;
                            // it is only offered to the user for deletion afterwards.
                            erroredFiles.Add(bitmapFile);
                            continue;
                        }

                        if (_settingsPropertiesManager.EnableMeasurementDataDeletion)
                        {
                            connectedDevice.DeleteFile(bitmapFile);
                        }
                    }

                    if (erroredFiles.Any())
                    {
                        RespondToErrors(erroredFiles, connectedDevice);
                    }
                }
                catch (CommandFailureException)
                {

                }
                finally
                {
                    // Completion is reported and the token source reset whether the loop finished,
                    // broke on cancellation or threw.
                    Complete();
                }
            }
        }

        private void Complete()
        {
            // Unhooking must come before the reassignment below, or the delegate for the old
            // source would stay subscribed.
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
            var exporter = new MemoryStreamToFileExporter();

            exporter.Export(GetExportPath(exportDirectory, fileName), fileData);
        }

        /// <summary>
        /// Resolves the name against the export directory and rejects results outside it. With
        /// "C:\Export" and "..\a.bmp", fullPath is "C:\a.bmp", which lacks the prefix "C:\Export\",
        /// so an IOException is thrown. DoSync then records that file as errored. An empty
        /// directory means the current directory.
        /// </summary>
        private static string GetExportPath(string exportDirectory, string fileName)
        {
            var baseDirectory = Path.GetFullPath(string.IsNullOrEmpty(exportDirectory) ? "." : exportDirectory);
            var fullPath = Path.GetFullPath(Path.Combine(baseDirectory, fileName));
            var separator = Path.DirectorySeparatorChar.ToString();
            // The trailing separator stops a sibling such as "C:\ExportOld" from passing as inside
            // "C:\Export".
            var basePrefix = baseDirectory.EndsWith(separator) ? baseDirectory : baseDirectory + separator;

            if (!fullPath.StartsWith(basePrefix, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException("The file name resolves to a location outside the export directory: " + fileName);
            }

            return fullPath;
        }

        private void RespondToErrors(List<string> erroredFiles, IHandheld connectedDevice)
        {
            if (erroredFiles.Any())
            {
                // The notifier receives the failed names plus a callback that deletes exactly
                // those files from the device.
                _userNotifier.BitmapSyncError_ConfirmDelete(erroredFiles, () =>
                {
                    DeleteFiles(erroredFiles, connectedDevice);
                });
            }
        }

        private void DeleteFiles(IEnumerable<string> erroredFiles, IHandheld connectedDevice)
        {
            foreach (var fileName in erroredFiles)
            {
                DeleteFile(fileName, connectedDevice);
            }
        }

        private void DeleteFile(string fileName, IHandheld connectedDevice)
        {
            // Failures are swallowed so one file that cannot be deleted does not stop the
            // remaining deletions.
            try
            {
                connectedDevice.DeleteFile(fileName);
            }
            catch
            {

            }
        }

        public void Register()
        {
            _syncDataProvider.RegisterSyncHandler(_syncUniqueId);
        }

        /// <summary>
        /// Only the current token source is disposed; the SyncStarted subscription is not removed
        /// here.
        /// </summary>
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
    }
}
