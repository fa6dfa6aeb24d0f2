/*
 * Supplies the user-facing text for the data viewing, capture, import, download, deletion and
 * export screens as read-only string properties. Each property carries its English text in a
 * DefaultTranslation attribute. Its getter hands TranslateProperty from the base class a lambda
 * that refers to that same property, and returns whatever that call gives. The only state is the
 * ILocalizationService passed up to the base through the constructor; nothing is cached or stored
 * in this class. A new string takes a property with the same attribute and getter shape, and
 * exposing it through IViewDataTranslations needs a matching interface member.
 */
namespace Talrarel.KorDss.Domain.Localization
{
    using Talrarel.Localization;

    /// <summary>
    /// Derives from BaseTranslationService for the TranslateProperty helper and implements
    /// IViewDataTranslations, so removing or renaming a public property here can break that
    /// interface contract.
    /// </summary>
    public class ViewDataTranslations : BaseTranslationService, IViewDataTranslations
    {
        /// <summary>
        /// Only forwards the localization service to the base constructor; this class keeps no
        /// fields of its own, so there is nothing else to set up.
        /// </summary>
        public ViewDataTranslations(ILocalizationService localizationService)
            : base(localizationService)
        {
        }

        /// <summary>
        /// The lambda handed to TranslateProperty refers back to ClearAllGraphs itself, and the
        /// attribute above supplies the English text that goes with this property.
        /// </summary>
        [DefaultTranslation("Clear All Graphs")]
        public string ClearAllGraphs { get { return TranslateProperty(() => this.ClearAllGraphs); } }

        /// <summary>
        /// The words 'yes' and 'no' sit in single quotes inside this one string, so translating
        /// them here changes only this sentence and no other text.
        /// </summary>
        [DefaultTranslation("Select 'yes' to continue or 'no' to select a smaller number of data sets.")]
        public string SelectYesToContinueOrNoToSelectASmallerNumberOfDataSets { get { return TranslateProperty(() => this.SelectYesToContinueOrNoToSelectASmallerNumberOfDataSets); } }

        /// <summary>
        /// This question, ALargeNumberOfDataSetsHaveBeenSelected,
        /// OpeningALargeNumberOfDataSetsMayTakeAnInordinateAmountOfTime and
        /// SelectYesToContinueOrNoToSelectASmallerNumberOfDataSets are separate full sentences,
        /// each translated on its own rather than as one paragraph.
        /// </summary>
        [DefaultTranslation("Would you like to continue opening up these data sets?")]
        public string WouldYouLikeToContinueOpeningUpTheseDataSets { get { return TranslateProperty(() => this.WouldYouLikeToContinueOpeningUpTheseDataSets); } }

        [DefaultTranslation("A large number of data sets have been selected.")]
        public string ALargeNumberOfDataSetsHaveBeenSelected { get { return TranslateProperty(() => this.ALargeNumberOfDataSetsHaveBeenSelected); } }

        /// <summary>
        /// The property name says 'inordinate amount of time' while the default text says 'extended
        /// period of time'; the getter's lambda refers to the name, not the text, so rewording the
        /// text needs no rename.
        /// </summary>
        [DefaultTranslation("Opening a large number of data sets may take an extended period of time.")]
        public string OpeningALargeNumberOfDataSetsMayTakeAnInordinateAmountOfTime { get { return TranslateProperty(() => this.OpeningALargeNumberOfDataSetsMayTakeAnInordinateAmountOfTime); } }

        /// <summary>
        /// Lower-case fragment with no number or placeholder in it, so any count shown beside it
        /// has to be joined on outside this class.
        /// </summary>
        [DefaultTranslation("data set(s) selected")]
        public string DataSetsSelected { get { return TranslateProperty(() => this.DataSetsSelected); } }

