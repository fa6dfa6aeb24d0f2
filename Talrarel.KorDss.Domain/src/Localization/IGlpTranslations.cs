/*
 * Localized text for the GLP record screens: errors when downloading records, file-type labels,
 * CSV and XML export headings and success text, and messages for deleting a note. It also holds
 * labels for calibration points, post-calibration value, user fields, calibration status, slope,
 * slope percent and sensor value. Many entries come as a short heading and a longer message, such
 * as an export-complete heading followed by its success text.
 */
namespace Talrarel.KorDss.Domain.Localization
{
    public interface IGlpTranslations
    {
        string AnErrorOccuredWhenDownloadingGLPRecords { get; }
        string AnErrorOccuredWhenDownloadingSomeGLPRecordsOntoThisMachineSomeRecordsCouldNotBeDownloadedProperly { get; }
        string CommaSeparatedValueFiles { get; }
        string AllFiles { get; }
        string GlpCsvFileExportComplete { get; }
        string ExportingOfSelectedGlpDataHasBeenCompletedSuccessfully { get; }
        string GlpFileExport { get; }
        string GlpXmlFiles { get; }
        string GlpXmlFileExportComplete { get; }
        string DeletedNoteSuccessfully { get; }
        string TheNoteWasDeletedSuccessfullyPressOkToContinue { get; }
        string AnErrorOccurred { get; }
        string AnErrorOccurredWhenTryingToDeleteTheGlpNotePressOkToContinue { get; }
        string SelectAGelpRecordToViewResults { get; }
        string GlpCalibrationPoint { get; }
        string PostCalibrationValue { get; }
        string CalibrationPoint1 { get; }
        string CalibrationPoint2 { get; }
        string CalibrationPoint3 { get; }
        string UserField1 { get; }
        string UserField2 { get; }
        string CalibrationStatus { get; }
        string Slope { get; }
        string SlopePercent { get; }
        string SensorValue { get; }
    }
}
