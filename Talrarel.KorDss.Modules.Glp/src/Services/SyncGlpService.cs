/*
 * Pulls two GLP text files from a connected handheld during a sync, converts each to calibration
 * entities, saves them, and on a conversion error notifies the user and writes the raw file to
 * disk. The constructor subscribes DoSync to the provider's SyncStarted event. Register and
 * Complete report to the provider under the same assembly-name id. A lock serialises runs. Each
 * run hooks SyncCanceled to the current CancellationTokenSource, which Complete unhooks and
 * replaces so the next run starts uncanceled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using Talrarel.KorDss.Domain.Entities;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Domain.Settings;
using Talrarel.ElroLin;
using Talrarel.ElroLin.Communication.Exceptions;
using Talrarel.KorDss.DataAccessInterfaces.Interfaces;

namespace Talrarel.KorDss.Modules.Glp.Services
{
    public class SyncGlpService : ISyncGlpService, IDisposable
    {
        private readonly ISyncDataProvider _syncDataProvider;
        private readonly IGlpSettings _glpSettings;
        private readonly ITxtToGlpConverter _txtToGlpConverter;
        private readonly IUserNotifier _userNotifier;
        private readonly IHandheldInfoProvider _handheldInfoProvider;
        private readonly ICalibrationInfoRepository _calibrationInfoRepository;
        private readonly IPathProvider _pathProvider;
        /// <summary>
        /// The executing assembly's simple name; Register and Complete both pass it, so the
        /// provider can match a completion to this handler.
        /// </summary>
        private readonly string _syncUniqueId = Assembly.GetExecutingAssembly().GetName().Name;
        /// <summary>
        /// Not readonly because Complete swaps in a fresh source after every run.
        /// </summary>
        private CancellationTokenSource _cts = new CancellationTokenSource();
        private readonly object _gate = new object();

        public SyncGlpService(
            ISyncDataProvider syncDataProvider,
            IGlpSettings glpSettings,
            ITxtToGlpConverter txtToGlpConverter,
            IUserNotifier userNotifier,
            IHandheldInfoProvider handheldInfoProvider,
            ICalibrationInfoRepository calibrationInfoRepository,
            IPathProvider pathProvider)
        {
            _pathProvider = pathProvider;
            _glpSettings = glpSettings;
            _txtToGlpConverter = txtToGlpConverter;
            _userNotifier = userNotifier;
            _handheldInfoProvider = handheldInfoProvider;
            _calibrationInfoRepository = calibrationInfoRepository;
            _syncDataProvider = syncDataProvider;
            // From here on, every SyncStarted raised by the provider runs DoSync with the device
            // and its cached file list.
            _syncDataProvider.SyncStarted += DoSync;
        }

        private void DoSync(IHandheld connectedDevice, List<string> cachedFileListOnConnectedDevice)
        {
            lock (_gate)
            {
                // Binds the provider's cancel to this run's token source before any device read,
                // so a cancel request aborts the token-aware reads below.
                _syncDataProvider.SyncCanceled += _cts.Cancel;
                if (_glpSettings.SyncGLPRecords)
                {
                    try
                    {
                        // If already canceled, nothing is read, but Complete still runs further
                        // down.
                        if (!_cts.IsCancellationRequested)
                        {
                            var glpMemoryStream = connectedDevice.GetGlpFileAsMemoryStream(_cts.Token);
                            var glp2MemoryStream = connectedDevice.GetGlp2FileAsMemoryStream(_cts.Token);
                            var handheldInfo = _handheldInfoProvider.GetHandheldInfo(connectedDevice);

                            var glpCalibrationEntities = _txtToGlpConverter.Convert(glpMemoryStream, handheldInfo);
                            SaveEntities(glpCalibrationEntities);
                            // Read right after each Convert because the same converter handles
                            // both files; checking only after the second call would report just
                            // the GLP2 result. Entities are saved even when the flag is set.
                            bool glpConversionErrorOccured = _txtToGlpConverter.ErrorOccured;

                            var glp2CalibrationEntities = _txtToGlpConverter.Convert(glp2MemoryStream, handheldInfo);
                            SaveEntities(glp2CalibrationEntities);
                            bool glp2ConversionErrorOccured = _txtToGlpConverter.ErrorOccured;

                            // For example, if only the GLP2 conversion fails, the user is notified
                            // once and only "GLP2 Errors.txt" is written.
                            if (glpConversionErrorOccured || glp2ConversionErrorOccured)
                            {
                                DisplayError();
                                if (glpConversionErrorOccured)
                                {
                                    SaveGlpFileToDisk(glpMemoryStream, Path.Combine(_pathProvider.DataFilesPath, "GLP Errors.txt"));
                                }
                                if (glp2ConversionErrorOccured)
                                {
                                    SaveGlpFileToDisk(glp2MemoryStream, Path.Combine(_pathProvider.DataFilesPath, "GLP2 Errors.txt"));
                                }
                            }

                            // Either stream may be null, so only non-null ones are closed.
                            if (glpMemoryStream != null)
                            {
                                glpMemoryStream.Close();
                            }
                            if (glp2MemoryStream != null)
                            {
                                glp2MemoryStream.Close();
                            }
                        }
                    }
                    catch (CommandFailureException)
                    {
                    }
                    catch
                    {
                        // Any other failure, a cancel among them, still reports completion.
                        Complete();
                        throw;
                    }
                }
                // Reached when the setting is off, when canceled before reading, after a finished
                // run, or after a CommandFailureException was swallowed.
                Complete();
            }
        }

        private void SaveGlpFileToDisk(Stream fileMemoryStreamWithData, string glpFileNameWithPath)
        {
            // Any failure creating or writing the file is swallowed, so the sync carries on.
            try
            {
                // File.Create replaces an existing file, so each error file holds only the latest
                // failing content.
                var fileStream = File.Create(glpFileNameWithPath);
                // Rewinds first; copying from the position the converter left would write nothing
                // if the stream sits at its end.
                fileMemoryStreamWithData.Seek(0, SeekOrigin.Begin);
                fileMemoryStreamWithData.CopyTo(fileStream);
                fileStream.Close();
            }
            catch
            {
            }
        }

        private void DisplayError()
        {
            _userNotifier.GlpSyncError();
        }

        private void Complete()
        {
            // Must unhook before _cts is replaced, because the handler is bound to the old
            // instance's Cancel.
            _syncDataProvider.SyncCanceled -= _cts.Cancel;
            _syncDataProvider.SyncHandlerCompleted(_syncUniqueId);
            _cts = new CancellationTokenSource();
        }

        public void Register()
        {
            // Tells the provider to expect a completion report under this id.
            _syncDataProvider.RegisterSyncHandler(_syncUniqueId);
        }

        private void SaveEntities(IEnumerable<CalibrationInfoEntity> entities)
        {
            _calibrationInfoRepository.Save(entities);
        }

        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only the current token source is disposed here.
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
