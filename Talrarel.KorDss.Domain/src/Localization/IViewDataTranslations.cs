/*
 * Defines the texts read by the data-viewing screens as get-only string properties. They cover
 * large-selection warnings, retrieval progress and cancellation, import and export results,
 * deletion confirmations and download errors. An implementation decides where each text comes
 * from.
 */
namespace Talrarel.KorDss.Domain.Localization
{
    public interface IViewDataTranslations
    {
        /// <summary>
        /// Together with the warning about opening many data sets, the continue question and the
        /// Yes/No instruction, these texts make up one prompt about a large selection.
        /// </summary>
        string ALargeNumberOfDataSetsHaveBeenSelected { get; }
        string AllDataWasImportedSuccessfully { get; }
        string AreYouSure_extra { get; }
        string AreYouSureYouWouldLikeToDeleteTheSelectedResults_extra { get; }
        string AreYouSureYouWouldLikeToPermanentlyDeleteAllOfTheSelectedFilesOffTheHandheld { get; }
        string CurrentSite { get; }
        string DataImportComplete { get; }
        string DataNotImported { get; }
        string DataSetSize { get; }
        string DataSetsSelected { get; }
        string Date { get; }
        string Default { get; }
        string DefaultSession { get; }
        string ErrorCode { get; }
        string ErrorOccuredInRetrievingData { get; }
        string ErrorOccurredWhenDownloadingMeasurementData { get; }
        string Exportedselectedmeasureddatasuccessfully { get; }
        string FolderTag { get; }
        string MeasuredDataCSVFileExportComplete { get; }
        string MeasurementsCouldNotBeImported { get; }
        string OpeningALargeNumberOfDataSetsMayTakeAnInordinateAmountOfTime { get; }
        /// <summary>
        /// This member and the file-download and delete-files members are separate from the
        /// suffixed members of the same names in the shell text set, so an implementation must
        /// provide each one.
        /// </summary>
        string PleaseTryAgain { get; }
        string PleaseWaitForMeasurementDataPointsToBeRetrieved { get; }
        string PleaseWaitWhileYourDataIsRetrieved { get; }
        string PressOKToContinue_extra { get; }
        string ResultsDeleted_ViewData { get; }
        /// <summary>
        /// Two distinct cancellation texts; each is its own member and must be supplied separately.
        /// </summary>
        string RetrievalOfDataCanceled { get; }
        string RetrievingDataCancelled { get; }
        string SelectYesToContinueOrNoToSelectASmallerNumberOfDataSets { get; }
        string SetMeasuredDataSamplingInterval { get; }
        string SitesCouldNotBeImported { get; }
        string SiteName_extra { get; }
        string Time { get; }
        string TheFollowingFilesCouldNotBeDownloadedAndProcessed { get; }
        string WouldYouLikeToContinueOpeningUpTheseDataSets { get; }
        string WouldYouLikeToDeleteThoseFiles { get; }
        string YouMayTryToBackupThisDataFromTheProDSSHandheldDirectlyToAUSBFlashDrive { get; }
        string AnErrorOccurredWhenAttemptingToImportYourData { get; }
        string AnErrorOccurredWhenTryingToDownloadMeasurementDataFromTheHandheld { get; }
        string AnErrorOccuredWhenRetrievingCapturedData { get; }
        string AnErrorOccuredWhenTryingToCaptureASingleDataPoint { get; }
        string ClickSearchToViewLoggedMeasurementRecords { get; }
    }
}