        /// <summary>
        /// Ends with 'no more than' and holds no placeholder; the limit value is not part of this
        /// string and is not supplied here.
        /// </summary>
        [DefaultTranslation("Please limit the number of measurements selected to no more than")]
        public string PleaseLimitTheNumberOfMeasurementsSelectedToNoMoreThan { get { return TranslateProperty(() => this.PleaseLimitTheNumberOfMeasurementsSelectedToNoMoreThan); } }

        [DefaultTranslation("Click search to view logged measurement records")]
        public string ClickSearchToViewLoggedMeasurementRecords { get { return TranslateProperty(() => this.ClickSearchToViewLoggedMeasurementRecords); } }

        [DefaultTranslation("Measurement Data")]
        public string MeasurementData { get { return TranslateProperty(() => this.MeasurementData); } }

        [DefaultTranslation("An error occurred when trying to capture a single data point")]
        public string AnErrorOccuredWhenTryingToCaptureASingleDataPoint { get { return TranslateProperty(() => this.AnErrorOccuredWhenTryingToCaptureASingleDataPoint); } }

        [DefaultTranslation("Recently Downloaded Data")]
        public string RecentlyDownloadedData { get { return TranslateProperty(() => this.RecentlyDownloadedData); } }

        [DefaultTranslation("Site")]
        public string Site { get { return TranslateProperty(() => this.Site); } }

        [DefaultTranslation("Time")]
        public string Time { get { return TranslateProperty(() => this.Time); } }

        [DefaultTranslation("Date")]
        public string Date { get { return TranslateProperty(() => this.Date); } }

        /// <summary>
        /// Named ErrorCode though its default text reads 'Fault Code'; callers use the property
        /// name, so changing the wording here does not require renaming.
        /// </summary>
        [DefaultTranslation("Fault Code")]
        public string ErrorCode { get { return TranslateProperty(() => this.ErrorCode); } }

        /// <summary>
        /// The _extra suffix is part of the name as written; AveragingMode_extra is a different
        /// property from SetAveragingMode further down.
        /// </summary>
        [DefaultTranslation("Averaging Mode")]
        public string AveragingMode_extra { get { return TranslateProperty(() => this.AveragingMode_extra); } }

        [DefaultTranslation("Site Name")]
        public string SiteName_extra { get { return TranslateProperty(() => this.SiteName_extra); } }

        [DefaultTranslation("Please wait while your data is retrieved")]
        public string PleaseWaitWhileYourDataIsRetrieved { get { return TranslateProperty(() => this.PleaseWaitWhileYourDataIsRetrieved); } }

        /// <summary>
        /// Lower-case fragment with no count inside it, so the number of measurements is not part
        /// of this string.
        /// </summary>
        [DefaultTranslation("measurements could not be imported")]
        public string MeasurementsCouldNotBeImported { get { return TranslateProperty(() => this.MeasurementsCouldNotBeImported); } }

        /// <summary>
        /// Same fragment shape as the measurements string above; the two are separate properties,
        /// so each can be worded differently.
        /// </summary>
        [DefaultTranslation("sites could not be imported")]
        public string SitesCouldNotBeImported { get { return TranslateProperty(() => this.SitesCouldNotBeImported); } }

        [DefaultTranslation("Data import complete")]
        public string DataImportComplete { get { return TranslateProperty(() => this.DataImportComplete); } }

        /// <summary>
        /// The _ViewData suffix belongs to the name as written; the text itself is a lower-case
        /// fragment without a count.
        /// </summary>
        [DefaultTranslation("results deleted")]
        public string ResultsDeleted_ViewData { get { return TranslateProperty(() => this.ResultsDeleted_ViewData); } }

        /// <summary>
        /// The capitals are in the default string itself; this getter applies no casing of its own.
        /// </summary>
        [DefaultTranslation("VIEW DATA")]
        public string VIEWDATA { get { return TranslateProperty(() => this.VIEWDATA); } }

        [DefaultTranslation("Sonde Name")]
        public string SondeName { get { return TranslateProperty(() => this.SondeName); } }

