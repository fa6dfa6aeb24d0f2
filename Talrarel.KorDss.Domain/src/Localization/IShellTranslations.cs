/*
 * Defines the texts read for the shell's messages, prompts, titles and labels. Every member is a
 * get-only string property, so an implementation decides where each text comes from and consumers
 * can only read it. Members are grouped by topic: unit options, log flushing, firmware and
 * software updates, instrument connection, licensing, system diagnostics and file import. Adding a
 * member here requires every implementation to supply it.
 */
namespace Talrarel.KorDss.Domain.Localization
{
    public interface IShellTranslations
    {
        string EnablePressureAbsoluteUnits { get; }
        string EnableAltitudeUnits { get; }
        string Altitude_extra { get; }
        /// <summary>
        /// A title and a confirmation text for flushing the log buffer, followed by the label for
        /// the flush action itself.
        /// </summary>
        string LogBufferFlushed { get; }
        string TheLogBufferHasBeenFlushedSuccesfully { get; }
        string FlushBufferLog { get; }
        /// <summary>
        /// These three texts together explain a transfer that failed because instrument memory is
        /// full: the condition, the consequence and what the user should do.
        /// </summary>
        string TheInstrumentsDataMemoryIsFull { get; }
        string UpdatedLanguageFilesCouldNotBeTransferred { get; }
        string PleaseClearUpSomeSpaceWithinTheInstrumentsDataMemoryAndTryAgain { get; }
        /// <summary>
        /// Firmware update texts run through a prompt, a warning that logging stops, then separate
        /// failure and completion messages, so each outcome can be worded on its own.
        /// </summary>
        string PleaseWaitForTheFirmwareOnYourDevicesToBeUpdated { get; }
        string WouldYouLikeToUpdateYourDevicesFirmware { get; }
        string ItAppearsLikeOneOrMoreOfYourDevicesHaveOutOfDateFirmware { get; }
        string WouldYouLikeToUpdateTheFirmwareNow { get; }
        string PleaseNoteAllLoggingWillBeStoppedAndYouWillNotBeAbleToUseAnyDevicesUntilTheFirmwareUpdateProcessIsComplete { get; }
        string FirmwareUpdateFailed { get; }
        string AnErrorOccurredWhenUpdatingOneOrMoreDevices { get; }
        string PleasePowerDownYourHandheldAndTryAgain { get; }
        string FirmwareUpdateIsComplete { get; }
        string UpdatingOfAllDevicesIsNowComplete { get; }
        string About { get; }
        string Interval { get; }
        string SettingsSaved { get; }
        string UserManualNotFound_extra { get; }
        string TheUserManualCannotBeLocated2 { get; }
        string AnErrorOccurredWhenTryingToImportTheSelectedFilePleaseTryAgain { get; }
        string ErrorImportingFile { get; }
        /// <summary>
        /// Firmware package and software update texts pair up by outcome (available, downloading,
        /// up to date, check failed), and the firmware and software pairs are separate members.
        /// </summary>
        string TheLatestFirmwarePackageIsAvailableOnYourPc { get; }
        string ADeviceFirmwarePackageIsAvailableOnYourPCTheFirmwareUpdatePackageWillBeAppliedTheNextTimeKORDSSIsStarted { get; }
        string AFirmwareUpdatePackageIsAvailableAndIsCurrentlyBeingDownloaded { get; }
        string AnErrorOccurredWhenTryingToCheckForAnUpdateOrDownloadAnUpdatedFirmwarePackagePleaseEnsureThatThisComputerIsConnectedOnlineThenTryAgain { get; }
        string AnUpdateIsAvailableForKORDSSTheUpdateWillBeAppliedTheNextTimeKORDSSIsStarted { get; }
        string ASoftwareUpdateIsAvailableAndIsCurrentlyBeingDownloaded { get; }
        string KORDSSIsUpToDate { get; }
        string AnErrorOccurredWhenTryingToCheckForAnUpdateOrDownloadASoftwareUpdatePleaseEnsureThatThisComputerIsConnectedOnlineThenTryAgain { get; }
        /// <summary>
        /// Labels for the three file kinds named here.
        /// </summary>
        string ProDSSMeasuredDataFiles { get; }
        string ProDSSGLPFiles { get; }
        string ProDSSConfigurationFiles { get; }
        string Version { get; }
        /// <summary>
        /// Progress texts come first, followed by title-and-body pairs for download and connection
        /// errors.
        /// </summary>
        string UpdatingNetworkMap { get; }
        string CheckingFirmwareStateOfAllInstruments { get; }
        string DownloadingFilesFromInstrument { get; }
        string ErrorWhenDownloadingDataFromTheInstrument { get; }
        string AnErrorOccurredWhenAttemptingToDownloadDataFromTheInstrument { get; }
        string ErrorWhenConnectingToInstrument { get; }
        string AnErrorOccurredWhenAttemptingToConnectToTheInstrument { get; }
        string HANDHELDDISCONNECTED { get; }
        string YouHaveBeenUnexpectedlyDisconnectedFromYourCurrentHandheld { get; }
        string SensorAdded { get; }
        string SensorRemoved { get; }
        string PleaseWait { get; }
        string NotConnected { get; }
        /// <summary>
        /// License texts cover success, the current mode and an invalid key.
        /// </summary>
        string LicenseActivationSuccessful { get; }
        string TheLicenseModeIsSetTo { get; }
        string InvalidLicenseKeyEntered { get; }
        string AnInvalidLicenseKeyWasEntered { get; }
        string PleaseTryAgain_extra { get; }
        /// <summary>
        /// These two members end in the suffix and are distinct from the same-named members of the
        /// view-data text set. Each must be supplied separately.
        /// </summary>
        string TheFollowingFilesCouldNotBeDownloadedAndProcessed_extra { get; }
        string WouldYouLikeToDeleteThoseFiles_extra { get; }
        string AnErrorOccurredWhenDownloadingBitmapData { get; }
        string AnErrorOccurredWhenDownloadingCSVData { get; }
        string AnErrorOccurredWhenDownloadingBitmapDataFromTheHandheld { get; }
        /// <summary>
        /// This member is separate from the "all devices" completion text above, so partial and
        /// full completion can be worded differently.
        /// </summary>
        string UpdatingOfDevicesIsNowComplete { get; }
        string TheFollowingDevicesCouldNotBeUpdated { get; }
        string Error_Duplicate { get; }
        string DeviceNeedsFirmware { get; }
        string ItAppearsLikeOneOrMoreOfYourDevicesWillNotFunctionWithoutUpdatingItsFirmware { get; }
        string IfYouDoNotWantToUpdateTheDevicesFirmwareTheSystemWillDisconnect { get; }
        string FileExtensionMustBeGxmlOrCxml { get; }
        /// <summary>
        /// Labels for voltages, Bluetooth and sensor address, and texts for instrument and
        /// barometer faults. The system-error texts form a title, a lead-in and a support note.
        /// </summary>
        string ExternalVoltage { get; }
        string InternalBatteryVoltage { get; }
        string RTCBatteryVoltage { get; }
        string Bluetooth { get; }
        string SensorAddress { get; }
        string GeneralInstrumentFault { get; }
        string SystemErrors { get; }
        string TheFollowingSystemErrorsHaveOccured { get; }
        string IfTheErrorsContinuePleaseContactTechnicalSupport { get; }
        string InternalBarometerFault { get; }
        /// <summary>
        /// Import texts cover progress, partial failure, full success and settings that could not
        /// be saved.
        /// </summary>
        string ImportingFile { get; }
        string PleaseWaitForTheImportingProcessToComplete { get; }
        string TheFollowingFilesCouldNotBeImported { get; }
        string WithServiceSettings { get; }
        string CouldntSaveSettings { get; }
        string AllFilesWereImportedSuccessfully { get; }
    }
}
