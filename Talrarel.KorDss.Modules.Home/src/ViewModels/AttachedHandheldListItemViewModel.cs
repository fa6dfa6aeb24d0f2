/*
 * Presents one attached handheld device as a list item. Connection, sync and firmware state are
 * read straight from the wrapped device model, and commands forward connect, disconnect, download
 * and cancel requests to it. Any change on the model, and any localization change, calls UpdateUI,
 * which raises notifications for the derived properties. Quality-control score lists from the
 * notifier set the score that colors the header brushes. A begin-update event for this serial
 * number marks an update as in progress until a list containing that serial arrives.
 */
namespace Talrarel.KorDss.Modules.Home.ViewModels
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Media;

    using Talrarel.Common.Enums;
    using Talrarel.KorDss.Common.Extensions;
    using Talrarel.KorDss.Common.Interfaces;
    using Talrarel.KorDss.Common.Services;
    using Talrarel.KorDss.Common.Utilities;
    using Talrarel.KorDss.Domain.Localization;
    using Talrarel.KorDss.Domain.Models;
    using Talrarel.KorDss.Domain.Services;
    using Talrarel.KorDss.Modules.Home.Domain;
    using Talrarel.KorDss.Modules.Home.Services;
    using Talrarel.Wpf.Utilities;
    using Talrarel.Localization;

    public class AttachedHandheldListItemViewModel : NotifyPropertyChangedBase
    {
        private readonly IHandheldDeviceModel _handheldDeviceModel;

        private readonly IHomeModuleNavigatorService _navigatorService;

        private readonly IHomeScreenTranslations _translations;

        /// <summary>
        /// Kept in a field for the life of this view model; its AnyChange registration keeps the
        /// item in step with the device model.
        /// </summary>
        private WeakPropertyChangedHandler _handheldDeviceModelObserver;

        /// <summary>
        /// Starts at QcScore.Null, the same score the brushes are created with, and returns to it
        /// whenever UpdateUI finds the device disconnected.
        /// </summary>
        private QcScore _currentQcScore = QcScore.Null;

        private bool _isQcScoreUpdating;

        public AttachedHandheldListItemViewModel(IHandheldDeviceModel handheldDeviceModel, IHomeModuleNavigatorService navigatorService, IHomeScreenTranslations translations, IQCScoreNotifier qcScoreNotifier, IDispatcher dispatcher, ILocalizationService localizationService)
        {
            // Each external event below is handed to dispatcher.Invoke, so its property writes and
            // change notifications run inside the dispatcher call.
            localizationService.PropertyChanged +=
                (sender, args) => dispatcher.Invoke(UpdateUI);

            qcScoreNotifier.UpdateToQCScoreEvent +=
                qcScoreList => dispatcher.Invoke(() => this._qcScoreNotifier_UpdateToQCScoreEvent(qcScoreList));

            // Update and new-score events share one handler, so either kind of list can recolor
            // the header and end an in-progress update.
            qcScoreNotifier.NewQCScoreAvailableEvent +=
                qcScoreList => dispatcher.Invoke(() => this._qcScoreNotifier_UpdateToQCScoreEvent(qcScoreList));

            qcScoreNotifier.BeginQCScoreUpdate +=
                connectedDeviceSerialNumber => dispatcher.Invoke(
                    () =>
                        {
                            // Begin events for other devices are ignored. Only a matching serial
                            // number sets the in-progress flag, which the score handler later
                            // clears.
                            if (connectedDeviceSerialNumber != this.SerialNumber)
                            {
                                return;
                            }

                            this.IsQcScoreUpdateInProgress = true;
                        });
            
            this._translations = translations;
            this._handheldDeviceModel = handheldDeviceModel;
            this._navigatorService = navigatorService;
            this._handheldDeviceModelObserver = new WeakPropertyChangedHandler(handheldDeviceModel);
            this._handheldDeviceModelObserver.AnyChange(this.UpdateUI);
        }

        /// <summary>
        /// Each read builds a new command whose CanExecute checks only IsConnected. UpdateUI raises
        /// this property, so bindings fetch a command evaluated against the current connection.
        /// </summary>
        public ICommand DownloadDeviceDataCommand
        {
            get
            {
                return new BasicCommands(this.DownloadDeviceData, () => this._handheldDeviceModel.IsConnected);
            }
        }

        public ICommand ViewSyncedDataCommand
        {
            get
            {
                return new BasicCommands<string>(this.ViewSyncedData, () => true);
            }
        }

        public ICommand ConnectCommand
        {
            get
            {
                return new BasicCommands(this.Connect, () => true);
            }
        }

        public ICommand DisconnectCommand
        {
            get
            {
                return new BasicCommands(this.Disconnect, () => true);
            }
        }

        public ICommand ToggleConnectionStateCommand
        {
            get
            {
                return new BasicCommands(this.ToggleConnectionState, () => true);
            }
        }

        public IHandheldDeviceModel HandheldDeviceModel
        {
            get { return this._handheldDeviceModel; }
        }

        public HandheldSyncingState SyncState
        {
            get { return this._handheldDeviceModel.SyncState; }
        }

        public bool IsSyncInProgress
        {
            get { return this.SyncState == HandheldSyncingState.InProgress; }
        }

        public bool IsSyncComplete
        {
            get { return this.SyncState == HandheldSyncingState.Complete; }
        }
        
        /// <summary>
        /// Needs a connected device that is not already syncing, e.g. connected with SyncState
        /// InProgress gives false.
        /// </summary>
        public bool IsStartDownloadButtonEnabled
        {
            get 
            {
                return this.IsConnected && this.SyncState != HandheldSyncingState.InProgress;
            }
        }

        public bool IsConnected
        {
            get { return this._handheldDeviceModel.IsConnected; }
        }

        public bool CanConnect
        {
            get { return !this._handheldDeviceModel.IsConnected; }
        }

        public bool CanDisconnect
        {
            get
                {
                    return this._handheldDeviceModel.IsConnected
                        && this.SyncState != HandheldSyncingState.InProgress; 
                }
        }

        public string ToggleConnectionStateButtonText
        {
            get
            {
                return this.IsConnected
                           ? this._translations.Disconnect
                           : this._translations.Connect;
            }
        }

        /// <summary>
        /// False while connecting. Otherwise it is true unless the device is connected and syncing:
        /// connected with InProgress gives false, and disconnected gives true.
        /// </summary>
        public bool CanToggleConnectionState
        {
            get
            {
                if (this.IsConnecting)
                {
                    return false;
                }

                return this.CanConnect || this.CanDisconnect;
            }
        }

        private bool IsConnecting
        {
            get { return this._handheldDeviceModel.IsConnecting; }
        }

        /// <summary>
        /// Branches on the connection alone: a disconnected device connects, a connected one
        /// disconnects. The command's CanExecute is always true, so the syncing check exists only
        /// in CanToggleConnectionState.
        /// </summary>
        private void ToggleConnectionState()
        {
            if (this.CanConnect)
            {
                this.Connect();
            }
            else
            {
                this.Disconnect();
            }
        }

        public void Connect()
        {
            this._handheldDeviceModel.Connect();
        }

        public void Disconnect()
        {
            this._handheldDeviceModel.Disconnect();
        }

        private void DownloadDeviceData()
        {
            this._handheldDeviceModel.DownloadDataAsync();
        }

        public string UnitID
        {
            get
            {
                // Whitespace counts as empty. "  " shows "<" plus the Empty translation plus ">",
                // and " A12 " shows "A12".
                return this._handheldDeviceModel.UnitID.Trim() == string.Empty
                           ? "<" + this._translations.Empty + ">"
                           : this._handheldDeviceModel.UnitID.Trim();
            }
        }

        public string SerialNumber
        {
            get { return this._handheldDeviceModel.SerialNumber; }
        }
        
        public string FirmwareVersion
        {
            get { return this._handheldDeviceModel.FirmwareVersion; }
        }

        private void ViewSyncedData(string serialNumber)
        {
            this._navigatorService.GoToFilterStaticData();
        }

        /// <summary>
        /// Each read rewrites the shared brush's color from the current score and returns the same
        /// instance. The color only refreshes when something raises this property and a binding
        /// reads it again.
        /// </summary>
        public SolidColorBrush HeaderBackgroundBrush
        {
            get
            {
                this._headerBackgroundBrush.Color = this._currentQcScore.DisplayColor();

                return this._headerBackgroundBrush;
            }
        }

        public SolidColorBrush HeaderForegroundBrush
        {
            get
            {
                this._headerForegroundBrush.Color = this._currentQcScore.ForegroundTextColor();

                return this._headerForegroundBrush;
            }
        }
        
        public bool IsQcScoreUpdateInProgress 
        {
            get 
            {
                return this._isQcScoreUpdating;
            }

            // The setter is private and raises its own notification; only the begin and score
            // handlers change it.
            private set 
            {
                this._isQcScoreUpdating = value;
                RaisePropertyChangedEvent(() => this.IsQcScoreUpdateInProgress);
            }
        }

        /// <summary>
        /// Field initializers run before the constructor body, so both brushes exist before any
        /// event handler can raise the header properties.
        /// </summary>
        private readonly SolidColorBrush _headerBackgroundBrush = new SolidColorBrush(QcScore.Null.DisplayColor());

        private readonly SolidColorBrush _headerForegroundBrush = new SolidColorBrush(QcScore.Null.ForegroundTextColor());
        
        private void UpdateUI()
        {
            // A disconnected device drops its score, so the header falls back to the Null colors
            // until a later matching list sets a score again.
            if (!this.IsConnected)
            {
                this._currentQcScore = QcScore.Null;
            }

            this.RaisePropertyChangedEvent(() => this.HeaderBackgroundBrush);
            this.RaisePropertyChangedEvent(() => this.HeaderForegroundBrush);
            // Raising the command property makes bindings read it again and receive a new command
            // built for the current state.
            this.RaisePropertyChangedEvent(() => this.DownloadDeviceDataCommand);
            this.RaisePropertyChangedEvent(() => this.FirmwareVersion);
            this.RaisePropertyChangedEvent(() => this.IsConnected);
            this.RaisePropertyChangedEvent(() => this.CanConnect);
            this.RaisePropertyChangedEvent(() => this.IsConnecting);
            this.RaisePropertyChangedEvent(() => this.CanDisconnect);
            this.RaisePropertyChangedEvent(() => this.SyncState);
            this.RaisePropertyChangedEvent(() => this.IsStartDownloadButtonEnabled);
            this.RaisePropertyChangedEvent(() => this.ToggleConnectionStateButtonText);
            this.RaisePropertyChangedEvent(() => this.CanToggleConnectionState);
            this.RaisePropertyChangedEvent(() => this.IsSyncComplete);
            this.RaisePropertyChangedEvent(() => this.IsSyncInProgress);
        }

        public ICommand CancelDownloadCommand
        {
            get { return new BasicCommands(this.CancelDownload, () => true); }
        }

        private void CancelDownload()
        {
            this._handheldDeviceModel.CancelDownloadDataAsync();
        }

        private void _qcScoreNotifier_UpdateToQCScoreEvent(List<DeviceMapInformation> qcScoreCollection)
        {
            // No mathing QC score is present, silently return.
            if(qcScoreCollection.All( p=> p.MfgSerialNumber != this.SerialNumber))
            {
                return;
            }

            // Once any entry matches, the QCScore of every entry in the list is passed to
            // GetLesserQcScore, and its result becomes the header score.
            this._currentQcScore = new QcScoreComparisonProvider().GetLesserQcScore(qcScoreCollection.Select(p=> p.QCScore).ToList());

            this.RaisePropertyChangedEvent(() => this.HeaderBackgroundBrush);
            this.RaisePropertyChangedEvent(() => this.HeaderForegroundBrush);

            // A message was seen so we can reenable the QC Score based UI elements.
            this.IsQcScoreUpdateInProgress = false;
        }
    }
}
