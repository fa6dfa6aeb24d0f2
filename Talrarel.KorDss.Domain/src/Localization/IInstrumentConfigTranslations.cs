/*
 * Localized text for the instrument configuration, site, site group, user and user-field screens:
 * errors, confirmations, success notices and validation messages. Methods turn configuration enum
 * values into display text. Several of those enums have alias members that share one number. For
 * example, ClockType.Standard and TwelveHour are both 0, so any translation keyed on the value
 * gives one text for both.
 */
using Talrarel.KorDss.Domain.Enums;
using Talrarel.KorDss.Domain.Enums.Units;

namespace Talrarel.KorDss.Domain.Localization
{
    public interface IInstrumentConfigTranslations
    {
        string NeverCalibrated { get; }
        string AnErrorOccuredWhenSendingTheInstrumentConfiguration { get; }
        string SomeInstrumentConfigurationFilesCouldNotBeTransferred { get; }
        string TheInstrumentsDataMemoryIsFull_extra { get; }
        string PleaseClearUpSomeSpaceWithinTheInstrumentsDataMemoryAndTryAgain_extra { get; }
        /// <summary>
        /// ChineseTraditional and TraditionalChinese are both 8, and the simplified pair are both
        /// 9, so each pair arrives here as one value.
        /// </summary>
        string TranslateHandheldLanguages(HandheldLanguage handheldLanguages);
        /// <summary>
        /// Takes a bool, not the three-state AutoStableType, so only enabled and disabled are
        /// translated here.
        /// </summary>
        string TranslateIsAutoStableEnabled(bool isEnabled);
        /// <summary>
        /// Mixed and Automatic are both 0, and Grab and Manual are both 1, so each pair gives the
        /// same text.
        /// </summary>
        string TranslateSamplingMode(SamplingMode samplingMode);
        /// <summary>
        /// Point, Standard and Period all share 0, and Comma and Continental share 1.
        /// </summary>
        string TranslateRadixType(RadixType radixType);
        /// <summary>
        /// Standard and TwelveHour are 0, and MilitaryTime and TwentyFourHour are 1.
        /// </summary>
        string TranslateClockType(ClockType clockType);
        /// <summary>
        /// Interval and Single are both 0, so they translate the same; Continuous is 1.
        /// </summary>
        string TranslateLoggingType(LoggingType loggingType);
        /// <summary>
        /// Usa and US are 0, and Classic and Nist are 1.
        /// </summary>
        string TranslateBufferType(PhBufferType phBufferType);
        string AreYouSure { get; }
        string AreYouSureYouWouldLikeToLeaveThisPage { get; }
        string AllUnsavedWorkWillBeLost { get; }
        string Field { get; }
        string Error { get; }
        string ASiteNameIsRequiredPleaseSpecifyANewSiteNameBeforeSaving { get; }
        string Success { get; }
        string AllSiteChangesHaveBeenSaved { get; }
        string MustEnterASiteName { get; }
        string SiteNameContainsInvalidCharacters { get; }
        string SiteNameIsNotUnique { get; }
        string LatitudeIsNotAValidNumber { get; }
        string LatitudeMustBeBetweenMinAndMax { get; }
        string LongitudeIsNotAValidNumber { get; }
        string LongitudeMustBeBetweenMinAndMax { get; }
        string AreYouSureYouWouldLikeToDeleteTheSelectedSite { get; }
        string SiteDeleted { get; }
        string SelectedSiteGroupIsNotUnique { get; }
        string SiteGroupSavedSuccessfully { get; }
        string TheMaximumNumberOfSitesHasBeenReached { get; }
        string PleaseEnterANameForYourSiteGroup { get; }
        string AreYouSureYouWouldLikeToDeleteTheSelectedResults { get; }
        string SiteGroupHasBeenDeleted { get; }
        string ResultsDeleted { get; }
        string AreYouSureThatYouWouldLikeToCreateANewInstrumentConfiguration { get; }
        string AnyUnsavedChangedWillBeLost { get; }
        string InstrumentConfigurationSettingsRetrieved { get; }
        string InstrumentConfigurationSettingsRetrievedPressOkToContinue { get; }
        string CannotSave { get; }
        string SaveCompleted { get; }
        string InstrumentConfigurationSettingsHaveBeenSavedPressOKToContinue { get; }
        string PleaseFixErrorsBeforeSaving { get; }
        string InstrumentConfigurationSent { get; }
        string InstrumentConfigurationSentToHandheldPressOkToContinue { get; }
        string ImageFiles { get; }
        string EnterNewUserId { get; }
        string CantAddUser { get; }
        string UserAlreadyExists { get; }
        string CannotDeleteUserBecauseItIsInUse { get; }
        string AreYouSureYouWouldLikeToDeleteTheSelectedUserId { get; }
        string EnterNewUserDefinedField { get; }
        string CantAddField { get; }
        string FieldAlreadyExists { get; }
        string CanotDeleteUserDefinedFieldBecauseItIsUsedByTheFollowingConfigurations { get; }
        string AreYouSureYouWouldLikeToDeleteTheSelectedUserDefinedField { get; }
        string PleaseEnterANameForYourConfigurationSettings { get; }
        string ConfigurationNameIsNotUnique { get; }
        string InstrumentConfigurationSettingsSent { get; }
        string InstrumentConfigurationSentToHandheld { get; }
        string PressOkToContinue { get; }
        string SiteDeletedSuccessfully { get; }
        string InstrumentConfigurationSettingsHaveBeenRetrieved { get; }
        string TheInstrumentConfigurationSettingsAreBeingRetrieved { get; }
        string TheInstrumentConfigurationSettingsAreBeingSavedAndSentToTheHandheld { get; }
        string InstrumentConfigurationXMLFilesImportComplete { get; }
        string InstrumentConfigurationFileImportComplete { get; }
        string InstrumentConfigurationXMLFilesImportError { get; }
        string SiteCannotBeDeleted { get; }
        string TheSelectedSiteCouldNotBeDeletedSinceItIsReferencedByOtherMeasurementData { get; }
        string AnErrorOccuredWhenSelectingAPicture { get; }
        string PleaseSelectAnotherPictureFile { get; }
        string AnErrorOccuredWhenDeletingTheSelectedPicture { get; }
        string ConfigurationDeleted { get; }
        string AreYouSureYouWantToDeleteTheSelectedConfiguration { get; }
        string SiteGroupIsUsedByTheseConfigurations { get; }
        string CantDelete { get; }
        /// <summary>
        /// Percentage, Relative and Percent share 0, and Unit, Absolute and MeasurementUnits share
        /// 1.
        /// </summary>
        string TranslateStabilityValueType(StabilityValueType stabilityValueType);
        /// <summary>
        /// BacklightMode has only Auto (0) and Manual (1).
        /// </summary>
        string TranslateBacklightMode(BacklightMode backlightMode);
        /// <summary>
        /// GpsMode numbers On as 0 and Off as 1.
        /// </summary>
        string TranslateGpsMode(GpsMode gpsMode);
        /// <summary>
        /// AveragingMode numbers are not contiguous: 0 to 6, with Unknown at 255.
        /// </summary>
        string TranslateAveragingMode(AveragingMode averagingMode);
    }
}
