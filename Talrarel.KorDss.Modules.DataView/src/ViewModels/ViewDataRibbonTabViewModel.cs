/*
 * Backs a data-viewing ribbon tab. It exposes display text, enabled and checked flags, and command
 * properties for a view to bind to, and it passes those commands on to a screen navigator, a
 * live-data controller, a static-data controller and a popup manager. Most flags are not stored:
 * each read computes them from the navigator's last shown screen and the live controller's
 * IsRecording and IsCollecting. The class keeps bindings current by re-raising PropertyChanged
 * whenever one of those sources reports a change. Only the three annotation flags and the site
 * text are held locally, and the setters keep the two annotation choices from both being checked.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using Microsoft.Practices.Prism.Regions;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Domain.Models.Sites;
using Talrarel.KorDss.Modules.DataView.Controllers;
using Talrarel.KorDss.Modules.DataView.Services;
using Talrarel.Wpf.Utilities;

namespace Talrarel.KorDss.Modules.DataView.ViewModels
{
    public sealed class ViewDataRibbonTabViewModel : NotifyPropertyChangedBase, INavigationAware, IViewDataRibbonTabViewModel
    {
        private readonly IShellTranslations _shellTranslations;
        private readonly IViewDataTranslations _translations;
        private readonly IPopupManager _popupManager;
        private readonly IViewDataShellNavigator _viewDataShellNavigator;
        private readonly IStaticDataController _staticDataController;
        /// <summary>
        /// Annotation state held locally; setting add or remove to true clears the other, so at
        /// most one of them is checked at a time.
        /// </summary>
        private bool _isAnnotateGraphChecked;
        private bool _isAddAnnotationsChecked;
        private bool _isRemoveAnnotationsChecked;
        private readonly ILiveDataController _liveDataController;
        private string _currentSiteNameText;

        public bool DataTypeGroupEnabled
        {
            get { return IsNotRecording; }
        }

        public string CurrentDataIntervalText
        {
            get
            {
                // The "g" TimeSpan format is the short general form, so a 90-second interval shows
                // as "0:01:30" after the translated label; the text is only re-raised by the
                // SetMeasurementInterval callback.
                return string.Format("{0} {1}", _shellTranslations.Interval,
                    _liveDataController.CollectionInterval.ToString("g"));
            }
        }

        public string CurrentSiteNameText
        {
            get { return _currentSiteNameText; }
            // The setter takes a raw site name but stores the formatted text, so
            // SetCurrentSite("North") makes the getter return the translated label, a colon and
            // "North".
            private set
            {
                _currentSiteNameText = string.Format("{0}: {1}", _translations.CurrentSite, value);
                RaisePropertyChangedEvent(() => CurrentSiteNameText);
            }
        }

        public bool IsAnnotateGraphChecked
        {
            get { return _isAnnotateGraphChecked; }
            set 
            { 
                _isAnnotateGraphChecked = value;
                RaisePropertyChangedEvent(() => IsAnnotateGraphChecked);
                // Both enabled flags simply mirror this one, so they must be re-raised here or the
                // bound controls would keep their old enabled state.
                RaisePropertyChangedEvent(() => IsAddAnnotationsEnabled);
                RaisePropertyChangedEvent(() => IsRemoveAnnotationsEnabled);
                //Make add the default selection
                if (!value) return;
                // Going through the property setter, rather than the field, also clears remove and
                // raises both notifications; unchecking leaves add and remove as they were, but
                // disabled.
                IsAddAnnotationsChecked = true;
            }
        }

        public bool IsAddAnnotationsEnabled
        {
            get
            {
                return IsAnnotateGraphChecked;
            }
        }

        public bool IsAddAnnotationsChecked
        {
            get { return _isAddAnnotationsChecked; }
            set
            { 
                _isAddAnnotationsChecked = value;
                RaisePropertyChangedEvent(() => IsAddAnnotationsChecked);
                if (!value) return;
                // The remove field is written directly so the remove setter's own logic does not
                // run again; the notification is then raised by hand. The remove setter below
                // mirrors this.
                _isRemoveAnnotationsChecked = false;
                RaisePropertyChangedEvent(() => IsRemoveAnnotationsChecked);
            }
        }

        public bool IsRemoveAnnotationsEnabled
        {
            get
            {
                return IsAnnotateGraphChecked;
            }
        }

        public bool IsRemoveAnnotationsChecked
        {
            get { return _isRemoveAnnotationsChecked; }
            set
            { 
                _isRemoveAnnotationsChecked = value;
                RaisePropertyChangedEvent(() => IsRemoveAnnotationsChecked);
                if (!value) return;
                _isAddAnnotationsChecked = false;
                RaisePropertyChangedEvent(() => IsAddAnnotationsChecked);
            }
        }

        public bool IsPrintingEnabled
        {
            // Re-raised both from the screen-change handler and from the static controller's
            // data-changed event, since it depends on both.
            get { return _staticDataController.HasData && !IsInLiveData; }
        }

        public ViewDataRibbonTabViewModel(IViewDataShellNavigator viewDataShellNavigator, IPopupManager popupManager, IStaticDataController staticDataController, ILiveDataController liveDataController, IShellTranslations shellTranslations, ISelectSiteViewModel selectSiteViewModel, IViewDataTranslations translations)
        {
            _staticDataController = staticDataController;
            _popupManager = popupManager;
            _shellTranslations = shellTranslations;
            _translations = translations;
            // Placeholder text only; the UpdateWithSite call below overwrites it with the literal
            // name "Default" once the live controller is assigned.
            _currentSiteNameText = string.Format("{0}: <{1}>", _translations.CurrentSite, _translations.Default);

            _viewDataShellNavigator = viewDataShellNavigator;
            // Screen changes alter every IsIn* derived flag; the handler re-raises IsInLiveData,
            // IsInStaticData and the flags derived from the screen.
            _viewDataShellNavigator.ActiveScreenChangeEvent += () =>
            {
                RaisePropertyChangedEvent(() => IsInLiveData);
                RaisePropertyChangedEvent(() => IsInStaticData);
                RaisePropertyChangedEvent(() => IsSetAveragingModeEnabled);
                RaisePropertyChangedEvent(() => IsPrintingEnabled);
                RaisePropertyChangedEvent(() => CanExportToCsv);
                RaisePropertyChangedEvent(() => IsInLiveDataAndNotRecording);
            };
            _liveDataController = liveDataController;
            _liveDataController.PropertyChanged += LiveDataControllerOnPropertyChanged;

            // UpdateWithSite reads _liveDataController, so this call has to stay after the
            // assignment above.
            var site = new Site { Name = "Default" };
            UpdateWithSite(site);

            selectSiteViewModel.SiteSelectedEvent += SelectSiteViewModelOnSiteSelectedEvent;

            // Raised once at construction so bindings read the navigator's current screen even
            // before any screen change fires.
            RaisePropertyChangedEvent(() => IsInStaticData);
            RaisePropertyChangedEvent(() => IsInLiveData);

            // HasData is read on demand, so this event is the only thing that refreshes print
            // availability when static data loads or clears.
            _staticDataController.OnStaticDataChanged += () => RaisePropertyChangedEvent(() => IsPrintingEnabled);
        }

        /// <summary>
        /// IsCollecting changes feed CanRecord, IsInLiveDataAndNotRecording and the annotation
        /// flags, so all dependants are re-raised; IsRecording changes re-raise the
        /// averaging-mode flag and the recording-dependent flags.
        /// </summary>
        private void LiveDataControllerOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            var dataController = sender as ILiveDataController;
            // Compares the event's property name with the name taken from the lambda; changes to
            // any other property of the controller are ignored.
            if (GetPropertyName(() => dataController.IsRecording) == propertyChangedEventArgs.PropertyName)
            {
                RaisePropertyChangedEvent(() => IsSetAveragingModeEnabled);
                RaisePropertyChangedEvent(() => IsNotRecording);
                RaisePropertyChangedEvent(() => IsInLiveDataAndNotRecording);
                RaisePropertyChangedEvent(() => DataTypeGroupEnabled);
            }
            else if(GetPropertyName(() => dataController.IsCollecting) == propertyChangedEventArgs.PropertyName)
            {
                RaisePropertyChangedEvent(() => IsInStaticData);
                RaisePropertyChangedEvent(() => IsInLiveData);
                RaisePropertyChangedEvent(() => IsInLiveDataAndNotRecording);
                RaisePropertyChangedEvent(() => IsRemoveAnnotationsEnabled);
                RaisePropertyChangedEvent(() => IsAddAnnotationsEnabled);
                RaisePropertyChangedEvent(() => DataTypeGroupEnabled);
                RaisePropertyChangedEvent(() => IsSetAveragingModeEnabled);
            }
        }

        private void SelectSiteViewModelOnSiteSelectedEvent(Site site)
        {
            UpdateWithSite(site);
        }

        /// <summary>
        /// Updates both the shown text and the live controller's site, unlike the public
        /// SetCurrentSite, which only changes the text.
        /// </summary>
        private void UpdateWithSite(Site site)
        {
            SetCurrentSite(site.Name);
            _liveDataController.SetCurrentSite(site);
        }

        private bool IsRecording
        {
            get { return _liveDataController.IsRecording; }
        }

        public bool IsNotRecording
        {
            get { return !IsRecording; }
        }

        public bool IsInStaticData
        {
            get { return _viewDataShellNavigator.LastViewDataScreenShown == ViewDataScreen.StaticData; }
        }

        public bool IsInLiveData
        {
            get { return _viewDataShellNavigator.LastViewDataScreenShown == ViewDataScreen.LiveData; }
        }

        public bool IsInLiveDataAndNotRecording
        {
            get { return IsInLiveData && IsNotRecording; }
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            //always mark this view as navigation target.
            return true;
        }


        public void OnNavigatedFrom(NavigationContext navigationContext) { }
        public void OnNavigatedTo(NavigationContext navigationContext) { }

        public void NavigateToLastView()
        {
            _viewDataShellNavigator.NavigateToLastView();
        }

        public ICommand SetMeasurementIntervalCommand
        {
            // Every read builds a new command object, and the can-execute lambda reads state when
            // it is evaluated instead of capturing a value.
            get { return new BasicCommands(SetMeasurementInterval, () => CanRecord); }
        }

        public ICommand CaptureSingleMeasurementCommand
        {
            get { return new BasicCommands(CaptureSingleMeasurement, () => CanRecord); }
        }

        public ICommand SelectCurrentSiteCommand
        {
            get { return new BasicCommands(SelectCurrentSite, () => CanRecord); }
        }

        public ICommand StartRecordingCommand
        {
            get { return new BasicCommands(StartRecording, () => CanRecord); }
        }

        public ICommand StopRecordingCommand
        {
            // The only command tied directly to IsRecording being true; the other recording
            // commands need CanRecord, which requires not recording.
            get { return new BasicCommands(StopRecording, () => IsRecording); }
        }

        public ICommand ClearGraphCommand
        {
            get { return new BasicCommands(ClearGraph, () => CanRecord); }
        }

        public ICommand ShowLiveDataViewCommand
        {
            // The live view can always be opened, while the static view below is blocked during
            // recording.
            get { return new BasicCommands(ShowLiveDataView, () => true); }
        }

        public ICommand ShowStaticDataViewCommand
        {
            get { return new BasicCommands(ShowStaticDataView, () => !IsRecording); }
        }

        public ICommand SelectSensorDataCommand
        {
            // The string parameter is handed to bool.Parse in SelectMeasurementData, so it must be
            // "True" or "False" in any letter case; other text throws FormatException and null
            // throws ArgumentNullException.
            get { return new BasicCommands<string>(SelectMeasurementData, () => IsInStaticData); }
        }

        public ICommand ExportToCsvCommand
        {
            get { return new BasicCommands(ExportToCsv, () => CanExportToCsv); }
        }


        public ICommand ShowPrintPreview
        {
            // Passes the static controller's method directly, with no wrapper method in this
            // class.
            get { return new BasicCommands(_staticDataController.ShowStaticDataPrintPreview, () => IsPrintingEnabled); }
        }

        public bool CanExportToCsv
        {
            get { return IsInStaticData && _staticDataController.HasData; }
        }

        public bool IsSetAveragingModeEnabled
        {
            // Requires recording to be possible and no ProODO connection; for example, collecting
            // on the live screen with a ProODO attached still disables it.
            get { return CanRecord && !_liveDataController.IsProODOConnected; }
        }

        private bool CanRecord
        {
            // True only on the live screen while collecting and not recording; for example,
            // starting a recording turns it false and disables start, interval, capture, site and
            // clear.
            get { return IsInLiveData && !IsRecording && _liveDataController.IsCollecting; }
        }
        private void SelectCurrentSite()
        {
            ShowSelectSiteView();
        }

        private void ShowSelectSiteView()
        {
            _viewDataShellNavigator.NavigateToSelectSite();
        }

        private void StartRecording()
        {
            _liveDataController.StartRecording();
        }

        private void SetMeasurementInterval()
        {
            // The popup limits the interval to between one second and one day, and starts from the
            // controller's current interval; the "(hh:mm:ss)" suffix tells the user the entry
            // format.
            var minimum = TimeSpan.FromSeconds(1);
            var maximum = TimeSpan.FromDays(1);
            _popupManager.ShowPopupInterval(_translations.SetMeasuredDataSamplingInterval + " (hh:mm:ss)", minimum, maximum, _liveDataController.CollectionInterval, (interval) =>
                {
                    // Runs only when the popup returns a value; the text is raised by hand because
                    // CurrentDataIntervalText is computed and nothing else announces the change.
                    _liveDataController.CollectionInterval = interval;
                    RaisePropertyChangedEvent(() => CurrentDataIntervalText);
                });
        }

        private void CaptureSingleMeasurement()
        {
            // RecordSinglePoint returning false is the only failure signal; the user gets a queued
            // message whose title is the error text and whose body adds a prompt to continue.
            if(!_liveDataController.RecordSinglePoint())
            {
                _popupManager.EnqueueOkMessage(_translations.AnErrorOccuredWhenTryingToCaptureASingleDataPoint,
                                               _translations.AnErrorOccuredWhenTryingToCaptureASingleDataPoint + ". "
                                               + _translations.PressOKToContinue_extra);
            }
        }
        private void StopRecording()
        {
            _liveDataController.StopRecording();
        }

        private void ClearGraph()
        {
            _liveDataController.ClearGraph();
        }


        private void ExportToCsv()
        {
            _staticDataController.ExportMeasurementDataToCsv();
        }

        private void SelectMeasurementData(string showRecentlyImportedData)
        {
            // The parsed flag selects whether the filter shows recently imported data.
            _staticDataController.ShowFilterData(bool.Parse(showRecentlyImportedData));
        }

        private void ShowLiveDataView()
        {
            _viewDataShellNavigator.NavigateToLiveData();
        }

        private void ShowStaticDataView()
        {
            _viewDataShellNavigator.NavigateToStaticData();
        }

        /// <summary>
        /// Changes only the displayed site text; the live controller's site is set only through
        /// UpdateWithSite.
        /// </summary>
        public void SetCurrentSite(string siteName)
        {
            CurrentSiteNameText = siteName;
        }
    }
}