        [DefaultTranslation("Data Not Imported")]
        public string DataNotImported { get { return TranslateProperty(() => this.DataNotImported); } }

        [DefaultTranslation("All data was imported successfully.")]
        public string AllDataWasImportedSuccessfully { get { return TranslateProperty(() => this.AllDataWasImportedSuccessfully); } }

        [DefaultTranslation("An error occurred when attempting to import your data.")]
        public string AnErrorOccurredWhenAttemptingToImportYourData { get { return TranslateProperty(() => this.AnErrorOccurredWhenAttemptingToImportYourData); } }

        [DefaultTranslation("Please try again.")]
        public string PleaseTryAgain { get { return TranslateProperty(() => this.PleaseTryAgain); } }

        /// <summary>
        /// The default text names the handheld model, while the property name leaves it out.
        /// </summary>
        [DefaultTranslation("An error occurred when trying to download measurement data from the ProDSS handheld.")]
        public string AnErrorOccurredWhenTryingToDownloadMeasurementDataFromTheHandheld { get { return TranslateProperty(() => this.AnErrorOccurredWhenTryingToDownloadMeasurementDataFromTheHandheld); } }

        /// <summary>
        /// Introduces a list of files but contains none of them; the file names are not part of
        /// this string.
        /// </summary>
        [DefaultTranslation("The following file(s) could not be downloaded and processed by KorDSS.")]
        public string TheFollowingFilesCouldNotBeDownloadedAndProcessed { get { return TranslateProperty(() => this.TheFollowingFilesCouldNotBeDownloadedAndProcessed); } }

        [DefaultTranslation("You may try to backup this data from the ProDSS handheld directly to a USB flash drive.")]
        public string YouMayTryToBackupThisDataFromTheProDSSHandheldDirectlyToAUSBFlashDrive { get { return TranslateProperty(() => this.YouMayTryToBackupThisDataFromTheProDSSHandheldDirectlyToAUSBFlashDrive); } }

        [DefaultTranslation("Would you like to delete these files permanently off the ProDSS handheld?")]
        public string WouldYouLikeToDeleteThoseFiles { get { return TranslateProperty(() => this.WouldYouLikeToDeleteThoseFiles); } }

        [DefaultTranslation("Error Occurred When Downloading Measurement Data")]
        public string ErrorOccurredWhenDownloadingMeasurementData { get { return TranslateProperty(() => this.ErrorOccurredWhenDownloadingMeasurementData); } }

        [DefaultTranslation("Default Session")]
        public string DefaultSession { get { return TranslateProperty(() => this.DefaultSession); } }

        [DefaultTranslation("Set Measured Data Sampling Interval")]
        public string SetMeasuredDataSamplingInterval { get { return TranslateProperty(() => this.SetMeasuredDataSamplingInterval); } }

        [DefaultTranslation("Please wait for measurement data points to be retrieved")]
        public string PleaseWaitForMeasurementDataPointsToBeRetrieved { get { return TranslateProperty(() => this.PleaseWaitForMeasurementDataPointsToBeRetrieved); } }

        /// <summary>
        /// Two similar cancellation strings with different default wording; each is a separate
        /// property, so changing one leaves the other untouched.
        /// </summary>
        [DefaultTranslation("Retrieving Data Cancelled")]
        public string RetrievingDataCancelled { get { return TranslateProperty(() => this.RetrievingDataCancelled); } }

        [DefaultTranslation("Retrieval of data canceled")]
        public string RetrievalOfDataCanceled { get { return TranslateProperty(() => this.RetrievalOfDataCanceled); } }

        /// <summary>
        /// The quoted 'OK' is plain text inside this string, and the _extra suffix is kept in the
        /// name.
        /// </summary>
        [DefaultTranslation("Press 'OK' to continue")]
        public string PressOKToContinue_extra { get { return TranslateProperty(() => this.PressOKToContinue_extra); } }

        [DefaultTranslation("Error Occured in Retrieving Data")]
        public string ErrorOccuredInRetrievingData { get { return TranslateProperty(() => this.ErrorOccuredInRetrievingData); } }

