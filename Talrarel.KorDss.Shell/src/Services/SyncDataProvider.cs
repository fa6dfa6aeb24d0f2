using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Talrarel.KorDss.Domain.Services;
using Talrarel.ElroLin;

namespace Talrarel.KorDss.Shell.Services
{
    /// <summary>
    /// A sync counts as complete once every registered handler id has reported back through
    /// SyncHandlerCompleted.
    /// </summary>
    public class SyncDataProvider : ISyncDataProvider
    {
        #region Variables

        //
        // Stores the names of the various sync handlers that need to complete their sync cycles.
        //
        private readonly List<string> _syncSourcesRemainingBeforeSyncIsComplete = new List<string>();

        //
        // Stores a running list of the names of the various sync handlers that need to complete their
        // sync cycles. 
        //
        private readonly List<string> _runningListOfSourcesRemainingBeforeSyncIsComplete = new List<string>();
        
        //
        // Thread Sync Object
        //
        private readonly object _gate = new object();

        /// <summary>
        /// Set on StartSync and passed to every SyncStarted and SyncEnded listener.
        /// </summary>
        private IHandheld _currentSyncDevice; 
        private bool _isSyncActive;
        #endregion

        #region Events
        public event SyncStartedEventHandler SyncStarted;
        public event SyncCanceledEventHandler SyncCanceled;
        public event SyncEndedEventHandler SyncEnded;
        #endregion

        #region ISyncDataProvider Interface Implementation
        public void CancelSync()
        {
            // A cancel with no sync in progress raises no events.
            if (_isSyncActive == false)
                return;

            // Ended before the handlers hear of the cancel, so none that completes then ends it
            // again as completed.
            _isSyncActive = false;
            if (SyncCanceled != null)
                SyncCanceled();

            AnnounceSyncEnded(SyncEndedType.Canceled);
        }

        /// <summary>
        /// Ids are compared by exact string value; a duplicate throws so the same handler cannot be
        /// counted twice.
        /// </summary>
        public void RegisterSyncHandler(string syncHandlerId)
        {
            // Registration does not take the lock, so it must not run while a sync is starting or
            // completing.
            if (_syncSourcesRemainingBeforeSyncIsComplete.Contains(syncHandlerId))
                throw new Exception("Cannot register sync ID since the same ID is already registered.");

            _syncSourcesRemainingBeforeSyncIsComplete.Add(syncHandlerId);
        }

        public bool StartSync(IHandheld currentDevice)
        {
            try
            {
                lock (_gate)
                {
                    // Each sync starts from a fresh copy of the registered ids, so the registered
                    // list itself is never consumed.
                    _runningListOfSourcesRemainingBeforeSyncIsComplete.Clear();
                    _runningListOfSourcesRemainingBeforeSyncIsComplete.AddRange(_syncSourcesRemainingBeforeSyncIsComplete);
                }

                _currentSyncDevice = currentDevice;
                // Returns true even when AnnounceSyncStart ignores the call because a sync is
                // already active or nobody is listening.
                AnnounceSyncStart();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public void SyncHandlerCompleted(string syncHandlerId)
        {
            bool isSynced;
            lock (_gate)
            {
                _runningListOfSourcesRemainingBeforeSyncIsComplete.Remove(syncHandlerId);
                // With no handlers registered, the first completion call ends the sync at once;
                // ids that are unknown or already removed are ignored; a canceled sync has ended.
                isSynced = _isSyncActive && _runningListOfSourcesRemainingBeforeSyncIsComplete.Any() == false;
                if (isSynced)
                    _isSyncActive = false;
            }

            if(isSynced)
                AnnounceSyncEnded(SyncEndedType.Completed);
        }
        #endregion

        #region Utility Methods
        private void AnnounceSyncStart()
        {
            if (SyncStarted == null)
                return;

            // A second start while one is active copies the handler list again but raises no
            // second SyncStarted event.
            if (_isSyncActive)
                return;

            _isSyncActive = true;

            // Notify all listeners asynchronously.
            Task.Factory.StartNew(() =>
                                      {
                                          // Runs on a worker task, so a failure here is never
                                          // passed back to StartSync. The sync ends instead, so a
                                          // later one can start.
                                          List<string> fileNames;
                                          try
                                          {
                                              fileNames = _currentSyncDevice.GetFileNames();
                                          }
                                          catch
                                          {
                                              AnnounceSyncEnded(SyncEndedType.Canceled);
                                              return;
                                          }

                                          Delegate[] invocationList = SyncStarted.GetInvocationList();
                                          foreach (var syncEvent in invocationList.Cast<SyncStartedEventHandler>())
                                          {
                                              // Each listener runs on its own thread-pool call, so
                                              // listeners may run in any order and at the same
                                              // time.
                                              syncEvent.BeginInvoke(_currentSyncDevice, fileNames, EndSyncStatusAsyncEvent, null);
                                          }
                                      });
        }

        private void AnnounceSyncEnded(SyncEndedType currentSyncEndedType)
        {
            // Cleared before the null check, so the sync counts as finished even when no one
            // listens to SyncEnded.
            _isSyncActive = false;
            if (SyncEnded == null)
                return;

            Delegate[] invocationList = SyncEnded.GetInvocationList();

            foreach (var syncEvent in invocationList.Cast<SyncEndedEventHandler>())
            {
                syncEvent.BeginInvoke(currentSyncEndedType, _currentSyncDevice, EndSyncEndedAsyncEvent, null);
            }
        }

        private void EndSyncStatusAsyncEvent(IAsyncResult iar)
        {
            var ar = (System.Runtime.Remoting.Messaging.AsyncResult)iar;
            var invokedMethod = (SyncStartedEventHandler)ar.AsyncDelegate;

            // EndInvoke completes the asynchronous call and rethrows any exception the listener
            // raised, here on the callback thread.
            invokedMethod.EndInvoke(iar);
        }

        private void EndSyncEndedAsyncEvent(IAsyncResult iar)
        {
            var ar = (System.Runtime.Remoting.Messaging.AsyncResult)iar;
            var invokedMethod = (SyncEndedEventHandler)ar.AsyncDelegate;

            invokedMethod.EndInvoke(iar);
        }
        #endregion
    }
}
