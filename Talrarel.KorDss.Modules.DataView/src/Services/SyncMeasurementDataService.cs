/*
 * Imports binary measurement logs from a connected handheld whenever the sync provider raises
 * SyncStarted. DoSync runs under a lock and returns early when binary sync is switched off.
 * Otherwise it downloads each .bin file whose name is not yet a source file name in the session
 * repository, parses it into sessions and saves them. Files that throw during download or import
 * are collected and offered to the user for deletion through two dispatched yes/no popups.
 * Complete ends every run by unhooking cancellation, reporting this handler's id back to the
 * provider, replacing the token source and flagging the filter view for refresh. Register
 * announces the handler under the same id that Complete reports.
 */
using Talrarel.KorDss.Common.Interfaces;
using System;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Domain.Interfaces.Repositories;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Domain.Models;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Domain.Settings;
using Talrarel.KorDss.Modules.DataView.ViewModels;
using Talrarel.ElroLin;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Talrarel.ElroLin.Communication.Exceptions;

namespace Talrarel.KorDss.Modules.DataView.Services
{
   public class SyncMeasurementDataService : ISyncMeasurementDataService
   {
      private const string BinaryFileExtension = ".bin";
      private readonly IViewDataTranslations _translations;
      private readonly ISyncDataProvider _syncDataProvider;
      private readonly IViewDataSettings _viewDataSettings;
      private readonly IPopupManager _popupManager;
      private readonly IDispatcher _dispatcher;
      private readonly IMultiSensorParameterMeasurementSessionRepository _multiSensorParameterMeasurementSessionRepository;
      private readonly IExoBinaryLogStreamParser _exoBinaryLogStreamParser;
      private readonly IFilterStaticDataViewModel _filterStaticDataViewModel;
      /// <summary>
      /// Replaced at the end of every run in Complete, so a cancel from one sync does not carry
      /// into the next.
      /// </summary>
      private CancellationTokenSource _cts = new CancellationTokenSource();
      /// <summary>
      /// The executing assembly's name serves as the id for both registration and completion, so
      /// the two calls always use the same value.
      /// </summary>
      private readonly string _syncUniqueId = Assembly.GetExecutingAssembly().GetName().Name;
      /// <summary>
      /// Serializes DoSync, so overlapping SyncStarted events run one after another and never share
      /// the same token source mid-run.
      /// </summary>
      private readonly object _gate = new object();

      public SyncMeasurementDataService(ISyncDataProvider syncDataProvider,
         IViewDataSettings viewDataSettings, IPopupManager popupManager, IDispatcher dispatcher, IViewDataTranslations translations,
         IMultiSensorParameterMeasurementSessionRepository multiSensorParameterMeasurementSessionRepository,
         IExoBinaryLogStreamParser exoBinaryLogStreamParser, IFilterStaticDataViewModel filterStaticDataViewModel)
      {
         _filterStaticDataViewModel = filterStaticDataViewModel;
         _multiSensorParameterMeasurementSessionRepository = multiSensorParameterMeasurementSessionRepository;
         _exoBinaryLogStreamParser = exoBinaryLogStreamParser;
         _translations = translations;
         _viewDataSettings = viewDataSettings;
         _syncDataProvider = syncDataProvider;
         _popupManager = popupManager;
         _dispatcher = dispatcher;
         // Subscribed in the constructor, so the instance reacts to each sync start from the
         // provider without any further call.
         _syncDataProvider.SyncStarted += DoSync;
      }

