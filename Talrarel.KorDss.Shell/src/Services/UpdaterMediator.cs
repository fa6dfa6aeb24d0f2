/*
 * Coordinates software and firmware update acquisition. The constructor forwards each acquirer's
 * UpdateState changes as SoftwareUpdaterState and FirmwareUpdaterState notifications, then starts
 * an hourly timer. Each tick updates only while the automatic-update setting is on, and
 * UpdateAsync starts one background task per acquirer. Each acquirer has its own lock, taken
 * without waiting, so a run that overlaps one of the same kind is dropped rather than queued.
 * Software and firmware acquisition can still run at the same time.
 */
using System;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Shell.Services.UpdateAcquisition;
using Talrarel.KorDss.Shell.Settings;
using Talrarel.Wpf.Utilities;

namespace Talrarel.KorDss.Shell.Services
{
    class UpdaterMediator : NotifyPropertyChangedBase, IUpdaterMediator
    {
        private readonly IUpdateAcquirer _softwareUpdateAcquirer;
        private readonly IUpdateAcquirer _firmwareUpdateAcquirer;
        private readonly ICurrentVersionProvider _firmwareCurrentVersionProvider;
        private readonly IAutomaticUpdateEnabledSettingProvider _automaticUpdateEnabledSetting;
        private readonly IPeriodicCaller _periodicCaller;
        private readonly object _softwareUpdateLock = new object();
        private readonly object _firmwareUpdateLock = new object();

        /// <summary>
        /// Held in fields so the handler objects live as long as the mediator.
        /// </summary>
        private WeakPropertyChangedHandler<IUpdateAcquirer> _softwareUpdateStateObserver;
        private WeakPropertyChangedHandler<IUpdateAcquirer> _firmwareUpdateStateObserver;

        public UpdaterMediator(IUpdateAcquirer softwareUpdateAcquirer, IUpdateAcquirer firmwareUpdateAcquirer,
            ICurrentVersionProvider firmwareCurrentVersionProvider,
            IAutomaticUpdateEnabledSettingProvider automaticUpdateEnabledSetting, IPeriodicCaller periodicCaller)
        {
            _softwareUpdateAcquirer = softwareUpdateAcquirer;
            _firmwareUpdateAcquirer = firmwareUpdateAcquirer;
            _firmwareCurrentVersionProvider = firmwareCurrentVersionProvider;
            _automaticUpdateEnabledSetting = automaticUpdateEnabledSetting;
            _periodicCaller = periodicCaller;

            _softwareUpdateStateObserver = new WeakPropertyChangedHandler<IUpdateAcquirer>(_softwareUpdateAcquirer);
            _softwareUpdateStateObserver.AddHandler(() => _softwareUpdateAcquirer.UpdateState,
                () => RaisePropertyChangedEvent(() => SoftwareUpdaterState));

            _firmwareUpdateStateObserver = new WeakPropertyChangedHandler<IUpdateAcquirer>(_firmwareUpdateAcquirer);
            _firmwareUpdateStateObserver.AddHandler(() => _firmwareUpdateAcquirer.UpdateState,
                () => RaisePropertyChangedEvent(() => FirmwareUpdaterState));

            // Runs last, after both observers are attached, so state changes from the first timed
            // update are forwarded.
            StartPeriodicUpdateCheck();
        }

        private void StartPeriodicUpdateCheck()
        {
            // Interval is fixed at one hour; each elapse calls UpdateCheckPeriodElapsed.
            _periodicCaller.Start(TimeSpan.FromHours(1), this.UpdateCheckPeriodElapsed);
        }

        private void UpdateCheckPeriodElapsed()
        {
            TryAutomaticUpdateAsync();
        }

        /// <summary>
        /// Returns as soon as the tasks are started; callers get nothing to await.
        /// </summary>
        public void TryAutomaticUpdateAsync()
        {
            // The setting is read on every call, so toggling it takes effect at the next tick
            // without restarting the timer.
            if (IsAutomaticUpdateEnabled)
                UpdateAsync();
        }

        public void UpdateAsync()
        {
            UpdateSoftwareAsync();
            UpdateFirmwareAsync();
        }

        private void UpdateSoftwareAsync()
        {
            // Start schedules the work on the default task scheduler, so AcquireUpdate runs off
            // the caller's thread.
            Task task = new Task(() => QuitIfAlreadyExecuting(_softwareUpdateAcquirer.AcquireUpdate, _softwareUpdateLock));
            task.Start();
        }

        private void UpdateFirmwareAsync()
        {
            Task task = new Task(() => QuitIfAlreadyExecuting(_firmwareUpdateAcquirer.AcquireUpdate, _firmwareUpdateLock));
            task.Start();
        }

        /// <summary>
        /// TryEnter with no timeout returns at once; if another task holds this lock, the action is
        /// skipped. The finally releases the lock even when the action throws.
        /// </summary>
        private void QuitIfAlreadyExecuting(Action action, object theLock)
        {
            var acqiured = Monitor.TryEnter(theLock);
            if (acqiured == false)
                return;
            
            try
            {
                action();
            }
            finally
            {
                Monitor.Exit(theLock);
            }
        }

        /// <summary>
        /// Read live from the acquirer; change notifications come from the observer set up in the
        /// constructor.
        /// </summary>
        public UpdateState SoftwareUpdaterState
        {
            get { return _softwareUpdateAcquirer.UpdateState; }
        }

        public UpdateState FirmwareUpdaterState
        {
            get { return _firmwareUpdateAcquirer.UpdateState; }
        }

        public bool IsAutomaticUpdateEnabled
        {
            get { return _automaticUpdateEnabledSetting.EnableAutomaticUpdate; }
        }

        public string FirmwarePackageVersion
        {
            get { return _firmwareCurrentVersionProvider.CurrentVersion.Value; }
        }
    }
}
