using System;
using System.Collections.Generic;
using System.ComponentModel;
using Castle.DynamicProxy;
using Talrarel.ElroLin;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Wpf.Views.Controls;

namespace Talrarel.KorDss.Modules.DataView.Tests
{
    /// <summary>
    /// The parts of the shell that draw or run in the background (navigation, popups answered
    /// yes or with the shortest interval, the UI dispatcher, background workers, the sync of a connected handheld, the map):
    /// it records what the module asks of them and runs the work at once.
    /// </summary>
    internal sealed class ShellStandIn : IShellNavigatorService, IPopupManager, IDispatcher, IBackgroundWorkerFactory, ISyncDataProvider, IInterceptor
    {
        public readonly List<string> Navigations = new List<string>();
        public readonly List<string> SyncHandlers = new List<string>();
        public readonly List<string> SitePins = new List<string>();
        public readonly List<string> MeasurementPins = new List<string>();

        public event SyncStartedEventHandler SyncStarted;
        public event SyncCanceledEventHandler SyncCanceled;
        public event SyncEndedEventHandler SyncEnded;

        private ICustomMapControl _map;

        /// <summary>
        /// The map control, always available, recording its pins.
        /// </summary>
        public ICustomMapControl Map
        {
            get { return _map ?? (_map = new ProxyGenerator().CreateInterfaceProxyWithoutTarget<ICustomMapControl>(this)); }
        }

        /// <summary>
        /// Whether anything still listens for a cancelled sync.
        /// </summary>
        public bool HasCancelHandlers
        {
            get { return SyncCanceled != null; }
        }

        public void RibbonNavigate(Uri destinationUri) { Navigations.Add(destinationUri.ToString()); }
        public void MainAreaNavigate(Uri destinationUri) { Navigations.Add(destinationUri.ToString()); }
        public void OverlayNavigate(Uri destinationUri) { Navigations.Add(destinationUri.ToString()); }
        public void OverlayNavigate(object view) { Navigations.Add(view.GetType().ToString()); }
        public void CloseOverlay() { }
        public void CloseOverlay(string viewName) { }

        public void ShowYesNoMessage(string title, string message, Action<bool> responseCallback) { responseCallback(true); }
        public void ShowYesNoMessage(string title, string message, Action onYes, Action onNo) { onYes(); }
        public void EnqueueOkMessage(string title, string message) { }
        public void ShowWaitScreen() { }
        public void UpdateWaitScreenText(string text) { }
        public void HideWaitScreen() { }
        public void ShowPopupInterval(string title, TimeSpan minInterval, TimeSpan maxInterval, TimeSpan defaultInterval, Action<TimeSpan> successCallback) { successCallback(minInterval); }
        public void Show(IYesNoNotification notification) { throw new NotSupportedException(); }
        public void Show(IOkNotification notification) { throw new NotSupportedException(); }
        public void ShowTextEnterPopup(string title, Action<string> callback) { throw new NotSupportedException(); }

        public void Invoke(Action callback) { callback(); }
        public void BeginInvoke(Action action) { action(); }

        public IBackgroundWorker Create() { return new Worker(); }

        /// <summary>
        /// Starts a sync of the handheld as the shell does: every registered handler is given the
        /// device and its file names; here on the calling thread.
        /// </summary>
        public bool StartSync(IHandheld currentDevice)
        {
            SyncStarted(currentDevice, currentDevice.GetFileNames());
            return true;
        }

        public void CancelSync() { SyncCanceled(); }
        public void RegisterSyncHandler(string syncHandlerId) { SyncHandlers.Add(syncHandlerId); }
        public void SyncHandlerCompleted(string syncHandlerId) { SyncHandlers.Remove(syncHandlerId); }

        /// <summary>
        /// The map's members: pins are recorded by their site name or measurement row id.
        /// </summary>
        public void Intercept(IInvocation invocation)
        {
            switch (invocation.Method.Name)
            {
                case "get_IsMappingServiceAvailable":
                    invocation.ReturnValue = true;
                    break;
                case "ResetGpsVectorLayer":
                    SitePins.Clear();
                    MeasurementPins.Clear();
                    break;
                case "AddSitePushPin":
                    SitePins.Add((string)invocation.Arguments[2]);
                    break;
                case "AddPushPin":
                    MeasurementPins.Add((string)invocation.Arguments[4]);
                    break;
            }
        }

        /// <summary>
        /// Does its work when asked, on the calling thread.
        /// </summary>
        private sealed class Worker : IBackgroundWorker
        {
            public event DoWorkEventHandler DoWork;
            public event RunWorkerCompletedEventHandler RunWorkerCompleted;

            public bool WorkerSupportsCancellation { get; set; }
            public bool WorkerReportsProgress { get; set; }
            public bool IsBusy { get; private set; }

            public void RunWorkerAsync(object arg = null)
            {
                var args = new DoWorkEventArgs(arg);
                Exception error = null;
                IsBusy = true;
                try
                {
                    DoWork(this, args);
                }
                catch (Exception e)
                {
                    error = e;
                }
                IsBusy = false;
                RunWorkerCompleted(this, new RunWorkerCompletedEventArgs(args.Result, error, false));
            }

            public void Dispose() { }
        }
    }
}
