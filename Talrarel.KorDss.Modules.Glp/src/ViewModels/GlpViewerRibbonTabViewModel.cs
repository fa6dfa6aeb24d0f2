/*
 * Backs the GLP viewer's ribbon tab with commands that go to data selection, add and remove notes,
 * export the manager's handheld data to CSV or XML, and open a print preview. Most commands can
 * run only while the viewer manager's sensor description list is non-empty. A weak collection
 * observer, created in the constructor, raises property changes for those command properties
 * whenever that list changes. Each export sets up the shared save-file dialog, hands the chosen
 * path to a converter and queues a completion popup. The print preview turns every sensor's
 * calibration records into record view models for the navigator.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Microsoft.Practices.Prism.Regions;
using System.Windows.Input;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Domain.Settings;
using Talrarel.KorDss.Modules.Glp.Services;
using Talrarel.KorDss.Modules.Glp.Services.Interfaces;
using Talrarel.Wpf.Utilities;
using Talrarel.KorDss.Modules.Glp.ViewModels.Printing;
using Talrarel.Common.Enums;
using Talrarel.KorDss.Common.Services;
using Talrarel.KorDss.Common.Extensions;

namespace Talrarel.KorDss.Modules.Glp.ViewModels
{
    /// <summary>
    /// View model which backs the <see cref="GlpViewerRibbonView.cs"/>
    /// </summary>
    public sealed class GlpViewerRibbonTabViewModel : NotifyPropertyChangedBase, INavigationAware, IGLPViewerRibbonTabViewModel
    {
        private readonly IPopupManager _popupManager;
        private readonly IGlpViewerManager _glpViewerManager;
        private readonly IGlpNavigatorService _navigatorService;
        private readonly ISaveFileDialog _saveFileDialogWrapper;
        private readonly IGlpToXmlConverter _glpToXmlConverter;
        private readonly IGlpToCsvConverter _glpToCsvConverter;
        private readonly IGlpSettings _glpSettings;
        private readonly IGlpTranslations _translations;
        /// <summary>
        /// Instance passed to the CSV converter so it can resolve parameter names and units; the
        /// print preview builds its own separate instance instead of using this one.
        /// </summary>
        private readonly ParamCodeStringService _paramCodeStringService = new ParamCodeStringService();
        private bool _canModifyGlpNotes;
        private bool _isRemoveNoteEnabled;
        /// <summary>
        /// Starts true, so the ribbon panel is enabled until something sets this property to false.
        /// </summary>
        private bool _glpViewerRibbonEnabled = true;
        /// <summary>
        /// Held in a field so the observer object stays referenced for as long as this view model
        /// exists; it is assigned once, by the constructor.
        /// </summary>
        private global::Talrarel.Wpf.Utilities.WeakCollectionChangedObserver<Domain.SensorDescription> _sensorListChangedObserver;

        /// <summary>
        /// Gets or sets a value indicating whether the RemoveNote button is enabled
        /// </summary>
        /// <remarks>As per DFCT-83</remarks>
        public bool IsRemoveNoteEnabled
        {
            get { return _isRemoveNoteEnabled; }
            set
            {
                // Each of these setters stores the value and raises the change notification even
                // when the new value equals the old one.
                _isRemoveNoteEnabled = value;
                RaisePropertyChangedEvent(() => IsRemoveNoteEnabled);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the panel
        /// that contains the ribbon buttons is enabled
        /// </summary>
        /// <remarks>As per SR-126, SR-141</remarks>
        public bool GLPViewerRibbonEnabled
        {
            get { return _glpViewerRibbonEnabled; }
            set
            {
                _glpViewerRibbonEnabled = value;
                RaisePropertyChangedEvent(() => GLPViewerRibbonEnabled);
            }
        }

        /// <summary>
        /// Gets or sets whether GLP notes may be modified; nothing in this class reads it, so it
        /// only stores the value and notifies bindings.
        /// </summary>
        public bool CanModifyGLPNotes
        {
            get { return _canModifyGlpNotes; }
            set
            {
                _canModifyGlpNotes = value;
                RaisePropertyChangedEvent(() => CanModifyGLPNotes);
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="glpViewerManager">
        /// Dependency injected
        /// Manager for the GLP database information
        /// </param>
        /// <param name="popupManager">
        /// Dependency injected
        /// Manager for handling pop-ups and error messages
        /// </param>
        /// <param name="saveFileDialogWrapper">
        /// Dependency injected
        /// Wrapper for the popup window (dialog for saving file)
        /// </param>
        /// <param name="glpToXmlConverter">
        /// Dependency injected
        /// Converts GLP data to and exports in XML format
        /// </param>
        /// <param name="glpToCsvConverter">
        /// Dependency injected
        /// Converts GLP data to and exports in CSV format
        /// </param>
        /// <param name="glpSettings">
        /// Dependency injected
        /// Glp View settings
        /// </param>
        /// <param name="navigatorService">
        /// Dependency injected
        /// Service that handles view/shell navigation
        /// </param>
        /// <param name="translations">
        /// Dependency injected
        /// Translations service for localized strings
        /// </param>
         public GlpViewerRibbonTabViewModel(IGlpViewerManager glpViewerManager,
            IGlpNavigatorService navigatorService,
            IPopupManager popupManager,
            ISaveFileDialog saveFileDialogWrapper,
            IGlpToXmlConverter glpToXmlConverter,
            IGlpToCsvConverter glpToCsvConverter,
            IGlpSettings glpSettings,
            IGlpTranslations translations)
        {
            _translations = translations;
            _glpViewerManager = glpViewerManager;
            _navigatorService = navigatorService;
            _saveFileDialogWrapper = saveFileDialogWrapper;
            _glpToXmlConverter = glpToXmlConverter;
            _glpToCsvConverter = glpToCsvConverter;
            _popupManager = popupManager;
            _glpSettings = glpSettings;

            // Must run after _glpViewerManager is assigned, because the registration reads the
            // manager's SensorDescriptionInfoList.
            RegisterForSensorDescriptionInfoListChanged();
        }

        private void RegisterForSensorDescriptionInfoListChanged()
        {
            // The same handler is passed for both callbacks of the observer, so either kind of
            // change it reports leads to the same refresh of the command properties.
            _sensorListChangedObserver = new global::Talrarel.Wpf.Utilities.WeakCollectionChangedObserver<Domain.SensorDescription>(_glpViewerManager.SensorDescriptionInfoList
                                                                                               , ReactToSensorDescriptionInfoListChanged
                                                                                               , ReactToSensorDescriptionInfoListChanged);
        }

        /// <summary>
        /// The changed item in the parameter is ignored. Command getters return a new BasicCommands
        /// on each read, so raising these property changes makes bindings fetch fresh commands
        /// whose predicates are checked against the list as it is now.
        /// </summary>
        private void ReactToSensorDescriptionInfoListChanged(Domain.SensorDescription sensorDescriptions)
        {
            RaisePropertyChangedEvent(() => AddNewNote);
            RaisePropertyChangedEvent(() => RemoveSelectedNote);
            RaisePropertyChangedEvent(() => ExportCSVDataCmd);
            RaisePropertyChangedEvent(() => ExportXMLDataCmd);
            RaisePropertyChangedEvent(() => ShowPrintPreview);
        }

        #region INavigationAware

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Returning true lets Prism reuse this one instance for any navigation request aimed
            // at this view, rather than creating another.
            return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // Each time the view is navigated to, the remove-note predicate starts out false, so
            // RemoveSelectedNote cannot run until IsRemoveNoteEnabled is set true again.
            IsRemoveNoteEnabled = false;
        }

        #endregion

        #region Commands

        /// <summary>
        /// Gets the command to display the GLP file selection view.
        /// </summary>
        public ICommand ShowGLPFileSelection
        {
            // The predicate always returns true, so selecting GLP data is possible even when no
            // sensors are loaded.
            get { return new BasicCommands(ShowGLPFileSelectionExecute, () => true); }
        }

        /// <summary>
        /// Gets the command to add a new note.
        /// </summary>
        public ICommand AddNewNote
        {
            get { return new BasicCommands(AddNewNoteExecute, () => AreAnySensorsConnected); }
        }


        /// <summary>
        /// Gets the command to remove a selected note.
        /// </summary>
        public ICommand RemoveSelectedNote
        {
            // Unlike the other note and export commands, this one depends on IsRemoveNoteEnabled
            // and not on whether sensors are present.
            get { return new BasicCommands(RemoveSelectedNoteExecute, () => IsRemoveNoteEnabled); }
        }


        /// <summary>
        /// Gets the command to export the data in CSV format.
        /// </summary>
        public ICommand ExportCSVDataCmd
        {
            get { return new BasicCommands(ExportCSVDataExecute, () => AreAnySensorsConnected); }
        }

        /// <summary>
        /// Gets the command to export the data in XML format.
        /// </summary>
        public ICommand ExportXMLDataCmd
        {
            get { return new BasicCommands(ExportXMLDataExecute, () => AreAnySensorsConnected); }
        }

        /// <summary>
        /// Gets the command to show the print preview.
        /// </summary>
        public ICommand ShowPrintPreview
        {
            get { return new BasicCommands(ExecuteShowPrintPreview, () => AreAnySensorsConnected); }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets a value indicating whether any sensors are connected.
        /// </summary>
        private bool AreAnySensorsConnected
        {
            // A count of zero disables adding notes, both exports and the print preview, because
            // all four command predicates read this property.
            get { return _glpViewerManager.SensorDescriptionInfoList.Count > 0; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Exports the data from the GLP database in CSV format.
        /// </summary>
        private void ExportCSVDataExecute()
        {
            // The localized prefix plus " - {0}.csv" becomes the suggested file name; {0} is
            // filled with the UTC date as MMddyy, a space, and the UTC time as HHmmss, so the
            // placeholder becomes six digits, a space, and six more digits.
            string glp = _translations.GlpFileExport + " - {0}.csv";
            string dt = string.Format(glp, DateTime.UtcNow.ToString("MMddyy") + ' ' + DateTime.UtcNow.ToString("HHmmss"));
            // Removes every "//" pair and every backslash from the suggested name, so path
            // separators from the localized prefix cannot reach the dialog's FileName; a single
            // forward slash is left as it is.
            dt = dt.Replace("//", "");
            dt = dt.Replace("\\", "");

            // The dialog wrapper is shared with the XML export, so every property that export
            // changes (extension, filter, file name) is set again here before the dialog is shown.
            _saveFileDialogWrapper.InitialDirectory = _glpSettings.ExportDirectory;
            _saveFileDialogWrapper.AddExtension = true;
            _saveFileDialogWrapper.CheckPathExists = true;
            _saveFileDialogWrapper.DefaultExt = ".csv";
            // The filter string uses the pipe-separated pairs of display text and pattern that
            // file dialogs expect, offering CSV files first and all files second.
            _saveFileDialogWrapper.Filter = _translations.CommaSeparatedValueFiles + " (*.csv)|*.csv|" + _translations.AllFiles + " (*.*)|*.*";
            _saveFileDialogWrapper.OverwritePrompt = true;
            _saveFileDialogWrapper.FileName = dt;

            // ShowDialog returns a nullable bool; null and false both mean nothing is exported and
            // no popup is shown.
            var saveOk = _saveFileDialogWrapper.ShowDialog();

            if (saveOk != null)
            {
                if ((bool)(saveOk))
                {
                    // The export uses the file name the user chose in the dialog, not the
                    // suggested one, and opens it afterwards. It exports the manager's HandheldList,
                    // not the sensor list that enables the command.
                    _glpToCsvConverter.Export(_glpViewerManager.HandheldList, _saveFileDialogWrapper.FileName, true, _glpSettings, _paramCodeStringService);
                    _popupManager.EnqueueOkMessage(_translations.GlpCsvFileExportComplete, _translations.ExportingOfSelectedGlpDataHasBeenCompletedSuccessfully);
                }
            }

        }

        /// <summary>
        /// Exports the data from the GLP database in XML format.
        /// </summary>
        private void ExportXMLDataExecute()
        {
            // Same naming scheme as the CSV export, with the .gxml extension in place of .csv.
            string glp = _translations.GlpFileExport + " - {0}.gxml";
            string dt = string.Format(glp, DateTime.UtcNow.ToString("MMddyy") + ' ' + DateTime.UtcNow.ToString("HHmmss"));
            dt = dt.Replace("//", "");
            dt = dt.Replace("\\", "");

            _saveFileDialogWrapper.InitialDirectory = _glpSettings.ExportDirectory;
            _saveFileDialogWrapper.AddExtension = true;
            _saveFileDialogWrapper.CheckPathExists = true;
            _saveFileDialogWrapper.DefaultExt = ".gxml";
            _saveFileDialogWrapper.Filter = _translations.GlpXmlFiles + " (*.gxml)|*.gxml|" + _translations.AllFiles + " (*.*)|*.*";
            _saveFileDialogWrapper.OverwritePrompt = true;
            _saveFileDialogWrapper.FileName = dt;

            var saveResult = _saveFileDialogWrapper.ShowDialog();

            // Returns early when the dialog gives null or false, so the converter and the
            // completion popup run only after the user confirms a path.
            if (saveResult == null || !(bool)(saveResult))
            {
                return;
            }

            // Unlike the CSV export, this converter is given only the handheld list and the chosen
            // path, with no settings or parameter-name service.
            _glpToXmlConverter.Export(_glpViewerManager.HandheldList, _saveFileDialogWrapper.FileName);
            _popupManager.EnqueueOkMessage(_translations.GlpXmlFileExportComplete, _translations.ExportingOfSelectedGlpDataHasBeenCompletedSuccessfully);
        }

        /// <summary>
        /// Displays the select GLP data view
        /// </summary>
        private void ShowGLPFileSelectionExecute()
        {
            _navigatorService.NavigateToSelectGlpData();
        }

        /// <summary>
        /// Creates a new note and associates it with the selected cell on the grid.
        /// </summary>
        private void AddNewNoteExecute()
        {
            // The manager decides which grid cell the note belongs to; this command only forwards
            // the request once at least one sensor is loaded.
            _glpViewerManager.AddNewNote();
        }

        /// <summary>
        /// Deletes a selected note that is associated with a particular cell on the grid.
        /// </summary>
        private void RemoveSelectedNoteExecute()
        {
            // The manager's boolean result alone picks which of the two popups is queued: success,
            // or the error message.
            bool res = _glpViewerManager.RemoveSelectedNote();
            if (res)
            {
                _popupManager.EnqueueOkMessage(_translations.DeletedNoteSuccessfully, _translations.TheNoteWasDeletedSuccessfullyPressOkToContinue);
                return;
            }
            _popupManager.EnqueueOkMessage(_translations.AnErrorOccurred, _translations.AnErrorOccurredWhenTryingToDeleteTheGlpNotePressOkToContinue);
        }

        private void ExecuteShowPrintPreview()
        {
			// A local instance is used for unit names while building the records, separate from
			// the field used by the CSV export.
			var paramCodeStringService = new ParamCodeStringService();
			// Flattens each sensor's SensorCalInfo collection into one sequence of calibration
			// entries. Each entry becomes one record carrying the handheld and sensor identity
			// taken from its parent sensor and device, and each of its calibration points becomes
			// one row. The query is deferred, so the projection runs only when the receiver
			// enumerates it, and each enumeration creates new view model objects.
			var glpRecords = _glpViewerManager.SensorDescriptionInfoList
				                              .Select(sensorDescription => sensorDescription.SensorCalInfo)
				                              .SelectMany((x => x))
				                              .Select(calInfo => new GlpRecordViewModel(calInfo.ParentSensorDesc.ParentDevice.HandheldSN,
                                                                                        calInfo.ParentSensorDesc.ParentDevice.HandheldFW,
                                                                                        calInfo.ParentSensorDesc.SensorSN,
                                                                                        calInfo.ParentSensorDesc.SensorFW,
                                                                                        calInfo.ParentSensorDesc.SensorName,
                                                                                        calInfo.ParamName,
                                                                                        calInfo.SensorCalDate.Value,
										                                                calInfo.CalPointList.Select(calPoint => new CalibrationRecordViewModel(
										                                                                                    calPoint.PostCalValue.ToString() + " " + paramCodeStringService.GetUnitName(calInfo.CalParm),
										                                                                                    calPoint.Temperature.ToString() + " " + paramCodeStringService.GetUnitName(calPoint.TempType),
										                                                                                    calInfo.CalibratorName,
										                                                                                    calInfo.CalStatus.DisplayName(),
										                                                                                    calInfo.NotesList.Select(note => note.NoteCreationDate.ToShortDateString() + " -- " + note.Note),
										                                                                                        GenerateSensorValueText(calPoint),
										                                                                                        ShouldShowSensorValue(calInfo.CalParm),
										                                                                                        GenerateGainText(calPoint),
										                                                                                        ShouldShowGain(calInfo.CalParm),
										                                                                                        GenerateCellConstantText(calPoint),
										                                                                                        ShouldShowCellConstant(calInfo.CalParm),
										                                                                                        GenerateMethodText(calPoint),
										                                                                                        ShouldShowMethod(calInfo.CalParm),
										                                                                                        GeneratePreCalText(calPoint),
										                                                                                        ShouldShowPreCalValue(calInfo.CalParm),
										                                                                                        GenerateCalOffsetText(calPoint),
										                                                                                        ShouldShowCalOffset(calInfo.CalParm),
										                                                                                        GenerateRawValueText(calPoint),
										                                                                                        ShouldShowRawValue(calInfo.CalParm))),
                                                                                        ShouldShowSlope(calInfo.CalParm),
                                                                                        GenerateSlopeText(calInfo.CalPointList.FirstOrDefault()),
                                                                                        GenerateSlopePercentText(calInfo.CalPointList.FirstOrDefault())));

            // Hands the lazily evaluated record sequence to the navigator, which opens the print
            // preview.
            _navigatorService.NavigateToPrintPreview(glpRecords);
        }

        /// <summary>
        /// This and the other ShouldShow helpers ask CalFieldsVisibilityConverter whether a given
        /// column applies to the calibration's parameter code. Each result goes to the row
        /// constructor right after the matching text, in the same order as the Generate helpers.
        /// </summary>
        private bool ShouldShowRawValue(ParamCode calParm)
        {
            return CalFieldsVisibilityConverter.IsRawValueVisibile(calParm);
        }

        private bool ShouldShowCalOffset(ParamCode calParm)
        {
            return CalFieldsVisibilityConverter.IsCalOffsetVisible(calParm);
        }

        private bool ShouldShowPreCalValue(ParamCode calParm)
        {
            return CalFieldsVisibilityConverter.IsPreCalValueVisible(calParm);
        }

        private bool ShouldShowMethod(ParamCode calParm)
        {
            return CalFieldsVisibilityConverter.IsMethodVisible(calParm);
        }

        private bool ShouldShowCellConstant(ParamCode calParm)
        {
            return CalFieldsVisibilityConverter.IsCellConstantVisible(calParm);
        }

        /// <summary>
        /// Only the raw value is converted with ToString here; the other row fields are already
        /// strings on the calibration point and are passed through unchanged.
        /// </summary>
        private string GenerateRawValueText(global::Talrarel.KorDss.Domain.Entities.CalPointEntity calPoint)
        {
            return calPoint.RawValue.ToString();
        }

        private string GenerateCalOffsetText(global::Talrarel.KorDss.Domain.Entities.CalPointEntity calPoint)
        {
            return calPoint.CalOffset;
        }

        private string GeneratePreCalText(global::Talrarel.KorDss.Domain.Entities.CalPointEntity calPoint)
        {
            return calPoint.PreCalValue;
        }

        private string GenerateMethodText(global::Talrarel.KorDss.Domain.Entities.CalPointEntity calPoint)
        {
            return calPoint.Method;
        }

        private string GenerateCellConstantText(global::Talrarel.KorDss.Domain.Entities.CalPointEntity calPoint)
        {
            return calPoint.CellConst;
        }

        private bool ShouldShowGain(ParamCode calParm)
        {
            return CalFieldsVisibilityConverter.IsGainVisible(calParm);
        }

        private string GenerateGainText(global::Talrarel.KorDss.Domain.Entities.CalPointEntity calPoint)
        {
            return calPoint.Gain;
        }

        private bool ShouldShowSlope(ParamCode calParm)
        {
            return CalFieldsVisibilityConverter.IsSlopeVisible(calParm);
        }

        /// <summary>
        /// Slope and slope percent are shown once per record, taken from the first calibration
        /// point only; with no points, FirstOrDefault gives null and these helpers return an empty
        /// string instead of reading a member.
        /// </summary>
        private string GenerateSlopePercentText(global::Talrarel.KorDss.Domain.Entities.CalPointEntity calPoint)
        {
            if (calPoint != null)
            {
                // The value and its unit are joined with one space, as the post-calibration value
                // and temperature columns are.
                return calPoint.SlopePercent + " " + calPoint.SlopePercentUnit;
            }

            return string.Empty;
        }

        private string GenerateSlopeText(global::Talrarel.KorDss.Domain.Entities.CalPointEntity calPoint)
        {
            if (calPoint != null)
            {
                return calPoint.Slope + " " + calPoint.SlopeUnit;
            }

            return string.Empty;
        }

        private string GenerateSensorValueText(global::Talrarel.KorDss.Domain.Entities.CalPointEntity calPoint)
        {
            return calPoint.SensorValueStr;
        }

        private bool ShouldShowSensorValue(ParamCode calParm)
        {
            return CalFieldsVisibilityConverter.IsSensorValueVisible(calParm);
        }
        #endregion

        #region IGLPViewerRibbonTabViewModel Members


        /// <summary>
        /// These explicit interface members forward each dependency-object member of
        /// IGLPViewerRibbonTabViewModel to the base class, so they can be called only through an
        /// interface reference and behave exactly like the inherited ones.
        /// </summary>
        System.Windows.DependencyObjectType IGLPViewerRibbonTabViewModel.DependencyObjectType
        {
            get { return base.DependencyObjectType; }
        }

        bool IGLPViewerRibbonTabViewModel.IsSealed
        {
            get { return base.IsSealed; }
        }

        /// <summary>
        /// Returns the dispatcher of the thread the base object is bound to; CheckAccess and
        /// VerifyAccess below test against that same thread.
        /// </summary>
        System.Windows.Threading.Dispatcher IGLPViewerRibbonTabViewModel.Dispatcher
        {
            get { return base.Dispatcher; }
        }

        object IGLPViewerRibbonTabViewModel.GetValue(System.Windows.DependencyProperty dp)
        {
            return base.GetValue(dp);
        }

        void IGLPViewerRibbonTabViewModel.SetValue(System.Windows.DependencyProperty dp, object value)
        {
            base.SetValue(dp, value);
        }

        void IGLPViewerRibbonTabViewModel.SetCurrentValue(System.Windows.DependencyProperty dp, object value)
        {
            base.SetCurrentValue(dp, value);
        }

        void IGLPViewerRibbonTabViewModel.SetValue(System.Windows.DependencyPropertyKey key, object value)
        {
            base.SetValue(key, value);
        }

        void IGLPViewerRibbonTabViewModel.ClearValue(System.Windows.DependencyProperty dp)
        {
            base.ClearValue(dp);
        }

        void IGLPViewerRibbonTabViewModel.ClearValue(System.Windows.DependencyPropertyKey key)
        {
            base.ClearValue(key);
        }

        void IGLPViewerRibbonTabViewModel.CoerceValue(System.Windows.DependencyProperty dp)
        {
            base.CoerceValue(dp);
        }

        void IGLPViewerRibbonTabViewModel.InvalidateProperty(System.Windows.DependencyProperty dp)
        {
            base.InvalidateProperty(dp);
        }

        object IGLPViewerRibbonTabViewModel.ReadLocalValue(System.Windows.DependencyProperty dp)
        {
            return base.ReadLocalValue(dp);
        }

        System.Windows.LocalValueEnumerator IGLPViewerRibbonTabViewModel.GetLocalValueEnumerator()
        {
            return base.GetLocalValueEnumerator();
        }

        bool IGLPViewerRibbonTabViewModel.CheckAccess()
        {
            return base.CheckAccess();
        }

        void IGLPViewerRibbonTabViewModel.VerifyAccess()
        {
            base.VerifyAccess();
        }

        #endregion
    }
}