      private void DoSync(IHandheld connectedDevice, List<string> cachedFileListOnConnectedDevice)
      {
         lock (_gate)
         {
            // Hooks the provider's cancel event to the current token source; Complete removes this
            // same delegate before swapping the source.
            _syncDataProvider.SyncCanceled += _cts.Cancel;
            if (_viewDataSettings.SyncBinaryData == false)
            {
               // Even with binary sync off, the provider still receives SyncHandlerCompleted for
               // this id.
               Complete();
               return;
            }

            List<string> listOfFilesAlreadyImported = _multiSensorParameterMeasurementSessionRepository.GetAllSourceFileNames().ToList();
            // A lazy query, evaluated inside the loop. Example: if the device lists a.bin, b.csv
            // and c.bin, and c.bin was already imported, only a.bin is downloaded. Matching is
            // case-sensitive.
            var fileNamesToDownload =
              cachedFileListOnConnectedDevice.Where(
               p => p.EndsWith(BinaryFileExtension)).Where(
               x => !listOfFilesAlreadyImported.Contains(x));

            List<string> filesWithErrors = new List<string>();
            try
            {
               foreach (var fileName in fileNamesToDownload)
               {
                  // Cancellation is checked between files; a download already in progress receives
                  // the token itself.
                  if (_cts.IsCancellationRequested)
                     break;

                  try
                  {
                     MemoryStream csvLogStream = DownloadFileFromHandheldToPc(connectedDevice, fileName, _cts.Token);
                     // A null or empty stream is neither imported nor counted as an error, but it
                     // still reaches the deletion step below.
                     if (csvLogStream != null && csvLogStream.Length > 0)
                        ImportFile(fileName, csvLogStream);
                  }
                  catch 
                  {
                     filesWithErrors.Add(fileName);
                     // Skipping ahead bypasses deletion, so failed files stay on the device unless
                     // the user later chooses to delete them.
                     continue;
                  }

                  // The device file is removed only after its download returned without throwing,
                  // and only when the setting allows it.
                  if (_viewDataSettings.EnableMeasurementDataDeletion)
                     connectedDevice.DeleteFile(fileName);
               }

               if(filesWithErrors.Any())
                  NotifyUserOfDownloadErrorsAndPromptForAction(filesWithErrors, connectedDevice);
            }
            catch(CommandFailureException)
            {
            }
            finally
            {
               // Runs after success, after a CommandFailureException and after any other exception
               // leaving the loop, so each run reports completion.
               Complete();
            }
         }
      }

      private void Complete()
      {
         // Must come before _cts is replaced, because removal matches the delegate bound to the
         // old instance.
         _syncDataProvider.SyncCanceled -= _cts.Cancel;
         _syncDataProvider.SyncHandlerCompleted(_syncUniqueId);
         _cts = new CancellationTokenSource();
         _filterStaticDataViewModel.SignalToRefreshDataUponNextView();
      }

      private MemoryStream DownloadFileFromHandheldToPc(IHandheld connectedDevice, string fileName, CancellationToken cancellationToken)
      {
         return connectedDevice.GetFileAsMemoryStream(fileName, cancellationToken);
      }

      private void ImportFile(string fileName, MemoryStream stream)
      {
         FailureLog failureLog;
         // One file can yield several sessions; each one is saved separately.
         IEnumerable<MultiSensorParameterMeasurementSession> ml = _exoBinaryLogStreamParser.Parse(stream, fileName, out failureLog);

         foreach (var session in ml)
         {
            _multiSensorParameterMeasurementSessionRepository.Save(session);
         }
      }

      private void NotifyUserOfDownloadErrorsAndPromptForAction(List<string> filesWithErrors, IHandheld connectedDevice)
      {
         // Aggregate places one file name per line. It is reached only with a non-empty list,
         // since Aggregate without a seed throws on an empty sequence.
         string errorDescription = _translations.AnErrorOccurredWhenTryingToDownloadMeasurementDataFromTheHandheld + Environment.NewLine + Environment.NewLine +
                                   _translations.TheFollowingFilesCouldNotBeDownloadedAndProcessed + ":" + Environment.NewLine + Environment.NewLine +
                                   filesWithErrors.Aggregate((a, b) => a + Environment.NewLine + b) + Environment.NewLine + Environment.NewLine +
                                   _translations.YouMayTryToBackupThisDataFromTheProDSSHandheldDirectlyToAUSBFlashDrive + Environment.NewLine +
                                   _translations.WouldYouLikeToDeleteThoseFiles;

         // Choosing No ends the flow with nothing deleted; choosing Yes opens a second
         // confirmation.
         _dispatcher.Invoke(() =>
            _popupManager.ShowYesNoMessage(
               _translations.ErrorOccurredWhenDownloadingMeasurementData,
               errorDescription, deleteFiles =>
               {
                  if (!deleteFiles)
                     return;

                  NotifyUserAgainOfPromptForAction(filesWithErrors, connectedDevice);
               }));
      }

      private void NotifyUserAgainOfPromptForAction(IEnumerable<string> filesWithErrors, IHandheld connectedDevice)
      {
         _dispatcher.Invoke(
            () =>
               _popupManager.ShowYesNoMessage(
                  _translations.AreYouSure_extra,
                  _translations.AreYouSureYouWouldLikeToPermanentlyDeleteAllOfTheSelectedFilesOffTheHandheld,
                  deleteFiles =>
                  {
                     if (!deleteFiles)
                        return;

                     // Deletes every failed file after two confirmations, whatever the
                     // EnableMeasurementDataDeletion setting says.
                     foreach (var fileName in filesWithErrors)
                        connectedDevice.DeleteFile(fileName);

            }));
      }

      public void Register()
      {
         _syncDataProvider.RegisterSyncHandler(_syncUniqueId);
      }

      #region IDisposable Support
      private void Dispose(bool disposing)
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
