/*
 * Supplies the user-facing text of the application shell as read-only string properties, each
 * resolved on every read through the inherited TranslateProperty. A getter passes a lambda that
 * names the property itself, and the DefaultTranslation attribute on that property carries the
 * English text. The class declares no fields. The ILocalizationService given to the constructor
 * goes straight to the base class, so a service must be supplied before any property is read.
 * Nothing is cached here, so every read asks the base again, and a few getters upper-case what
 * comes back.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

using Talrarel.Localization;

namespace Talrarel.KorDss.Domain.Localization
{
    /// <summary>
    /// Shell translations.
    /// </summary>
    public class ShellTranslations : BaseTranslationService, IShellTranslations
    {
        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="localizationService">Localization service.</param>
        public ShellTranslations(ILocalizationService localizationService)
            : base(localizationService)
        {
        }
        #endregion // Constructor

        #region Properties
        /// <summary>
        /// Every property follows one pattern. The attribute carries the English default, and the
        /// getter passes a lambda naming the property itself to TranslateProperty. Renaming a
        /// property changes the member the lambda names, so keep the name and the lambda in step.
        /// </summary>
        [DefaultTranslation("Override Regional Settings")]
        public string OverrideRegionalSettings { get { return this.TranslateProperty(() => this.OverrideRegionalSettings); } }
        /// <summary>
        /// Offered alongside UseLocalOsRegionalSettings below. The name speaks of the selected
        /// language, while the default text names the application's own settings, and only the
        /// default text is shown untranslated.
        /// </summary>
        [DefaultTranslation("Use KorDSS regional settings")]
        public string UseSelectedLanguageRegionalSetting { get { return this.TranslateProperty(() => this.UseSelectedLanguageRegionalSetting); } }
        /// <summary>
        /// The second of the two regional-setting choices. It is its own entry, so translators can
        /// word the two options independently.
        /// </summary>
        [DefaultTranslation("Use local OS regional settings")]
        public string UseLocalOsRegionalSettings { get { return this.TranslateProperty(() => this.UseLocalOsRegionalSettings); } }
        /// <summary>
        /// One of three pressure toggles, with EnablePressureAtmosphericUnits and
        /// EnablePressureGaugedUnits further down. The names end in Units but the defaults do not.
        /// </summary>
        [DefaultTranslation("Enable Absolute Pressure")]
        public string EnablePressureAbsoluteUnits { get { return this.TranslateProperty(() => this.EnablePressureAbsoluteUnits); } }
        /// <summary>
        /// Toggle label for altitude. The plain heading with the same word is Altitude_extra just
        /// below, which is a different entry.
        /// </summary>
        [DefaultTranslation("Enable Altitude")]
        public string EnableAltitudeUnits { get { return this.TranslateProperty(() => this.EnableAltitudeUnits); } }
        /// <summary>
        /// The suffix is part of the member name, and bindings must use it exactly as written.
        /// </summary>
        [DefaultTranslation("Altitude")]
        public string Altitude_extra { get { return this.TranslateProperty(() => this.Altitude_extra); } }
        /// <summary>
        /// Success message for an import with no failures. The heading for the failure list is
        /// TheFollowingFilesCouldNotBeImported.
        /// </summary>
        [DefaultTranslation("All files were imported successfully")]
        public string AllFilesWereImportedSuccessfully { get { return this.TranslateProperty(() => this.AllFilesWereImportedSuccessfully); } }
        /// <summary>
        /// Short title. The longer sentence for the same event is the next entry, so the two are
        /// translated separately.
        /// </summary>
        [DefaultTranslation("Log Buffer Flushed")]
        public string LogBufferFlushed { get { return this.TranslateProperty(() => this.LogBufferFlushed); } }
        /// <summary>
        /// A full sentence with a closing full stop, unlike the title above.
        /// </summary>
        [DefaultTranslation("The log buffer has been flushed succesfully.")]
        public string TheLogBufferHasBeenFlushedSuccesfully { get { return this.TranslateProperty(() => this.TheLogBufferHasBeenFlushedSuccesfully); } }
        /// <summary>
        /// The name puts Buffer before Log while the default reads Flush Log Buffer. Bindings must
        /// use the name as written, and the text comes from the attribute.
        /// </summary>
        [DefaultTranslation("Flush Log Buffer")]
        public string FlushBufferLog { get { return this.TranslateProperty(() => this.FlushBufferLog); } }
        /// <summary>
        /// First of three messages about a full data memory. The next two cover the failed transfer
        /// and the request to free space.
        /// </summary>
        [DefaultTranslation("The instrument's data memory is full.")]
        public string TheInstrumentsDataMemoryIsFull { get { return this.TranslateProperty(() => this.TheInstrumentsDataMemoryIsFull); } }
        /// <summary>
        /// A complete sentence with its own full stop, like its neighbours, so each of them can
        /// stand alone.
        /// </summary>
        [DefaultTranslation("Updated language files could not be transferred.")]
        public string UpdatedLanguageFilesCouldNotBeTransferred { get { return this.TranslateProperty(() => this.UpdatedLanguageFilesCouldNotBeTransferred); } }
        /// <summary>
        /// The longest of the memory entries. Its name spells out every word of the default.
        /// </summary>
        [DefaultTranslation("Please clear up some space within the instrument's data memory and try again.")]
        public string PleaseClearUpSomeSpaceWithinTheInstrumentsDataMemoryAndTryAgain { get { return this.TranslateProperty(() => this.PleaseClearUpSomeSpaceWithinTheInstrumentsDataMemoryAndTryAgain); } }
        /// <summary>
        /// Starts in lower case with no full stop, so it is a fragment rather than a sentence. This
        /// class joins nothing, so any combining with other text happens outside it.
        /// </summary>
        [DefaultTranslation("with service settings")]
        public string WithServiceSettings { get { return this.TranslateProperty(() => this.WithServiceSettings); } }
        /// <summary>
        /// Failure counterpart of SettingsSaved further down. The apostrophe is dropped from the
        /// name because C# identifiers cannot contain one.
        /// </summary>
        [DefaultTranslation("Couldn't save settings.")]
        public string CouldntSaveSettings { get { return this.TranslateProperty(() => this.CouldntSaveSettings); } }
        /// <summary>
        /// The name ends in Fault but the default is only the component name. What is shown
        /// untranslated comes from the attribute.
        /// </summary>
        [DefaultTranslation("Internal barometer")]
        public string InternalBarometerFault { get { return this.TranslateProperty(() => this.InternalBarometerFault); } }
        /// <summary>
        /// The default keeps (s) so one text covers one or many errors. No count is passed to
        /// TranslateProperty, so the class cannot pick a singular or plural form.
        /// </summary>
        [DefaultTranslation("System Error(s)")]
        public string SystemErrors { get { return this.TranslateProperty(() => this.SystemErrors); } }
        /// <summary>
        /// Heading text with no trailing colon or full stop. The error list itself is not part of
        /// this entry.
        /// </summary>
        [DefaultTranslation("The following system error(s) have occured")]
        public string TheFollowingSystemErrorsHaveOccured { get { return this.TranslateProperty(() => this.TheFollowingSystemErrorsHaveOccured); } }
        /// <summary>
        /// Closing advice for the system error group. Like the two entries above, it uses (s)
        /// rather than a counted form.
        /// </summary>
        [DefaultTranslation("If the error(s) continue, please contact technical support")]
        public string IfTheErrorsContinuePleaseContactTechnicalSupport { get { return this.TranslateProperty(() => this.IfTheErrorsContinuePleaseContactTechnicalSupport); } }
        /// <summary>
        /// One of three voltage labels. Each is a separate entry, and none holds a unit or a value
        /// in its text.
        /// </summary>
        [DefaultTranslation("External voltage")]
        public string ExternalVoltage { get { return this.TranslateProperty(() => this.ExternalVoltage); } }
        /// <summary>
        /// Internal battery counterpart of ExternalVoltage above.
        /// </summary>
        [DefaultTranslation("Internal battery voltage")]
        public string InternalBatteryVoltage { get { return this.TranslateProperty(() => this.InternalBatteryVoltage); } }
        /// <summary>
        /// The name keeps RTC in capitals, as the default does. The abbreviation passes through as
        /// written.
        /// </summary>
        [DefaultTranslation("RTC battery voltage")]
        public string RTCBatteryVoltage { get { return this.TranslateProperty(() => this.RTCBatteryVoltage); } }
        /// <summary>
        /// The name and the default are the same word, but it can still get a translation entry
        /// like any other property.
        /// </summary>
        [DefaultTranslation("Bluetooth")]
        public string Bluetooth { get { return this.TranslateProperty(() => this.Bluetooth); } }
        /// <summary>
        /// Label text only. No address value is part of this entry.
        /// </summary>
        [DefaultTranslation("Sensor address")]
        public string SensorAddress { get { return this.TranslateProperty(() => this.SensorAddress); } }
        /// <summary>
        /// A generic fault entry, distinct from the component-specific texts above.
        /// </summary>
        [DefaultTranslation("General instrument fault")]
        public string GeneralInstrumentFault { get { return this.TranslateProperty(() => this.GeneralInstrumentFault); } }
        /// <summary>
        /// Differs from NotConnected further down only in case. Both exist as separate entries, so
        /// each can be translated on its own.
        /// </summary>
        [DefaultTranslation("NOT CONNECTED")]
        public string NOTCONNECTED { get { return this.TranslateProperty(() => this.NOTCONNECTED); } }
        [DefaultTranslation("")]
        public string SiteInformation { get { return this.TranslateProperty(() => this.SiteInformation); } }
        /// <summary>
        /// Title-case heading. The phrase also appears in lower case inside the default of
        /// AllowFieldMeasurementDataFilesToBeDeleted, but the two are translated independently.
        /// </summary>
        [DefaultTranslation("Logged Measurement Data")]
        public string LoggedMeasurementData { get { return this.TranslateProperty(() => this.LoggedMeasurementData); } }
        /// <summary>
        /// Prompt text only. The date it asks for is not handled in this class.
        /// </summary>
        [DefaultTranslation("Select a date")]
        public string SelectADate { get { return this.TranslateProperty(() => this.SelectADate); } }
        /// <summary>
        /// The suffix belongs to the member name and does not appear in the default text.
        /// </summary>
        [DefaultTranslation("Updating QC Score")]
        public string UpdatingQcScore_extra { get { return this.TranslateProperty(() => this.UpdatingQcScore_extra); } }
        /// <summary>
        /// Plural heading. The record entries SiteRecords and SiteGroupRecords further down are
        /// separate.
        /// </summary>
        [DefaultTranslation("Sites")]
        public string Sites { get { return this.TranslateProperty(() => this.Sites); } }
        /// <summary>
        /// The colon is inside the default, so a translation carries its own punctuation. Nothing
        /// here appends one.
        /// </summary>
        [DefaultTranslation("Interval:")]
        public string Interval { get { return this.TranslateProperty(() => this.Interval); } }
        /// <summary>
        /// The name carries the suffix, and the default ends with a colon. The list that follows
        /// the colon is not part of this entry.
        /// </summary>
        [DefaultTranslation("The following files could not be downloaded and processed:")]
        public string TheFollowingFilesCouldNotBeDownloadedAndProcessed_extra { get { return this.TranslateProperty(() => this.TheFollowingFilesCouldNotBeDownloadedAndProcessed_extra); } }
        /// <summary>
        /// Import failure heading, also ending with a colon. It pairs with
        /// AllFilesWereImportedSuccessfully above.
        /// </summary>
        [DefaultTranslation("The following files could not be imported:")]
        public string TheFollowingFilesCouldNotBeImported { get { return this.TranslateProperty(() => this.TheFollowingFilesCouldNotBeImported); } }
        /// <summary>
        /// Progress title. The wait message for the same step is the next entry.
        /// </summary>
        [DefaultTranslation("Importing File")]
        public string ImportingFile { get { return this.TranslateProperty(() => this.ImportingFile); } }
        /// <summary>
        /// The property name says more than the default text does. Callers use the name, so the
        /// English default can change without touching any binding.
        /// </summary>
        [DefaultTranslation("Please wait...")]
        public string PleaseWaitForTheImportingProcessToComplete { get { return this.TranslateProperty(() => this.PleaseWaitForTheImportingProcessToComplete); } }
        /// <summary>
        /// A yes-or-no question. The name says Those while the default says these, and bindings go
        /// by the name while display goes by the attribute.
        /// </summary>
        [DefaultTranslation("Would you like to delete these files permanently off the ProDSS handheld?")]
        public string WouldYouLikeToDeleteThoseFiles_extra { get { return this.TranslateProperty(() => this.WouldYouLikeToDeleteThoseFiles_extra); } }
        /// <summary>
        /// The shorter of two bitmap download errors. A variant that names the handheld and ends
        /// with a full stop appears further down.
        /// </summary>
        [DefaultTranslation("An error occurred when downloading bitmap data")]
        public string AnErrorOccurredWhenDownloadingBitmapData { get { return this.TranslateProperty(() => this.AnErrorOccurredWhenDownloadingBitmapData); } }
        /// <summary>
        /// CSV stays in capitals in both the name and the default.
        /// </summary>
        [DefaultTranslation("An error occurred when downloading CSV data.")]
        public string AnErrorOccurredWhenDownloadingCSVData { get { return this.TranslateProperty(() => this.AnErrorOccurredWhenDownloadingCSVData); } }
        /// <summary>
        /// Two sentences held in one entry, translated and returned as a single text.
        /// </summary>
        [DefaultTranslation("Please wait for the firmware on your device(s) to be updated. Do not disconnect devices during the firmware update process.")]
        public string PleaseWaitForTheFirmwareOnYourDevicesToBeUpdated { get { return this.TranslateProperty(() => this.PleaseWaitForTheFirmwareOnYourDevicesToBeUpdated); } }
        /// <summary>
        /// One of several firmware prompts. Each question is its own entry, so each can be worded
        /// differently per language.
        /// </summary>
        [DefaultTranslation("Would you like to update your device's firmware?")]
        public string WouldYouLikeToUpdateYourDevicesFirmware { get { return this.TranslateProperty(() => this.WouldYouLikeToUpdateYourDevicesFirmware); } }
        /// <summary>
        /// The name starts with "ItAppearsLike" but the default text does not. Only the attribute
        /// decides the English text shown.
        /// </summary>
        [DefaultTranslation("One or more of your devices have out of date firmware.")]
        public string ItAppearsLikeOneOrMoreOfYourDevicesHaveOutOfDateFirmware { get { return this.TranslateProperty(() => this.ItAppearsLikeOneOrMoreOfYourDevicesHaveOutOfDateFirmware); } }
        /// <summary>
        /// Follow-up question to the out-of-date notice above.
        /// </summary>
        [DefaultTranslation("Would you like to update the firmware now?")]
        public string WouldYouLikeToUpdateTheFirmwareNow { get { return this.TranslateProperty(() => this.WouldYouLikeToUpdateTheFirmwareNow); } }
        /// <summary>
        /// Longer form of AnErrorOccurredWhenDownloadingBitmapData, naming the source and ending
        /// with a full stop.
        /// </summary>
        [DefaultTranslation("An error occurred when downloading bitmap data from the handheld.")]
        public string AnErrorOccurredWhenDownloadingBitmapDataFromTheHandheld { get { return this.TranslateProperty(() => this.AnErrorOccurredWhenDownloadingBitmapDataFromTheHandheld); } }
        /// <summary>
        /// Name and default wording differ. UpdatingOfAllDevicesIsNowComplete is a separate entry
        /// with its own text.
        /// </summary>
        [DefaultTranslation("Device update complete.")]
        public string UpdatingOfDevicesIsNowComplete { get { return this.TranslateProperty(() => this.UpdatingOfDevicesIsNowComplete); } }
        /// <summary>
        /// Heading with no colon. Any list of devices is not included in this text.
        /// </summary>
        [DefaultTranslation("The following devices could not be updated")]
        public string TheFollowingDevicesCouldNotBeUpdated { get { return this.TranslateProperty(() => this.TheFollowingDevicesCouldNotBeUpdated); } }
        /// <summary>
        /// The name repeats the whole default word for word, so shortening the wording means
        /// changing the member every binding must name.
        /// </summary>
        [DefaultTranslation("Please note: All logging will be stopped and you will not be able to use any devices until the firmware update process is complete.")]
        public string PleaseNoteAllLoggingWillBeStoppedAndYouWillNotBeAbleToUseAnyDevicesUntilTheFirmwareUpdateProcessIsComplete { get { return this.TranslateProperty(() => this.PleaseNoteAllLoggingWillBeStoppedAndYouWillNotBeAbleToUseAnyDevicesUntilTheFirmwareUpdateProcessIsComplete); } }
        /// <summary>
        /// Title-case title for a failed update. The message body is
        /// AnErrorOccurredWhenUpdatingOneOrMoreDevices just below.
        /// </summary>
        [DefaultTranslation("Firmware Update Failed")]
        public string FirmwareUpdateFailed { get { return this.TranslateProperty(() => this.FirmwareUpdateFailed); } }
        /// <summary>
        /// Body text paired with the title above. It does not name which devices failed.
        /// </summary>
        [DefaultTranslation("An error occurred when updating one or more devices.")]
        public string AnErrorOccurredWhenUpdatingOneOrMoreDevices { get { return this.TranslateProperty(() => this.AnErrorOccurredWhenUpdatingOneOrMoreDevices); } }
        /// <summary>
        /// Recovery instruction kept apart from the failure message, so each is translated on its
        /// own.
        /// </summary>
        [DefaultTranslation("Please power down your handheld and try again.")]
        public string PleasePowerDownYourHandheldAndTryAgain { get { return this.TranslateProperty(() => this.PleasePowerDownYourHandheldAndTryAgain); } }
        /// <summary>
        /// Success title. UpdatingOfAllDevicesIsNowComplete below is the body text.
        /// </summary>
        [DefaultTranslation("Firmware Update is Complete")]
        public string FirmwareUpdateIsComplete { get { return this.TranslateProperty(() => this.FirmwareUpdateIsComplete); } }
        /// <summary>
        /// The name adds Now, which the default leaves out. The attribute decides what is shown.
        /// </summary>
        [DefaultTranslation("Updating of all devices is complete.")]
        public string UpdatingOfAllDevicesIsNowComplete { get { return this.TranslateProperty(() => this.UpdatingOfAllDevicesIsNowComplete); } }
        /// <summary>
        /// The name is shorter than the default, and the display text comes only from the
        /// attribute.
        /// </summary>
        [DefaultTranslation("KorDSS Settings")]
        public string KorSettings { get { return this.TranslateProperty(() => this.KorSettings); } }
        /// <summary>
        /// Named Automatic while the default says Automation. No code links the two words.
        /// </summary>
        [DefaultTranslation("Automation Settings")]
        public string AutomaticSettings { get { return this.TranslateProperty(() => this.AutomaticSettings); } }
        /// <summary>
        /// A third section title alongside the two above.
        /// </summary>
        [DefaultTranslation("General Settings")]
        public string GeneralSettings { get { return this.TranslateProperty(() => this.GeneralSettings); } }
        /// <summary>
        /// Start of the single-word sensor names, one per entry, from Barometer through Turbidity.
        /// </summary>
        [DefaultTranslation("Barometer")]
        public string Barometer { get { return this.TranslateProperty(() => this.Barometer); } }
        /// <summary>
        /// A sensor name. The matching toggles further down follow the Enable...Units naming.
        /// </summary>
        [DefaultTranslation("Conductivity")]
        public string Conductivity { get { return this.TranslateProperty(() => this.Conductivity); } }
        /// <summary>
        /// Pairs with EnableDepthUnits further down, whose default adds Enable in front.
        /// </summary>
        [DefaultTranslation("Depth")]
        public string Depth { get { return this.TranslateProperty(() => this.Depth); } }
        /// <summary>
        /// The abbreviation is both the name and the default. Nothing here spells it out.
        /// </summary>
        [DefaultTranslation("ISE")]
        public string ISE { get { return this.TranslateProperty(() => this.ISE); } }
        /// <summary>
        /// Same form as ISE above: the short name is also the default text.
        /// </summary>
        [DefaultTranslation("ORP")]
        public string ORP { get { return this.TranslateProperty(() => this.ORP); } }
        /// <summary>
        /// The only sensor heading in this group with more than one word.
        /// </summary>
        [DefaultTranslation("Optical Dissolved Oxygen")]
        public string OpticalDissolvedOxygen { get { return this.TranslateProperty(() => this.OpticalDissolvedOxygen); } }
        /// <summary>
        /// General pressure heading. The three pressure toggles name the absolute, atmospheric and
        /// gauged forms.
        /// </summary>
        [DefaultTranslation("Pressure")]
        public string Pressure { get { return this.TranslateProperty(() => this.Pressure); } }
        /// <summary>
        /// The lower-case first letter breaks the PascalCase of the other names. C# names are
        /// case-sensitive, so the lambda and every binding must match this exact casing.
        /// </summary>
        [DefaultTranslation("pH")]
        public string pH { get { return this.TranslateProperty(() => this.pH); } }
        /// <summary>
        /// Sensor heading paired with EnableTemperatureUnits further down.
        /// </summary>
        [DefaultTranslation("Temperature")]
        public string Temperature { get { return this.TranslateProperty(() => this.Temperature); } }
        /// <summary>
        /// Sensor heading. Turbidity has its own toggle, and TSS has a separate one.
        /// </summary>
        [DefaultTranslation("Turbidity")]
        public string Turbidity { get { return this.TranslateProperty(() => this.Turbidity); } }
        /// <summary>
        /// Short form of the update option. A longer sentence for the same choice is
        /// AutomaticallyDownloadSoftwareAndFirmwareUpdatesWhenConnectedOnline further down.
        /// </summary>
        [DefaultTranslation("Automatically update software and firmware")]
        public string AutomaticallyUpdateSoftwareAndFirmware { get { return this.TranslateProperty(() => this.AutomaticallyUpdateSoftwareAndFirmware); } }
        /// <summary>
        /// The name says sync with a handheld, while the default says download to a PC. Only the
        /// attribute text is shown.
        /// </summary>
        [DefaultTranslation("Automatically download data from instrument to PC")]
        public string AutomaticallySyncHandheldWithPC { get { return this.TranslateProperty(() => this.AutomaticallySyncHandheldWithPC); } }
        /// <summary>
        /// The name says handheld device where the default says instrument. Display follows the
        /// default.
        /// </summary>
        [DefaultTranslation("Automatically connect to instrument")]
        public string AutomaticallyConnectToHandheldDevice { get { return this.TranslateProperty(() => this.AutomaticallyConnectToHandheldDevice); } }
        /// <summary>
        /// The default is in title case, unlike the sentence-case options next to it.
        /// </summary>
        [DefaultTranslation("Automatically Update Instrument Time to PC Time")]
        public string AutomaticallySyncPcTimeToHandheld { get { return this.TranslateProperty(() => this.AutomaticallySyncPcTimeToHandheld); } }
        /// <summary>
        /// Heading for the record-type labels that follow it in code.
        /// </summary>
        [DefaultTranslation("Download files from instrument to PC")]
        public string FilesToDownloadFromHandheldToPC { get { return this.TranslateProperty(() => this.FilesToDownloadFromHandheldToPC); } }
        /// <summary>
        /// The name adds Records, while the default is only the abbreviation.
        /// </summary>
        [DefaultTranslation("GLP")]
        public string GLPRecords { get { return this.TranslateProperty(() => this.GLPRecords); } }
        /// <summary>
        /// One of four record-type labels listed together here, each its own entry.
        /// </summary>
        [DefaultTranslation("Measurement Data and Site Records")]
        public string MeasurementDataAndSiteRecords { get { return this.TranslateProperty(() => this.MeasurementDataAndSiteRecords); } }
        [DefaultTranslation("Site Records")]
        public string SiteRecords { get { return this.TranslateProperty(() => this.SiteRecords); } }
        /// <summary>
        /// Differs from SiteRecords above only by the word Group. Each is its own entry.
        /// </summary>
        [DefaultTranslation("Site Group Records")]
        public string SiteGroupRecords { get { return this.TranslateProperty(() => this.SiteGroupRecords); } }
        /// <summary>
        /// Named Device while the default says Instrument.
        /// </summary>
        [DefaultTranslation("Instrument Configuration Records")]
        public string DeviceConfigurationRecords { get { return this.TranslateProperty(() => this.DeviceConfigurationRecords); } }
        /// <summary>
        /// Section title. The option it covers is the next entry.
        /// </summary>
        [DefaultTranslation("Data Deletion")]
        public string DataDeletion { get { return this.TranslateProperty(() => this.DataDeletion); } }
        /// <summary>
        /// The name says deletion is allowed, while the default says it happens automatically after
        /// a successful download. The attribute text is what users read.
        /// </summary>
        [DefaultTranslation("Automatically delete logged measurement data files after successful download")]
        public string AllowFieldMeasurementDataFilesToBeDeleted { get { return this.TranslateProperty(() => this.AllowFieldMeasurementDataFilesToBeDeleted); } }
        /// <summary>
        /// Section title for the time format choices below.
        /// </summary>
        [DefaultTranslation("Date/Time Settings")]
        public string DateTimeSettings { get { return this.TranslateProperty(() => this.DateTimeSettings); } }
        [DefaultTranslation("System Time Format")]
        public string SystemTimeFormat { get { return this.TranslateProperty(() => this.SystemTimeFormat); } }
        /// <summary>
        /// C# identifiers cannot begin with a digit, so the name spells the number out while the
        /// default keeps 12.
        /// </summary>
        [DefaultTranslation("12-hour")]
        public string TwelveHour { get { return this.TranslateProperty(() => this.TwelveHour); } }
        /// <summary>
        /// Same rule as TwelveHour: the name spells 24 out in words.
        /// </summary>
        [DefaultTranslation("24-hour")]
        public string TwentyFourHour { get { return this.TranslateProperty(() => this.TwentyFourHour); } }
        /// <summary>
        /// Section title. Export and Print below are separate single-word entries.
        /// </summary>
        [DefaultTranslation("File Export")]
        public string FileExport { get { return this.TranslateProperty(() => this.FileExport); } }
        [DefaultTranslation("Export")]
        public string Export { get { return this.TranslateProperty(() => this.Export); } }
        /// <summary>
        /// A single verb, translated independently of FileExport.
        /// </summary>
        [DefaultTranslation("Print")]
        public string Print { get { return this.TranslateProperty(() => this.Print); } }
        /// <summary>
        /// Heading for the delimiter labels that follow.
        /// </summary>
        [DefaultTranslation("CSV Delimiting Character")]
        public string CSVDelimitingCharacter { get { return this.TranslateProperty(() => this.CSVDelimitingCharacter); } }
        /// <summary>
        /// These delimiter choices are labels only. Nothing in this class decides which character
        /// is used.
        /// </summary>
        [DefaultTranslation("Use ',' as delimiter")]
        public string UseCommaAsDelimiter { get { return this.TranslateProperty(() => this.UseCommaAsDelimiter); } }
        /// <summary>
        /// The delimiter symbol sits in single quotes inside the default. A translation keeps the
        /// symbol itself so the label still names the same character.
        /// </summary>
        [DefaultTranslation("Use '.' as delimiter")]
        public string UsePeriodAsDelimiter { get { return this.TranslateProperty(() => this.UsePeriodAsDelimiter); } }
        /// <summary>
        /// Label for a folder choice. No path is stored in this class.
        /// </summary>
        [DefaultTranslation("Default Export File Directory")]
        public string DefaultExportFileDirectory { get { return this.TranslateProperty(() => this.DefaultExportFileDirectory); } }
        /// <summary>
        /// One-word button text. Every caller that binds to it gets the same entry.
        /// </summary>
        [DefaultTranslation("Browse")]
        public string Browse { get { return this.TranslateProperty(() => this.Browse); } }
        /// <summary>
        /// Named for language only, while the default also mentions regional settings.
        /// </summary>
        [DefaultTranslation("Language and Regional Settings")]
        public string LanguageSettings { get { return this.TranslateProperty(() => this.LanguageSettings); } }
        /// <summary>
        /// The slash in the default joins language and region in one label.
        /// </summary>
        [DefaultTranslation("Select Language/Region")]
        public string SelectLanguage { get { return this.TranslateProperty(() => this.SelectLanguage); } }
        /// <summary>
        /// Distinct from OverrideRegionalSettings at the top of the class, with a different default
        /// and a separate entry.
        /// </summary>
        [DefaultTranslation("Override default regional settings")]
        public string OverrideDefaultRegionalSettings { get { return this.TranslateProperty(() => this.OverrideDefaultRegionalSettings);  } }
        /// <summary>
        /// Ends with a colon, like the next two labels. No separator character is part of the text.
        /// </summary>
        [DefaultTranslation("Decimal Digit Separator:")]
        public string DecimalDigitSeparator { get { return this.TranslateProperty(() => this.DecimalDigitSeparator); } }
        [DefaultTranslation("Number Group Separator:")]
        public string NumberGroupSeparator { get { return this.TranslateProperty(() => this.NumberGroupSeparator); } }
        /// <summary>
        /// Heading with a colon for the four date-order labels that follow.
        /// </summary>
        [DefaultTranslation("Date/Time Format:")]
        public string DateTimeFormat { get { return this.TranslateProperty(() => this.DateTimeFormat); } }
        /// <summary>
        /// Four date-order labels, one for each selectable order. They are display text only.
        /// </summary>
        [DefaultTranslation("Use 'MM/DD/YYYY'")]
        public string UseMMDDYYYY { get { return this.TranslateProperty(() => this.UseMMDDYYYY); } }
        /// <summary>
        /// Day-first order. The name spells the same letters as the pattern in the default.
        /// </summary>
        [DefaultTranslation("Use 'DD/MM/YYYY'")]
        public string UseDDMMYYYY { get { return this.TranslateProperty(() => this.UseDDMMYYYY); } }
        /// <summary>
        /// Year-first order with the month before the day.
        /// </summary>
        [DefaultTranslation("Use 'YYYY/MM/DD'")]
        public string UseYYYYMMDD { get { return this.TranslateProperty(() => this.UseYYYYMMDD); } }
        /// <summary>
        /// Year-first order with the day before the month, the counterpart of the entry above.
        /// </summary>
        [DefaultTranslation("Use 'YYYY/DD/MM'")]
        public string UseYYYYDDMM { get { return this.TranslateProperty(() => this.UseYYYYDDMM); } }
        /// <summary>
        /// Generic button text. Because it is one shared entry, a change to it reaches every
        /// binding.
        /// </summary>
        [DefaultTranslation("Close")]
        public string Close { get { return this.TranslateProperty(() => this.Close); } }
        /// <summary>
        /// Named EnabledUnits, but the default is only Units.
        /// </summary>
        [DefaultTranslation("Units")]
        public string EnabledUnits { get { return this.TranslateProperty(() => this.EnabledUnits); } }
        /// <summary>
        /// Label for the default calibration template choice. No template data is held here.
        /// </summary>
        [DefaultTranslation("Calibration Default Template")]
        public string CalibrationDefaultTemplate { get { return this.TranslateProperty(() => this.CalibrationDefaultTemplate); } }
        /// <summary>
        /// Mixed-case counterpart of NOTCONNECTED. The two are separate members with separate
        /// defaults.
        /// </summary>
        [DefaultTranslation("Not Connected")]
        public string NotConnected { get { return this.TranslateProperty(() => this.NotConnected); } }
        /// <summary>
        /// Success message for license activation. The failure texts come two entries later.
        /// </summary>
        [DefaultTranslation("License activation successful")]
        public string LicenseActivationSuccessful { get { return this.TranslateProperty(() => this.LicenseActivationSuccessful); } }
        /// <summary>
        /// The default stops before naming a mode and has no full stop. This entry returns only
        /// that leading text.
        /// </summary>
        [DefaultTranslation("The license mode is set to")]
        public string TheLicenseModeIsSetTo { get { return this.TranslateProperty(() => this.TheLicenseModeIsSetTo); } }
        /// <summary>
        /// Title-style failure text. The full sentence form is the next entry.
        /// </summary>
        [DefaultTranslation("Invalid license key entered")]
        public string InvalidLicenseKeyEntered { get { return this.TranslateProperty(() => this.InvalidLicenseKeyEntered); } }
        /// <summary>
        /// Sentence form of the failure, paired with the retry request after it.
        /// </summary>
        [DefaultTranslation("An invalid license key was entered")]
        public string AnInvalidLicenseKeyWasEntered { get { return this.TranslateProperty(() => this.AnInvalidLicenseKeyWasEntered); } }
        /// <summary>
        /// A short request. The suffix appears only in the name.
        /// </summary>
        [DefaultTranslation("Please try again")]
        public string PleaseTryAgain_extra { get { return this.TranslateProperty(() => this.PleaseTryAgain_extra); } }
        /// <summary>
        /// One-word label. Type and Manufacturer follow as separate entries.
        /// </summary>
        [DefaultTranslation("Standards")]
        public string Standards { get { return this.TranslateProperty(() => this.Standards); } }
        /// <summary>
        /// A one-word label kept as its own entry.
        /// </summary>
        [DefaultTranslation("Type")]
        public string Type { get { return this.TranslateProperty(() => this.Type); } }
        [DefaultTranslation("Manufacturer")]
        public string Manufacturer { get { return this.TranslateProperty(() => this.Manufacturer); } }
        /// <summary>
        /// Title form. The sentence form is the next entry, whose name ends in 2.
        /// </summary>
        [DefaultTranslation("User Manual Not Found")]
        public string UserManualNotFound_extra { get { return this.TranslateProperty(() => this.UserManualNotFound_extra); } }
        /// <summary>
        /// The digit at the end is part of the member name and must be used as written.
        /// </summary>
        [DefaultTranslation("The user manual cannot be located")]
        public string TheUserManualCannotBeLocated2 { get { return this.TranslateProperty(() => this.TheUserManualCannotBeLocated2); } }
        /// <summary>
        /// Holds both the error and the retry request in one entry, while ErrorImportingFile below
        /// is the short title.
        /// </summary>
        [DefaultTranslation("An error occurred when tying to import the selected file. Please try again.")]
        public string AnErrorOccurredWhenTryingToImportTheSelectedFilePleaseTryAgain { get { return this.TranslateProperty(() => this.AnErrorOccurredWhenTryingToImportTheSelectedFilePleaseTryAgain); } }
        /// <summary>
        /// Short title for the import error above.
        /// </summary>
        [DefaultTranslation("Error importing file")]
        public string ErrorImportingFile { get { return this.TranslateProperty(() => this.ErrorImportingFile); } }
        /// <summary>
        /// Notice that the newest package is already on the PC. The next entry is the notice about
        /// a new package.
        /// </summary>
        [DefaultTranslation("The latest firmware package is available on your PC.")]
        public string TheLatestFirmwarePackageIsAvailableOnYourPc { get { return this.TranslateProperty(() => this.TheLatestFirmwarePackageIsAvailableOnYourPc); } }
        /// <summary>
        /// The name mentions applying the package at next start, but the default text stops after
        /// the first sentence. The attribute text is what is displayed.
        /// </summary>
        [DefaultTranslation("A new device firmware package is available on your PC.")]
        public string ADeviceFirmwarePackageIsAvailableOnYourPCTheFirmwareUpdatePackageWillBeAppliedTheNextTimeKORDSSIsStarted { get { return this.TranslateProperty(() => this.ADeviceFirmwarePackageIsAvailableOnYourPCTheFirmwareUpdatePackageWillBeAppliedTheNextTimeKORDSSIsStarted); } }
        /// <summary>
        /// The name describes a download in progress, but the default text only says updates are
        /// being checked.
        /// </summary>
        [DefaultTranslation("Checking for firmware updates...")]
        public string AFirmwareUpdatePackageIsAvailableAndIsCurrentlyBeingDownloaded { get { return this.TranslateProperty(() => this.AFirmwareUpdatePackageIsAvailableAndIsCurrentlyBeingDownloaded); } }
        /// <summary>
        /// The name and the default both describe a check-or-download failure. The default adds a
        /// request to check internet access.
        /// </summary>
        [DefaultTranslation("An error occurred when checking for or download a firmware package. Please make sure this computer has internet access and try again.")]
        public string AnErrorOccurredWhenTryingToCheckForAnUpdateOrDownloadAnUpdatedFirmwarePackagePleaseEnsureThatThisComputerIsConnectedOnlineThenTryAgain { get { return this.TranslateProperty(() => this.AnErrorOccurredWhenTryingToCheckForAnUpdateOrDownloadAnUpdatedFirmwarePackagePleaseEnsureThatThisComputerIsConnectedOnlineThenTryAgain); } }
        /// <summary>
        /// Two sentences in one entry, and the name spells out both of them.
        /// </summary>
        [DefaultTranslation("An update is available for KorDSS. It will be applied the next time KorDSS is started.")]
        public string AnUpdateIsAvailableForKORDSSTheUpdateWillBeAppliedTheNextTimeKORDSSIsStarted { get { return this.TranslateProperty(() => this.AnUpdateIsAvailableForKORDSSTheUpdateWillBeAppliedTheNextTimeKORDSSIsStarted); } }
        /// <summary>
        /// Like the firmware entry above, the name and the default text describe different stages.
        /// The default text is what is shown.
        /// </summary>
        [DefaultTranslation("Checking for software updates...")]
        public string ASoftwareUpdateIsAvailableAndIsCurrentlyBeingDownloaded { get { return this.TranslateProperty(() => this.ASoftwareUpdateIsAvailableAndIsCurrentlyBeingDownloaded); } }
        /// <summary>
        /// The short up-to-date notice among the software update messages.
        /// </summary>
        [DefaultTranslation("KorDSS is up to date.")]
        public string KORDSSIsUpToDate { get { return this.TranslateProperty(() => this.KORDSSIsUpToDate); } }
        /// <summary>
        /// Software counterpart of the firmware error text above, with the same two-part wording.
        /// </summary>
        [DefaultTranslation("An error occurred when checking for or downloading a software update. Please make sure this computer has internet access and try again.")]
        public string AnErrorOccurredWhenTryingToCheckForAnUpdateOrDownloadASoftwareUpdatePleaseEnsureThatThisComputerIsConnectedOnlineThenTryAgain { get { return this.TranslateProperty(() => this.AnErrorOccurredWhenTryingToCheckForAnUpdateOrDownloadASoftwareUpdatePleaseEnsureThatThisComputerIsConnectedOnlineThenTryAgain); } }
        /// <summary>
        /// File type label. The next two entries are the GLP and configuration counterparts.
        /// </summary>
        [DefaultTranslation("ProDSS Measured Data Files")]
        public string ProDSSMeasuredDataFiles { get { return this.TranslateProperty(() => this.ProDSSMeasuredDataFiles); } }
        [DefaultTranslation("ProDSS GLP Files")]
        public string ProDSSGLPFiles { get { return this.TranslateProperty(() => this.ProDSSGLPFiles); } }
        /// <summary>
        /// Third of the three file type labels.
        /// </summary>
        [DefaultTranslation("ProDSS Configuration Files")]
        public string ProDSSConfigurationFiles { get { return this.TranslateProperty(() => this.ProDSSConfigurationFiles); } }
        /// <summary>
        /// Plain label. SoftwareVersion and FirmwarePackageVersion are separate, more specific
        /// entries.
        /// </summary>
        [DefaultTranslation("Version")]
        public string Version { get { return this.TranslateProperty(() => this.Version); } }
        /// <summary>
        /// Progress text with no trailing ellipsis or full stop.
        /// </summary>
        [DefaultTranslation("Updating Network Map")]
        public string UpdatingNetworkMap { get { return this.TranslateProperty(() => this.UpdatingNetworkMap); } }
        /// <summary>
        /// Progress text for the firmware check across instruments.
        /// </summary>
        [DefaultTranslation("Checking firmware state of all instruments")]
        public string CheckingFirmwareStateOfAllInstruments { get { return this.TranslateProperty(() => this.CheckingFirmwareStateOfAllInstruments); } }
        /// <summary>
        /// Progress text for a download from the instrument.
        /// </summary>
        [DefaultTranslation("Downloading files from instrument")]
        public string DownloadingFilesFromInstrument { get { return this.TranslateProperty(() => this.DownloadingFilesFromInstrument); } }
        /// <summary>
        /// Short title. The sentence form is
        /// AnErrorOccurredWhenAttemptingToDownloadDataFromTheInstrument just below.
        /// </summary>
        [DefaultTranslation("Error when downloading data from the instrument")]
        public string ErrorWhenDownloadingDataFromTheInstrument { get { return this.TranslateProperty(() => this.ErrorWhenDownloadingDataFromTheInstrument); } }
        /// <summary>
        /// The name says attempting, but the default leaves it out. The display text comes from the
        /// attribute.
        /// </summary>
        [DefaultTranslation("An error occurred when downloading data from the instrument")]
        public string AnErrorOccurredWhenAttemptingToDownloadDataFromTheInstrument { get { return this.TranslateProperty(() => this.AnErrorOccurredWhenAttemptingToDownloadDataFromTheInstrument); } }
        /// <summary>
        /// Connection error title, the counterpart of the download title above.
        /// </summary>
        [DefaultTranslation("Error when connecting to instrument")]
        public string ErrorWhenConnectingToInstrument { get { return this.TranslateProperty(() => this.ErrorWhenConnectingToInstrument); } }
        /// <summary>
        /// Sentence form of the connection error.
        /// </summary>
        [DefaultTranslation("An error occurred when connecting to the instrument")]
        public string AnErrorOccurredWhenAttemptingToConnectToTheInstrument { get { return this.TranslateProperty(() => this.AnErrorOccurredWhenAttemptingToConnectToTheInstrument); } }
        /// <summary>
        /// The translated text is upper-cased with the invariant culture, so the banner stays in
        /// capitals even when a translation is written in mixed case. Because the invariant culture
        /// is used, the result does not depend on the current UI culture's casing rules.
        /// </summary>
        [DefaultTranslation("HANDHELD DISCONNECTED")]
        public string HANDHELDDISCONNECTED { get { return this.TranslateProperty(() => this.HANDHELDDISCONNECTED).ToUpperInvariant(); } }
        /// <summary>
        /// Body text for the disconnection banner above. Unlike the banner, it is not upper-cased.
        /// </summary>
        [DefaultTranslation("You have been unexpectedly disconnected from your current handheld")]
        public string YouHaveBeenUnexpectedlyDisconnectedFromYourCurrentHandheld { get { return this.TranslateProperty(() => this.YouHaveBeenUnexpectedlyDisconnectedFromYourCurrentHandheld); } }
        /// <summary>
        /// Event label. SensorRemoved below is its opposite.
        /// </summary>
        [DefaultTranslation("Sensor Added")]
        public string SensorAdded { get { return this.TranslateProperty(() => this.SensorAdded); } }
        [DefaultTranslation("Sensor Removed")]
        public string SensorRemoved { get { return this.TranslateProperty(() => this.SensorRemoved); } }
        /// <summary>
        /// Differs from PleaseWaitForTheImportingProcessToComplete in spacing before the ellipsis.
        /// The two are separate entries.
        /// </summary>
        [DefaultTranslation("Please wait ...")]
        public string PleaseWait { get { return this.TranslateProperty(() => this.PleaseWait); } }
        /// <summary>
        /// Success counterpart of CouldntSaveSettings.
        /// </summary>
        [DefaultTranslation("Settings Saved")]
        public string SettingsSaved { get { return this.TranslateProperty(() => this.SettingsSaved); } }
        /// <summary>
        /// Wizard title. Its name and its default text use different wording.
        /// </summary>
        [DefaultTranslation("KorDSS Startup Wizard")]
        public string KORProDSSStartupWizard { get { return this.TranslateProperty(() => this.KORProDSSStartupWizard); } }
        /// <summary>
        /// Section title. The choice itself is made from the UtilityMode and PremiumMode labels
        /// below.
        /// </summary>
        [DefaultTranslation("Software Licensing Mode")]
        public string SoftwareLicensingMode { get { return this.TranslateProperty(() => this.SoftwareLicensingMode); } }
        /// <summary>
        /// A yes-or-no question about moving between the two modes.
        /// </summary>
        [DefaultTranslation("Would you like to upgrade your software licensing from Utility Mode to Premium Mode for free?")]
        public string WouldYouLikeToUpgradeYourSoftwareLicensingFromUtilityModeToPremiumMode { get { return this.TranslateProperty(() => this.WouldYouLikeToUpgradeYourSoftwareLicensingFromUtilityModeToPremiumMode); } }
        /// <summary>
        /// The default holds a dash that is not an ASCII hyphen, so this literal depends on the
        /// source file being read with the right encoding.
        /// </summary>
        [DefaultTranslation("Utility Mode – all basic data management functions")]
        public string UtilityMode { get { return this.TranslateProperty(() => this.UtilityMode); } }
        /// <summary>
        /// Uses the same dash as UtilityMode. Together the two labels describe the two licensing
        /// modes.
        /// </summary>
        [DefaultTranslation("Premium Mode – requires registration, includes mapping function")]
        public string PremiumMode { get { return this.TranslateProperty(() => this.PremiumMode); } }
        /// <summary>
        /// Starts in lower case with no full stop. This class joins it to nothing.
        /// </summary>
        [DefaultTranslation("internet connection required for mapping feature to work")]
        public string InternetConnectionRequiredForMappingFeatureToWork { get { return this.TranslateProperty(() => this.InternetConnectionRequiredForMappingFeatureToWork); } }
        /// <summary>
        /// Ends with a colon, ahead of the numbered steps that follow as separate entries.
        /// </summary>
        [DefaultTranslation("To upgrade from Utility Mode to Premium Mode:")]
        public string ToUpgradeFromUtilityModeToPremiumMode { get { return this.TranslateProperty(() => this.ToUpgradeFromUtilityModeToPremiumMode); } }
        /// <summary>
        /// The step number is part of the default text. Identifiers may hold a digit after the
        /// first character, so the name keeps it.
        /// </summary>
        [DefaultTranslation("Step 1: Request a license key")]
        public string Step1RequestALicenseKey { get { return this.TranslateProperty(() => this.Step1RequestALicenseKey); } }
        /// <summary>
        /// Link text only. No link target is held in this class.
        /// </summary>
        [DefaultTranslation("Visit this link to request a license key")]
        public string VisitThisLinkToRequestAlicenseKey { get { return this.TranslateProperty(() => this.VisitThisLinkToRequestAlicenseKey); } }
        /// <summary>
        /// Second step. The third is Step3SetLicense further down.
        /// </summary>
        [DefaultTranslation("Step 2: Enter License your license key below")]
        public string Step2EnterLicenseYourLicenseKeyBelow { get { return this.TranslateProperty(() => this.Step2EnterLicenseYourLicenseKeyBelow); } }
        /// <summary>
        /// Label for entering a key. No key value passes through this class.
        /// </summary>
        [DefaultTranslation("Enter New License Key")]
        public string EnterNewLicenseKey { get { return this.TranslateProperty(() => this.EnterNewLicenseKey); } }
        /// <summary>
        /// From here on, some getters call TranslateProperty without "this."; both forms call the
        /// same inherited method.
        /// </summary>
        [DefaultTranslation("About")]
        public string About { get { return TranslateProperty(() => this.About); } }
        /// <summary>
        /// Version label for the firmware package, separate from SoftwareVersion.
        /// </summary>
        [DefaultTranslation("Firmware Package Version")]
        public string FirmwarePackageVersion { get { return TranslateProperty(() => this.FirmwarePackageVersion); } }
        [DefaultTranslation("Email Support")]
        public string EmailSupport { get { return TranslateProperty(() => this.EmailSupport); } }
        /// <summary>
        /// The _Shell suffix is part of the name. The default is just Online Support.
        /// </summary>
        [DefaultTranslation("Online Support")]
        public string ViewOnlineSupport_Shell { get { return TranslateProperty(() => this.ViewOnlineSupport_Shell); } }
        [DefaultTranslation("International Support")]
        public string InternationalSupport { get { return TranslateProperty(() => this.InternationalSupport); } }
        /// <summary>
        /// Label for phone support. No number is part of this text.
        /// </summary>
        [DefaultTranslation("Toll Free Phone Support")]
        public string TollFreePhoneSupport { get { return TranslateProperty(() => this.TollFreePhoneSupport); } }
        [DefaultTranslation("Licensed Feature Set")]
        public string LicensedFeatureSet { get { return TranslateProperty(() => this.LicensedFeatureSet); } }
        [DefaultTranslation("Copyright")]
        public string Copyright { get { return TranslateProperty(() => this.Copyright); } }
        [DefaultTranslation("Help")]
        public string Help { get { return TranslateProperty(() => this.Help); } }
        /// <summary>
        /// Button text. LicenseActivation below is the title form.
        /// </summary>
        [DefaultTranslation("Activate License")]
        public string ActivateLicense { get { return TranslateProperty(() => this.ActivateLicense); } }
        /// <summary>
        /// "new" hides an inherited member named Settings, so code holding this object through a
        /// base-class reference still reaches the base member, not this text. The lambda names
        /// Settings without "this.", which here resolves to this hiding property.
        /// </summary>
        [DefaultTranslation("Settings")]
        public new string Settings { get { return TranslateProperty(() => Settings); } }
        /// <summary>
        /// Single-word menu label. ImportGLP and the other Import entries at the end are separate.
        /// </summary>
        [DefaultTranslation("Import")]
        public string Import { get { return TranslateProperty(() => this.Import); } }
        [DefaultTranslation("Exit")]
        public string Exit { get { return TranslateProperty(() => this.Exit); } }
        /// <summary>
        /// A full instruction without a closing full stop.
        /// </summary>
        [DefaultTranslation("Click here to download an update, if available")]
        public string ClickHereToDownloadAnUpdateIfAvailable { get { return TranslateProperty(() => this.ClickHereToDownloadAnUpdateIfAvailable); } }
        /// <summary>
        /// Upper-cased with the invariant culture after translation, like the disconnection banner,
        /// so a mixed-case translation still shows as a capitalised label. The lambda names the
        /// property without "this." but refers to the same member.
        /// </summary>
        [DefaultTranslation("QC SCORE")]
        public string QCSCORE { get { return TranslateProperty(() => QCSCORE).ToUpperInvariant(); } }
        /// <summary>
        /// Paired with FirmwarePackageVersion. Unlike the upper-cased headers around it, it is
        /// returned as translated.
        /// </summary>
        [DefaultTranslation("Software Version")]
        public string SoftwareVersion { get { return TranslateProperty(() => this.SoftwareVersion); } }
        /// <summary>
        /// Invariant upper-casing after translation keeps this header in capitals whatever case the
        /// translator used. Other headers written in capitals, such as IMPORTANTNOTE and
        /// NOTCONNECTED, get no such call and show exactly as translated.
        /// </summary>
        [DefaultTranslation("INSTRUMENT SERIAL NUMBER")]
        public string INSTRUMENTSERIALNUMBER { get { return TranslateProperty(() => this.INSTRUMENTSERIALNUMBER).ToUpperInvariant(); } }
        /// <summary>
        /// The missing space in ()=&gt; changes nothing. It is the same lambda form used elsewhere.
        /// </summary>
        [DefaultTranslation("Click here to see more QC Score details")]
        public string ClickHereToSeeMoreQCScoreDetails { get { return this.TranslateProperty(()=> this.ClickHereToSeeMoreQCScoreDetails); } }
        /// <summary>
        /// The quoted button name should match the SetLicense text below for the step to read
        /// correctly. The two are translated separately, and nothing here keeps them in line.
        /// </summary>
        [DefaultTranslation("Step 3: Click 'Set License'")]
        public string Step3SetLicense { get { return TranslateProperty(() => this.Step3SetLicense); } }
        /// <summary>
        /// Button text that Step3SetLicense and ClickSetLicenseButtonWhenReady both quote.
        /// </summary>
        [DefaultTranslation("Set License")]
        public string SetLicense { get { return TranslateProperty(() => this.SetLicense); } }
        /// <summary>
        /// Ends with a colon ahead of the update choices.
        /// </summary>
        [DefaultTranslation("Select update preference below:")]
        public string SelectUpdatePreferenceBelow { get { return TranslateProperty(() => this.SelectUpdatePreferenceBelow); } }
        /// <summary>
        /// Heading for the driver notice that is the next entry.
        /// </summary>
        [DefaultTranslation("IMPORTANT NOTE")]
        public string IMPORTANTNOTE { get { return TranslateProperty(() => this.IMPORTANTNOTE); } }
        /// <summary>
        /// A single sentence with a full stop, following the heading above.
        /// </summary>
        [DefaultTranslation("Please ensure that the TALRAREL ProDSS instrument drivers are installed before continuing.")]
        public string PleaseEnsureThatTheTALRARELProDSSInstrumentDriversAreInstalledBeforeContinuing { get { return TranslateProperty(() => this.PleaseEnsureThatTheTALRARELProDSSInstrumentDriversAreInstalledBeforeContinuing); } }
        /// <summary>
        /// Long form of AutomaticallyUpdateSoftwareAndFirmware. The parentheses in the default are
        /// part of the text.
        /// </summary>
        [DefaultTranslation("Automatically download and install software (KorDSS) and firmware (ProDSS instrument) updates when connected online.")]
        public string AutomaticallyDownloadSoftwareAndFirmwareUpdatesWhenConnectedOnline { get { return TranslateProperty(() => this.AutomaticallyDownloadSoftwareAndFirmwareUpdatesWhenConnectedOnline); } }
        [DefaultTranslation("More Options")]
        public string MoreOptions { get { return this.TranslateProperty(() => this.MoreOptions); } }

        /// <summary>
        /// The abbreviation serves as both the name and the default.
        /// </summary>
        [DefaultTranslation("GPS")]
        public string GPS { get { return this.TranslateProperty(() => this.GPS); } }

        /// <summary>
        /// Start of the unit toggle labels. Each default begins with Enable, while each name ends
        /// in Units.
        /// </summary>
        [DefaultTranslation("Enable Barometer")]
        public string EnableBarometerUnits { get { return this.TranslateProperty(() => this.EnableBarometerUnits); } }

        /// <summary>
        /// Conductivity toggles come in several forms: this one, plus specific, TDS, salinity and
        /// nLF.
        /// </summary>
        [DefaultTranslation("Enable Conductivity")]
        public string EnableConductivityUnits { get { return this.TranslateProperty(() => this.EnableConductivityUnits); } }

        [DefaultTranslation("Enable Specific Conductivity")]
        public string EnableSpecificConductivityUnits { get { return this.TranslateProperty(() => this.EnableSpecificConductivityUnits); } }

        /// <summary>
        /// TDS stays in capitals in both the name and the default.
        /// </summary>
        [DefaultTranslation("Enable TDS")]
        public string EnableTDSUnits { get { return this.TranslateProperty(() => this.EnableTDSUnits); } }

        [DefaultTranslation("Enable Salinity")]
        public string EnableSalinityUnits { get { return this.TranslateProperty(() => this.EnableSalinityUnits); } }

        /// <summary>
        /// The name capitalises NLF while the default keeps nLF. Binding uses the name and display
        /// uses the attribute.
        /// </summary>
        [DefaultTranslation("Enable nLF Conductivity")]
        public string EnableNLFConductivityUnits { get { return this.TranslateProperty(() => this.EnableNLFConductivityUnits); } }

        /// <summary>
        /// Title form. ActivateLicense above is the button wording.
        /// </summary>
        [DefaultTranslation("License Activation")]
        public string LicenseActivation { get { return this.TranslateProperty(() => this.LicenseActivation); } }

        [DefaultTranslation("Save")]
        public string Save { get { return this.TranslateProperty(() => this.Save); } }

        /// <summary>
        /// The name speaks of a platform while the default says instrument. The attribute decides
        /// the text.
        /// </summary>
        [DefaultTranslation("For the ProDSS instrument")]
        public string ForTheProDSSPlatform { get { return this.TranslateProperty(() => this.ForTheProDSSPlatform); } }

        /// <summary>
        /// Quotes the SetLicense button text, as Step3SetLicense does.
        /// </summary>
        [DefaultTranslation("Click 'Set License' button when ready")]
        public string ClickSetLicenseButtonWhenReady { get { return this.TranslateProperty(() => this.ClickSetLicenseButtonWhenReady); } }

        /// <summary>
        /// Label that precedes the current mode. The mode name is not part of this text.
        /// </summary>
        [DefaultTranslation("Current License Mode")]
        public string CurrentLicenseMode { get { return this.TranslateProperty(() => this.CurrentLicenseMode); } }

        /// <summary>
        /// Toggle matching the Depth heading above.
        /// </summary>
        [DefaultTranslation("Enable Depth")]
        public string EnableDepthUnits { get { return this.TranslateProperty(() => this.EnableDepthUnits); } }

        /// <summary>
        /// Listed next to depth, but a separate toggle with its own entry.
        /// </summary>
        [DefaultTranslation("Enable Vertical Position")]
        public string EnableVerticalPositionUnits { get { return this.TranslateProperty(() => this.EnableVerticalPositionUnits); } }

        /// <summary>
        /// Second of the three pressure toggles.
        /// </summary>
        [DefaultTranslation("Enable Atmospheric Pressure")]
        public string EnablePressureAtmosphericUnits { get { return this.TranslateProperty(() => this.EnablePressureAtmosphericUnits); } }

        /// <summary>
        /// Third of the three pressure toggles, for gauged pressure.
        /// </summary>
        [DefaultTranslation("Enable Gauged Pressure")]
        public string EnablePressureGaugedUnits { get { return this.TranslateProperty(() => this.EnablePressureGaugedUnits); } }

        [DefaultTranslation("Enable Temperature")]
        public string EnableTemperatureUnits { get { return this.TranslateProperty(() => this.EnableTemperatureUnits); } }

        /// <summary>
        /// Turbidity toggle. TSS has its own entry next.
        /// </summary>
        [DefaultTranslation("Enable Turbidity")]
        public string EnableTurbidityUnits { get { return this.TranslateProperty(() => this.EnableTurbidityUnits); } }

        [DefaultTranslation("Enable TSS")]
        public string EnableTSSUnits { get { return TranslateProperty(() => this.EnableTSSUnits); } }

        /// <summary>
        /// The lambda names the property without "this." but still refers to this member, the same
        /// as in the other properties.
        /// </summary>
        [DefaultTranslation("Use Tab as delimiter")]
        public string UseTabAsDelimiter { get { return this.TranslateProperty(() => UseTabAsDelimiter); } }
        /// <summary>
        /// Instruction ahead of the UtilityMode and PremiumMode choices. It has no trailing colon,
        /// unlike the language prompt after it.
        /// </summary>
        [DefaultTranslation("Select the preferred software licensing mode below")]
        public string SelectThePreferredSoftwareLicensingModeBelow { get { return this.TranslateProperty(() => this.SelectThePreferredSoftwareLicensingModeBelow); } }
        /// <summary>
        /// Ends with a colon, unlike the licensing prompt above.
        /// </summary>
        [DefaultTranslation("Select the preferred language and region below:")]
        public string SelectThePreferedLanguageAndRegionBelow { get { return this.TranslateProperty(() => this.SelectThePreferedLanguageAndRegionBelow); } }
        /// <summary>
        /// Opening sentence of the startup wizard, paired with the wizard title above.
        /// </summary>
        [DefaultTranslation("This Wizard will walk you though setting up KorDSS software.")]
        public string ThisWizardWillWalkYouThoughSettingUpKORDSSSoftware { get { return this.TranslateProperty(() => this.ThisWizardWillWalkYouThoughSettingUpKORDSSSoftware); } }
        /// <summary>
        /// Title form of the licensing choice.
        /// </summary>
        [DefaultTranslation("Select License Mode")]
        public string SelectLicenseMode { get { return this.TranslateProperty(() => this.SelectLicenseMode); } }

        /// <summary>
        /// Single-word menu label.
        /// </summary>
        [DefaultTranslation("File")]
        public string File { get { return this.TranslateProperty(() => this.File); } }
        /// <summary>
        /// Button text for accepting.
        /// </summary>
        [DefaultTranslation("Accept")]
        public string Accept { get { return this.TranslateProperty(() => this.Accept); } }
        /// <summary>
        /// The suffix in the name keeps this entry apart from any other member named Error. The
        /// default text is just "Error".
        /// </summary>
        [DefaultTranslation("Error")]
        public string Error_Duplicate { get { return TranslateProperty(() => this.Error_Duplicate); } }
        
        /// <summary>
        /// Title of the required-firmware notice. The next two entries are its body sentences.
        /// </summary>
        [DefaultTranslation("Device needs firmware")]
        public string DeviceNeedsFirmware { get { return TranslateProperty(() => this.DeviceNeedsFirmware); } }
        /// <summary>
        /// The default keeps the It appears like opening, unlike
        /// ItAppearsLikeOneOrMoreOfYourDevicesHaveOutOfDateFirmware, whose default drops it.
        /// </summary>
        [DefaultTranslation("It appears like one or more of your devices will not function without updating its firmware")]
        public string ItAppearsLikeOneOrMoreOfYourDevicesWillNotFunctionWithoutUpdatingItsFirmware { get { return TranslateProperty(() => this.ItAppearsLikeOneOrMoreOfYourDevicesWillNotFunctionWithoutUpdatingItsFirmware); } }
        /// <summary>
        /// States what happens if the update is declined. The disconnect itself is not done in this
        /// class.
        /// </summary>
        [DefaultTranslation("If you do not want to update the device's firmware, the system will disconnect")]
        public string IfYouDoNotWantToUpdateTheDevicesFirmwareTheSystemWillDisconnect { get { return TranslateProperty(() => this.IfYouDoNotWantToUpdateTheDevicesFirmwareTheSystemWillDisconnect); } }
        /// <summary>
        /// The extensions in the text are fixed strings inside the default. A translation must keep
        /// them as they are, or users would be told wrong extensions.
        /// </summary>
        [DefaultTranslation("File extension must be .gxml or .cxml")]
        public string FileExtensionMustBeGxmlOrCxml { get { return TranslateProperty(() => this.FileExtensionMustBeGxmlOrCxml); } }
        /// <summary>
        /// Import command label, one of three import entries at the end of the class.
        /// </summary>
        [DefaultTranslation("Import GLP")]
        public string ImportGLP { get { return TranslateProperty(() => this.ImportGLP); } }
        /// <summary>
        /// Second import label, named the same way its default reads.
        /// </summary>
        [DefaultTranslation("Import Instrument Configuration")]
        public string ImportInstrumentConfiguration { get { return TranslateProperty(() => this.ImportInstrumentConfiguration); } }
        /// <summary>
        /// Third import label, kept separate from the generic Import entry.
        /// </summary>
        [DefaultTranslation("Import Exo Binary File")]
        public string ImportExoBinaryFile { get { return TranslateProperty(() => this.ImportExoBinaryFile); } }
        #endregion // Properties
    }
}
