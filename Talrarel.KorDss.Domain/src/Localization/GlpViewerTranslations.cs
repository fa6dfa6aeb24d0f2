namespace Talrarel.KorDss.Domain.Localization
{
    using Talrarel.Localization;

    /// <summary>
    /// GLP viewer translation implementation.
    /// </summary>
    public class GlpViewerTranslations : BaseTranslationService, IGlpTranslations
    {
        /// <summary>
        /// Initializes a new instance of the GlpViewerTranslations class.
        /// </summary>
        /// <param name="localizationService">
        /// The localization service.
        /// </param>
        public GlpViewerTranslations(ILocalizationService localizationService)
            : base(localizationService)
        {
        }

        #region GlpDetails Tab

        /// <summary>
        /// Gets the string representation of User Fields.
        /// </summary>
        [DefaultTranslation("User Fields")]
        public string UserFields
        {
            // The lambda names this property itself, which pairs the lookup with the
            // DefaultTranslation attribute just above. Every getter in this class follows that
            // pattern, so a copied getter must have its lambda changed too, or it will return
            // another entry's text.
            get { return this.TranslateProperty(() => this.UserFields); }
        }

        /// <summary>
        /// Gets the string representation of Method.
        /// </summary>
        [DefaultTranslation("Method")]
        public string Method
        {
            // This entry and User Fields make up the GlpDetails tab group. The region only groups
            // the source and has no effect on lookup.
            get { return this.TranslateProperty(() => this.Method); }
        }

        #endregion GlpDetails Tab

        #region CalibrationValues Tab

        /// <summary>
        /// Gets the string representation of Gain.
        /// </summary>
        [DefaultTranslation("Gain")]
        public string Gain
        {
            // The CalibrationValues tab labels start here. Each one is a separate entry, so a
            // translator can word them independently.
            get { return this.TranslateProperty(() => this.Gain); }
        }

        /// <summary>
        /// Gets the string representation of Pre Cal Value.
        /// </summary>
        [DefaultTranslation("Pre Cal Value")]
        public string PreCalValue
        {
            // The default text abbreviates "Calibration" to "Cal". Translations may spell it out,
            // since the property name and not the text identifies the entry.
            get { return this.TranslateProperty(() => this.PreCalValue); }
        }

        /// <summary>
        /// Gets the string representation of Cal Offset.
        /// </summary>
        [DefaultTranslation("Cal Offset")]
        public string CalOffset
        {
            get { return this.TranslateProperty(() => this.CalOffset); }
        }

        /// <summary>
        /// Gets the string representation of Cell Constant extra.
        /// </summary>
        [DefaultTranslation("Cell Constant")]
        public string CellConstant_extra
        {
            // The default text is "Cell Constant" even though the property name carries a suffix.
            // Callers bind to the name as it stands, so renaming it breaks those bindings, while
            // the displayed text stays the same.
            get { return this.TranslateProperty(() => this.CellConstant_extra); }
        }

        /// <summary>
        /// Gets the string representation of RawValue.
        /// </summary>
        [DefaultTranslation("Raw Value")]
        public string RawValue
        {
            get { return this.TranslateProperty(() => this.RawValue); }
        }

        /// <summary>
        /// Gets the string representation of Slope.
        /// </summary>
        [DefaultTranslation("Slope")]
        public string Slope
        {
            get { return this.TranslateProperty(() => this.Slope); }
        }

        /// <summary>
        /// Gets the string representation of Slope Percent.
        /// </summary>
        [DefaultTranslation("Slope %")]
        public string SlopePercent
        {
            // The default text holds a literal percent sign. If a caller ever passes this value to
            // string.Format as the format, the sign is treated as a plain character there, so no
            // escaping is needed.
            get { return this.TranslateProperty(() => this.SlopePercent); }
        }

        /// <summary>
        /// Gets the string representation of sensor value.
        /// </summary>
        [DefaultTranslation("Sensor Value")]
        public string SensorValue
        {
            get { return this.TranslateProperty(() => this.SensorValue); }
        }

        #endregion CalibrationValues Tab

        #region GlpNotes Tab

        /// <summary>
        /// Gets the string representation of Recent Downloads.
        /// </summary>
        [DefaultTranslation("Recent Downloads")]
        public string RecentDownloads
        {
            // This label sits in the GlpNotes tab region but reads "Recent Downloads". The
            // grouping decides nothing at runtime.
            get { return this.TranslateProperty(() => this.RecentDownloads); }
        }

        /// <summary>
        /// Gets the string representation of Add Note.
        /// </summary>
        [DefaultTranslation("Add Note")]
        public string AddNote
        {
            get { return this.TranslateProperty(() => this.AddNote); }
        }

        #endregion GlpNotes Tab

        /// <summary>
        /// Gets the string representation of Calibration Point.
        /// </summary>
        [DefaultTranslation("Calibration Point")]
        public string CalibrationPoint
        {
            get { return this.TranslateProperty(() => this.CalibrationPoint); }
        }

        /// <summary>
        /// Gets the string representation of Parameter.
        /// </summary>
        [DefaultTranslation("Parameter")]
        public string Parameter
        {
            get { return this.TranslateProperty(() => this.Parameter); }
        }

        /// <summary>
        /// Gets the string representation of GLP Record created on.
        /// </summary>
        [DefaultTranslation("GLP Record created on")]
        public string GLPRecordCreatedOn
        {
            // The default ends without a date or separator, so any caller that joins it with a
            // date supplies the spacing itself.
            get { return this.TranslateProperty(() => this.GLPRecordCreatedOn); }
        }

        /// <summary>
        /// Gets the string representation of User ID.
        /// </summary>
        [DefaultTranslation("User ID")]
        public string Technician
        {
            // The property is named Technician, but its default text is "User ID". The same text
            // is also the default of TechnicianName, so both labels read the same unless a
            // translation sets them apart.
            get { return this.TranslateProperty(() => this.Technician); }
        }

        /// <summary>
        /// Gets the string representation of GLP Report.
        /// </summary>
        [DefaultTranslation("GLP Report")]
        public string GLPReport
        {
            get { return this.TranslateProperty(() => this.GLPReport); }
        }

        /// <summary>
        /// Gets the string representation of An error occurred when downloading GLP records.
        /// </summary>
        [DefaultTranslation("An error occurred when downloading GLP records")]
        public string AnErrorOccuredWhenDownloadingGLPRecords
        {
            get
            {
                // This getter is only wrapped across lines. It behaves the same as the one-line
                // getters.
                return this.TranslateProperty(() => this.AnErrorOccuredWhenDownloadingGLPRecords);
            }
        }

        /// <summary>
        /// Gets the string representation of An error occurred when downloading some GLP records onto this machine.  Some records could not be downloaded properly.
        /// </summary>
        [DefaultTranslation("An error occurred when downloading some GLP records onto this machine. Some records could not be downloaded properly.")]
        public string AnErrorOccuredWhenDownloadingSomeGLPRecordsOntoThisMachineSomeRecordsCouldNotBeDownloadedProperly
        {
            get
            {
                // The identifier is very long, so the call is split over several lines. The lambda
                // still has to name this same property.
                return
                    this.
                        TranslateProperty(
                            () =>
                            this.AnErrorOccuredWhenDownloadingSomeGLPRecordsOntoThisMachineSomeRecordsCouldNotBeDownloadedProperly);
            }
        }

        /// <summary>
        /// Gets the string representation of GLP VIEWER.
        /// </summary>
        [DefaultTranslation("GLP VIEWER")]
        public string GLPVIEWER
        {
            // The result is uppercased after translation, so a translation shows in capitals
            // whatever casing the translator used. Invariant culture keeps the casing rules the
            // same on every machine locale, so for example a Turkish locale does not turn "i" into
            // a dotted capital. If TranslateProperty returned null, this call would throw, unlike
            // the getters without ToUpperInvariant.
            get { return this.TranslateProperty(() => this.GLPVIEWER).ToUpperInvariant(); }
        }

        /// <summary>
        /// Gets the string representation of FindGLPRecords.
        /// </summary>
        [DefaultTranslation("Find GLP Records")]
        public string FindGLPRecords
        {
            // The label wording differs from the GLP VIEWER title, and this entry is not
            // uppercased.
            get { return this.TranslateProperty(() => this.FindGLPRecords); }
        }

        /// <summary>
        /// Gets the string representation of Notes.
        /// </summary>
        [DefaultTranslation("Notes")]
        public string Notes
        {
            get { return this.TranslateProperty(() => this.Notes); }
        }

        /// <summary>
        /// Gets the string representation of Records.
        /// </summary>
        [DefaultTranslation("Records")]
        public string Records
        {
            get { return this.TranslateProperty(() => this.Records); }
        }

        /// <summary>
        /// Gets the string representation of PrintRecords.
        /// </summary>
        [DefaultTranslation("Print Records")]
        public string PrintRecords
        {
            // Print Records is a separate entry from Records, so the two can be translated with
            // different grammar.
            get { return this.TranslateProperty(() => this.PrintRecords); }
        }

        /// <summary>
        /// Gets the string representation of AddNewNoteToSelectedGlpRecord.
        /// </summary>
        [DefaultTranslation("Add new note to selected GLP record")]
        public string AddNewNoteToSelectedGlpRecord
        {
            get { return this.TranslateProperty(() => this.AddNewNoteToSelectedGlpRecord); }
        }

        /// <summary>
        /// Gets the string representation of RemoveNote.
        /// </summary>
        [DefaultTranslation("Remove Note")]
        public string RemoveNote
        {
            get { return this.TranslateProperty(() => this.RemoveNote); }
        }

        /// <summary>
        /// Gets the string representation of RemoveSelectedNoteFromGlpRecord.
        /// </summary>
        [DefaultTranslation("Remove selected note from GLP record")]
        public string RemoveSelectedNoteFromGlpRecord
        {
            // This tooltip-style sentence pairs with the Remove Note label. Both entries are kept,
            // so the short and long forms can be translated separately.
            get { return this.TranslateProperty(() => this.RemoveSelectedNoteFromGlpRecord); }
        }

        /// <summary>
        /// Gets the string representation of SelectGlpRecordsToView.
        /// </summary>
        [DefaultTranslation("Select GLP records to view")]
        public string SelectGlpRecordsToView
        {
            get { return this.TranslateProperty(() => this.SelectGlpRecordsToView); }
        }

        /// <summary>
        /// Gets the string representation of StartDateRange.
        /// </summary>
        [DefaultTranslation("Start date range")]
        public string StartDateRange
        {
            // Start date range and End date range are separate entries. This lets languages that
            // change word order per bound translate each one on its own.
            get { return this.TranslateProperty(() => this.StartDateRange); }
        }

        /// <summary>
        /// Gets the string representation of EndDateRange.
        /// </summary>
        [DefaultTranslation("End date range")]
        public string EndDateRange
        {
            get { return this.TranslateProperty(() => this.EndDateRange); }
        }

        /// <summary>
        /// Gets the string representation of SensorType.
        /// </summary>
        [DefaultTranslation("Sensor type")]
        public string SensorType
        {
            get { return this.TranslateProperty(() => this.SensorType); }
        }

        /// <summary>
        /// Gets the string representation of Parameters.
        /// </summary>
        [DefaultTranslation("Parameters")]
        public string Parameters
        {
            get { return this.TranslateProperty(() => this.Parameters); }
        }

        /// <summary>
        /// Gets the string representation of SensorSerialNumber.
        /// </summary>
        [DefaultTranslation("Sensor serial number")]
        public string SensorSerialNumber
        {
            // Sensor serial number pairs with the "Enter" prompt below it, which is a separate
            // entry used as input guidance.
            get { return this.TranslateProperty(() => this.SensorSerialNumber); }
        }

        /// <summary>
        /// Gets the string representation of EnterSensorSerialNumber.
        /// </summary>
        [DefaultTranslation("Enter sensor serial number")]
        public string EnterSensorSerialNumber
        {
            get { return this.TranslateProperty(() => this.EnterSensorSerialNumber); }
        }

        /// <summary>
        /// Gets the string representation of TechnicianName.
        /// </summary>
        [DefaultTranslation("User ID")]
        public string TechnicianName
        {
            // The default is "User ID", the same as Technician, even though a later prompt says
            // "Enter technician name". The label and the prompt therefore read differently in
            // English.
            get { return this.TranslateProperty(() => this.TechnicianName); }
        }

        /// <summary>
        /// Gets the string representation of EnterTechnicianName.
        /// </summary>
        [DefaultTranslation("Enter technician name")]
        public string EnterTechnicianName
        {
            get { return this.TranslateProperty(() => this.EnterTechnicianName); }
        }

        /// <summary>
        /// Gets the string representation of ParameterType.
        /// </summary>
        [DefaultTranslation("Parameter type")]
        public string ParameterType
        {
            get { return this.TranslateProperty(() => this.ParameterType); }
        }

        /// <summary>
        /// Gets the string representation of CalibrationDate.
        /// </summary>
        [DefaultTranslation("Calibration date")]
        public string CalibrationDate
        {
            get { return this.TranslateProperty(() => this.CalibrationDate); }
        }

        /// <summary>
        /// Gets the string representation of InstrumentSerialNumber.
        /// </summary>
        [DefaultTranslation("Instrument serial number")]
        public string InstrumentSerialNumber_extra
        {
            // The default text is plain "Instrument serial number". The suffix on the property
            // name does not show up in the UI.
            get { return this.TranslateProperty(() => this.InstrumentSerialNumber_extra); }
        }

        /// <summary>
        /// Gets the string representation of AcceptSelection.
        /// </summary>
        [DefaultTranslation("Accept selection")]
        public string AcceptSelection
        {
            get { return this.TranslateProperty(() => this.AcceptSelection); }
        }

        /// <summary>
        /// Gets the string representation of GLPRecord.
        /// </summary>
        [DefaultTranslation("GLP Record:")]
        public string GlpRecord
        {
            // The default ends in a colon, so callers that add their own colon would show two.
            // Translations should keep the trailing punctuation if the layout relies on it.
            get { return this.TranslateProperty(() => this.GlpRecord); }
        }

        /// <summary>
        /// Gets the string representation of GlpRecordViewer.
        /// </summary>
        [DefaultTranslation("GLP Record Viewer")]
        public string GlpRecordViewer
        {
            get { return this.TranslateProperty(() => this.GlpRecordViewer); }
        }

        /// <summary>
        /// Gets the string representation of GlpRecordsPanel.
        /// </summary>
        [DefaultTranslation("GLP Records Panel")]
        public string GlpRecordsPanel
        {
            get { return this.TranslateProperty(() => this.GlpRecordsPanel); }
        }

        /// <summary>
        /// Gets the string representation of SelectAGlpRecordOnTheLeftToViewItsResults.
        /// </summary>
        [DefaultTranslation("Select a GLP record on the left to view its results")]
        public string SelectAGlpRecordOnTheLeftToViewItsResults
        {
            get
            {
                // This is a long-named entry split over lines. Like the others, it resolves
                // through its own lambda.
                return this.TranslateProperty(() => this.SelectAGlpRecordOnTheLeftToViewItsResults);
            }
        }

        /// <summary>
        /// Gets the string representation of CommaSeparatedValueFiles.
        /// </summary>
        [DefaultTranslation("Comma Separated Value files")]
        public string CommaSeparatedValueFiles
        {
            // This is a file-type description, and the pattern part of any file-dialog filter is
            // not in this text. Only the description is translated.
            get { return this.TranslateProperty(() => this.CommaSeparatedValueFiles); }
        }

        /// <summary>
        /// Gets the string representation of AllFiles.
        /// </summary>
        [DefaultTranslation("All files")]
        public string AllFiles
        {
            // This is the "All files" description, presumably used next to a file-type filter.
            // Only the wording is translatable here.
            get { return this.TranslateProperty(() => this.AllFiles); }
        }

        /// <summary>
        /// Gets the string representation of GlpCsvFileExportComplete.
        /// </summary>
        [DefaultTranslation("GLP CSV File Export Complete")]
        public string GlpCsvFileExportComplete
        {
            // There is one completion title per export format: this one for CSV, and a separate
            // one for XML below. The success message body is shared between them.
            get { return this.TranslateProperty(() => this.GlpCsvFileExportComplete); }
        }

        /// <summary>
        /// Gets the string representation of ExportingOfSelectedGlpDataHasBeenCompletedSuccessfully.
        /// </summary>
        [DefaultTranslation("Exporting of selected GLP data has been completed successfully.")]
        public string ExportingOfSelectedGlpDataHasBeenCompletedSuccessfully
        {
            get
            {
                return
                    this.TranslateProperty(() => this.ExportingOfSelectedGlpDataHasBeenCompletedSuccessfully);
            }
        }

        /// <summary>
        /// Gets the string representation of GlpFileExport.
        /// </summary>
        [DefaultTranslation("GLP File Export")]
        public string GlpFileExport
        {
            // This is a generic export title, separate from the CSV and XML completion titles.
            get { return this.TranslateProperty(() => this.GlpFileExport); }
        }

        /// <summary>
        /// Gets the string representation of GlpXmlFiles.
        /// </summary>
        [DefaultTranslation("GLP XML files")]
        public string GlpXmlFiles
        {
            get { return this.TranslateProperty(() => this.GlpXmlFiles); }
        }

        /// <summary>
        /// Gets the string representation of GlpXmlFileExportComplete.
        /// </summary>
        [DefaultTranslation("GLP XML File Export Complete")]
        public string GlpXmlFileExportComplete
        {
            // The XML counterpart of the CSV completion title.
            get { return this.TranslateProperty(() => this.GlpXmlFileExportComplete); }
        }

        /// <summary>
        /// Gets the string representation of DeletedNoteSuccessfully.
        /// </summary>
        [DefaultTranslation("Deleted note successfully")]
        public string DeletedNoteSuccessfully
        {
            get { return this.TranslateProperty(() => this.DeletedNoteSuccessfully); }
        }

        /// <summary>
        /// Gets the string representation of TheNoteWasDeletedSuccessfullyPressOkToContinue.
        /// </summary>
        [DefaultTranslation("The note was deleted successfully. Press 'OK' to continue.")]
        public string TheNoteWasDeletedSuccessfullyPressOkToContinue
        {
            get
            {
                // The default text holds single quotes around OK. Translations may need to quote
                // the button name as it appears in the local UI.
                return this.TranslateProperty(() => this.TheNoteWasDeletedSuccessfullyPressOkToContinue);
            }
        }

        /// <summary>
        /// Gets the string representation of AnErrorOccurred.
        /// </summary>
        [DefaultTranslation("An error occurred")]
        public string AnErrorOccurred
        {
            get { return this.TranslateProperty(() => this.AnErrorOccurred); }
        }

        /// <summary>
        /// Gets the string representation of AnErrorOccurredWhenTryingToDeleteTheGlpNotePressOkToContinue.
        /// </summary>
        [DefaultTranslation("An error occurred when trying to delete the GLP note. Press 'OK' to continue.")]
        public string AnErrorOccurredWhenTryingToDeleteTheGlpNotePressOkToContinue
        {
            get
            {
                // This message mentions the OK button, just as the note-deleted message does.
                // Callers showing it should offer a button labelled to match.
                return
                    this.TranslateProperty(() => this.AnErrorOccurredWhenTryingToDeleteTheGlpNotePressOkToContinue);
            }
        }

        /// <summary>
        /// Gets the string representation of SelectAGelpRecordToViewResults.
        /// </summary>
        [DefaultTranslation("Select a GLP record to view results")]
        public string SelectAGelpRecordToViewResults
        {
            // The property name is spelled "Gelp" while the text reads "GLP". Bindings use the
            // name as spelled, so the spelling cannot change without updating the callers.
            get { return this.TranslateProperty(() => this.SelectAGelpRecordToViewResults); }
        }
        /// <summary>
        /// Gets the string representation of GlpCalibrationPoint
        /// </summary>
        [DefaultTranslation("GLP Calibration Point")]
        public string GlpCalibrationPoint
        {
            get { return this.TranslateProperty(() => this.GlpCalibrationPoint); }
        }
        /// <summary>
        /// Gets the string representation of Post Calibration Value
        /// </summary>
        [DefaultTranslation("Calibration Value")]
        public string PostCalibrationValue
        {
            // The property is named PostCalibrationValue, but the default text is just
            // "Calibration Value".
            get { return this.TranslateProperty(() => this.PostCalibrationValue); }
        }
        /// <summary>
        /// Gets the string representation of Calibration Point #1
        /// </summary>
        [DefaultTranslation("Calibration Point #1")]
        public string CalibrationPoint1
        {
            // The numbered calibration points are three fixed entries, not one formatted string. A
            // fourth point would need its own property and default.
            get { return this.TranslateProperty(() => this.CalibrationPoint1); }
        }
        /// <summary>
        /// Gets the string representation of Calibration Point #2
        /// </summary>
        [DefaultTranslation("Calibration Point #2")]
        public string CalibrationPoint2
        {
            get { return this.TranslateProperty(() => this.CalibrationPoint2); }
        }
        /// <summary>
        /// Gets the string representation of Calibration Point #3
        /// </summary>
        [DefaultTranslation("Calibration Point #3")]
        public string CalibrationPoint3
        {
            get { return this.TranslateProperty(() => this.CalibrationPoint3); }
        }
        /// <summary>
        /// Gets the string representation of User Field #1
        /// </summary>
        [DefaultTranslation("User Field #1")]
        public string UserField1
        {
            // The user fields are two fixed entries, numbered in the text the same way as the
            // calibration points.
            get { return this.TranslateProperty(() => this.UserField1); }
        }
        /// <summary>
        /// Gets the string representation of User Field #2
        /// </summary>
        [DefaultTranslation("User Field #2")]
        public string UserField2
        {
            get { return this.TranslateProperty(() => this.UserField2); }
        }
        /// <summary>
        /// Gets the string representation of Calibration Status
        /// </summary>
        [DefaultTranslation("Calibration Status")]
        public string CalibrationStatus
        {
            get { return this.TranslateProperty(() => this.CalibrationStatus); }
        }
        /// <summary>
        /// Gets the string representation of Calibrations
        /// </summary>
        [DefaultTranslation("Calibrations")]
        public string Calibrations
        {
            get { return this.TranslateProperty(() => this.Calibrations); }
        }
        /// <summary>
        /// Gets the string representation of Sensor
        /// </summary>
        [DefaultTranslation("Sensor")]
        public string Sensor
        {
            get { return this.TranslateProperty(() => this.Sensor); }
        }
        /// <summary>
        /// Gets the string representation of Handheld
        /// </summary>
        [DefaultTranslation("Handheld")]
        public string Handheld
        {
            get { return this.TranslateProperty(() => this.Handheld); }
        }
    }
}