        [DefaultTranslation("An error occurred when retrieving captured data")]
        public string AnErrorOccuredWhenRetrievingCapturedData { get { return TranslateProperty(() => this.AnErrorOccuredWhenRetrievingCapturedData); } }

        [DefaultTranslation("Are you sure you would like to permanently delete all of the selected files off the handheld?")]
        public string AreYouSureYouWouldLikeToPermanentlyDeleteAllOfTheSelectedFilesOffTheHandheld { get { return TranslateProperty(() => this.AreYouSureYouWouldLikeToPermanentlyDeleteAllOfTheSelectedFilesOffTheHandheld); } }

        /// <summary>
        /// AreYouSure_extra and the delete-results question below both keep the _extra suffix; each
        /// is a standalone string.
        /// </summary>
        [DefaultTranslation("Are you sure?")]
        public string AreYouSure_extra { get { return TranslateProperty(() => this.AreYouSure_extra); } }

        [DefaultTranslation("Are you sure you would like to delete the selected results?")]
        public string AreYouSureYouWouldLikeToDeleteTheSelectedResults_extra { get { return TranslateProperty(() => this.AreYouSureYouWouldLikeToDeleteTheSelectedResults_extra); } }

        [DefaultTranslation("Current Site")]
        public string CurrentSite { get { return TranslateProperty(() => this.CurrentSite); } }

        [DefaultTranslation("Measured Data CSV File Export Complete")]
        public string MeasuredDataCSVFileExportComplete { get { return TranslateProperty(() => this.MeasuredDataCSVFileExportComplete); } }

        /// <summary>
        /// The identifier is mostly lower case after its first letter and stays exactly as written,
        /// since the getter's lambda refers to it.
        /// </summary>
        [DefaultTranslation("Exported selected measured data successfully.")]
        public string Exportedselectedmeasureddatasuccessfully { get { return TranslateProperty(() => this.Exportedselectedmeasureddatasuccessfully); } }

        [DefaultTranslation("Select Data to View")]
        public string SelectDataToView { get { return TranslateProperty(() => this.SelectDataToView); } }

        [DefaultTranslation("Start Date")]
        public string StartDate { get { return TranslateProperty(() => this.StartDate); } }

        [DefaultTranslation("Site Session")]
        public string SiteSession { get { return TranslateProperty(() => this.SiteSession); } }

        [DefaultTranslation("Saved Data")]
        public string SavedData { get { return TranslateProperty(() => this.SavedData); } }

        [DefaultTranslation("Enter site session")]
        public string EnterSiteSession { get { return TranslateProperty(() => this.EnterSiteSession); } }

        [DefaultTranslation("Data Collection Start Date")]
        public string DataCollectionStartDate { get { return TranslateProperty(() => this.DataCollectionStartDate); } }

        [DefaultTranslation("No results")]
        public string NoResults { get { return TranslateProperty(() => this.NoResults); } }

        [DefaultTranslation("Data Interval")]
        public string DataInterval { get { return TranslateProperty(() => this.DataInterval); } }

        /// <summary>
        /// Rapid, Accelerated and Default are three separate single-word labels; this class defines
        /// no shared list or order for them.
        /// </summary>
        [DefaultTranslation("Rapid")]
        public string Rapid { get { return TranslateProperty(() => this.Rapid); } }

        [DefaultTranslation("Accelerated")]
        public string Accelerated { get { return TranslateProperty(() => this.Accelerated); } }

        [DefaultTranslation("Default")]
        public string Default { get { return TranslateProperty(() => this.Default); } }

        [DefaultTranslation("Set Averaging Mode")]
        public string SetAveragingMode { get { return TranslateProperty(() => this.SetAveragingMode); } }

        /// <summary>
        /// StopSavingData and StartSavingData are separate strings, and nothing here switches
        /// between them.
        /// </summary>
        [DefaultTranslation("Stop Saving Data")]
        public string StopSavingData { get { return TranslateProperty(() => this.StopSavingData); } }

        [DefaultTranslation("Start Saving Data")]
        public string StartSavingData { get { return TranslateProperty(() => this.StartSavingData); } }

        [DefaultTranslation("Save Single Point")]
        public string SaveSinglePoint { get { return TranslateProperty(() => this.SaveSinglePoint); } }

        [DefaultTranslation("Capture Data")]
        public string CaptureData { get { return TranslateProperty(() => this.CaptureData); } }

        [DefaultTranslation("Search")]
        public string Search { get { return TranslateProperty(() => this.Search); } }

        [DefaultTranslation("Export to CSV")]
        public string ExportToCSV { get { return TranslateProperty(() => this.ExportToCSV); } }

        [DefaultTranslation("Data Type")]
        public string DataType { get { return TranslateProperty(() => this.DataType); } }

        /// <summary>
        /// Named Dashboard but its default text is 'Table', so the name and the displayed word
        /// differ.
        /// </summary>
        [DefaultTranslation("Table")]
        public string Dashboard { get { return TranslateProperty(() => this.Dashboard); } }

        [DefaultTranslation("Map")]
        public string Map { get { return TranslateProperty(() => this.Map); } }

        [DefaultTranslation("Please select a graph")]
        public string PleaseSelectAGraph { get { return TranslateProperty(() => this.PleaseSelectAGraph); } }

        [DefaultTranslation("Use Selected Site")]
        public string UseSelectedSite { get { return TranslateProperty(() => this.UseSelectedSite); } }

        [DefaultTranslation("Select site to assign")]
        public string SelectSiteToAssign { get { return TranslateProperty(() => this.SelectSiteToAssign); } }

        [DefaultTranslation("Please connect to a device")]
        public string PleaseConnectToADevice { get { return TranslateProperty(() => this.PleaseConnectToADevice); } }

        [DefaultTranslation("Single Point Captured")]
        public string SinglePointCaptured { get { return TranslateProperty(() => this.SinglePointCaptured); } }

        [DefaultTranslation("Capture In Progress")]
        public string CaptureInProgress { get { return TranslateProperty(() => this.CaptureInProgress); } }

        [DefaultTranslation("Live Data")]
        public string LiveData { get { return TranslateProperty(() => this.LiveData); } }

        /// <summary>
        /// The average, min and max labels are independent strings; this class computes no values
        /// for them.
        /// </summary>
        [DefaultTranslation("Average Value")]
        public string AverageValue { get { return TranslateProperty(() => this.AverageValue); } }

        [DefaultTranslation("Min Value")]
        public string MinValue { get { return TranslateProperty(() => this.MinValue); } }

        [DefaultTranslation("Max Value")]
        public string MaxValue { get { return TranslateProperty(() => this.MaxValue); } }

        [DefaultTranslation("Port")]
        public string Port { get { return TranslateProperty(() => this.Port); } }

        [DefaultTranslation("Graph")]
        public string Graph { get { return TranslateProperty(() => this.Graph); } }

        [DefaultTranslation("Print Data")]
        public string PrintData { get { return TranslateProperty(() => this.PrintData); } }

        /// <summary>
        /// Named FolderTag while the text reads 'Data ID', and EnterFolderTag below follows the
        /// same pairing with 'Enter Data ID'.
        /// </summary>
        [DefaultTranslation("Data ID")]
        public string FolderTag { get { return TranslateProperty(() => this.FolderTag); } }

        [DefaultTranslation("Data Set Size")]
        public string DataSetSize { get { return TranslateProperty(() => this.DataSetSize); } }

        /// <summary>
        /// Prompt counterpart to FolderTag, using the same 'Data ID' wording in its text.
        /// </summary>
        [DefaultTranslation("Enter Data ID")]
        public string EnterFolderTag { get { return TranslateProperty(() => this.EnterFolderTag); } }
    }
}
