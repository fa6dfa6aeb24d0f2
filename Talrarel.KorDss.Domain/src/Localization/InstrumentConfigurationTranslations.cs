/*
 * Supplies the user-facing text for instrument configuration, sites, site groups, user IDs and
 * handheld settings. Each piece of text is a read-only string property whose getter passes the
 * base class's TranslateProperty a lambda that names that same property, and the
 * DefaultTranslation attribute on the property holds its English wording. The Translate… methods
 * turn an enum or bool value into text by returning one of these properties, so those labels go
 * through the same lookup as any other string; averaging modes are the one exception and come
 * straight from the enum's own name. The class keeps no fields of its own, so every read goes back
 * through the base class and nothing is cached here.
 */
using System;
using Talrarel.KorDss.Domain.Enums;
using Talrarel.KorDss.Domain.Enums.Units;
using Talrarel.Localization;

namespace Talrarel.KorDss.Domain.Localization
{
    /// <summary>
    /// Inherits its lookup machinery from BaseTranslationService and exposes it through
    /// IInstrumentConfigTranslations. Every member here is either a property that returns one
    /// looked-up string or a method that picks among those properties, so callers can read any
    /// member in any order once the instance is built.
    /// </summary>
    public class InstrumentConfigurationTranslations : BaseTranslationService, IInstrumentConfigTranslations
    {
        /// <summary>
        /// The ILocalizationService is handed unchanged to the base constructor. Nothing here
        /// checks it for null or keeps a copy of it, so whatever the base class does with it is the
        /// whole of this class's setup.
        /// </summary>
        public InstrumentConfigurationTranslations(ILocalizationService localizationService)
            : base(localizationService)
        {
        }

        /// <summary>
        /// The attribute's string argument is the English wording for this entry. It is lowercase
        /// here, as it also is for days, yes and no, so a caller that puts this text at the start
        /// of a sentence gets a lowercase first letter unless it changes the case itself.
        /// </summary>
        [DefaultTranslation("not user calibrated")]
        public string NeverCalibrated
        {
            // The lambda names the property it sits in. TranslateProperty receives nothing else,
            // so the lambda is the only thing that tells it which entry is wanted. A getter copied
            // into a new property must have its lambda renamed to match, or it keeps returning the
            // old property's text. Invoking the lambda would re-enter this same getter and recurse
            // without end, so it can only serve to identify the property, never to be run for a
            // value.
            get{ return TranslateProperty(() => NeverCalibrated); }
        }

        /// <summary>
        /// The two entries here can pair as a heading and a detail line for a failed transfer.
        /// Neither carries a placeholder, so a file name or a count cannot be merged into the text
        /// through this class.
        /// </summary>
        [DefaultTranslation("An Error Occured When Sending The Instrument Configuration")]
        public string AnErrorOccuredWhenSendingTheInstrumentConfiguration
        {
            get { return TranslateProperty(() => AnErrorOccuredWhenSendingTheInstrumentConfiguration); }
        }

        [DefaultTranslation("Some instrument configuration files could not be transferred.")]
        public string SomeInstrumentConfigurationFilesCouldNotBeTransferred
        {
            get { return TranslateProperty(() => SomeInstrumentConfigurationFilesCouldNotBeTransferred); }
        }

        /// <summary>
        /// The _extra suffix is part of the member name and therefore part of what the lambda
        /// passes along. It appears on TheInstrumentsDataMemoryIsFull_extra,
        /// PleaseClearUpSomeSpaceWithinTheInstrumentsDataMemoryAndTryAgain_extra, UnitID_extra and
        /// Save_extra, and renaming any of these changes the name the lookup receives.
        /// </summary>
        [DefaultTranslation("The instrument's data memory is full.")]
        public string TheInstrumentsDataMemoryIsFull_extra
        {
            get { return TranslateProperty(()=>TheInstrumentsDataMemoryIsFull_extra); }
        }

        /// <summary>
        /// This entry and the one above are each a complete sentence with its own full stop. A
        /// message built from both has to join them itself, because neither entry refers to the
        /// other.
        /// </summary>
        [DefaultTranslation("Please clear up some space within the instrument's data memory and try again.")]
        public string PleaseClearUpSomeSpaceWithinTheInstrumentsDataMemoryAndTryAgain_extra
        {
            get { return TranslateProperty(() => PleaseClearUpSomeSpaceWithinTheInstrumentsDataMemoryAndTryAgain_extra); }
        }
        
        [DefaultTranslation("Unit ID")]
        public string UnitID_extra
        {
            get { return TranslateProperty(() => UnitID_extra); }
        }

        /// <summary>
        /// EnterUnitID gives the prompt wording, while UnitID_extra above gives the label. They are
        /// separate entries, so changing one does not change the other.
        /// </summary>
        [DefaultTranslation("Enter Unit ID")]
        public string EnterUnitID
        {
            get { return TranslateProperty(() => EnterUnitID); }
        }

        /// <summary>
        /// UseMeasurementUnits and UsePercent are option wordings. TranslateStabilityValueType does
        /// not return them: it returns the shorter MeasurementUnits and Percent properties further
        /// down, so editing these two does not change what that method produces.
        /// </summary>
        [DefaultTranslation("Use measurement units")]
        public string UseMeasurementUnits
        {
            get { return TranslateProperty(() => UseMeasurementUnits); }
        }

        [DefaultTranslation("Use percent")]
        public string UsePercent
        {
            get { return TranslateProperty(() => UsePercent); }
        }

        /// <summary>
        /// Several entries cover auto-stable settings under different names: Stability,
        /// EnableAutoStability, AutoStableMode, AutomaticStable, AutoStable and
        /// EnableAutoStableHold. The English text does not always follow the name. For example,
        /// AutomaticStable reads Auto Stability and EnableAutoStableHold reads Hold all readings,
        /// so pick entries by member name rather than by their wording.
        /// </summary>
        [DefaultTranslation("Stability")]
        public string Stability
        {
            get { return TranslateProperty(() => Stability); }
        }

        [DefaultTranslation("Enable Auto Stability")]
        public string EnableAutoStability
        {
            get { return TranslateProperty(() => EnableAutoStability); }
        }

        [DefaultTranslation("An error occurred when deleting the selected picture")]
        public string AnErrorOccuredWhenDeletingTheSelectedPicture
        {
            get { return TranslateProperty(() => AnErrorOccuredWhenDeletingTheSelectedPicture); }
        }

        /// <summary>
        /// ConfigurationDeleted is the result notice, and the entry below it is the confirmation
        /// question for the same delete action. Both are fixed text with no configuration name
        /// inserted.
        /// </summary>
        [DefaultTranslation("Configuration deleted")]
        public string ConfigurationDeleted
        {
            get { return TranslateProperty(() => ConfigurationDeleted); }
        }

        [DefaultTranslation("Are you should you want to delete the selected configuration?")]
        public string AreYouSureYouWantToDeleteTheSelectedConfiguration
        {
            get { return TranslateProperty(() => AreYouSureYouWantToDeleteTheSelectedConfiguration); }
        }

        /// <summary>
        /// SiteCannotBeDeleted is a short heading, and the next entry gives the reason in a full
        /// sentence. Neither contains the site's name, so any name shown beside them comes from the
        /// caller.
        /// </summary>
        [DefaultTranslation("Site Cannot be Deleted")]
        public string SiteCannotBeDeleted
        {
            get { return TranslateProperty(() => SiteCannotBeDeleted); }
        }

        [DefaultTranslation("The selected site could not be deleted since it is referenced by other measurement data.")]
        public string TheSelectedSiteCouldNotBeDeletedSinceItIsReferencedByOtherMeasurementData
        {
            get { return TranslateProperty(() => TheSelectedSiteCouldNotBeDeletedSinceItIsReferencedByOtherMeasurementData); }
        }

        [DefaultTranslation("Please select another picture file")]
        public string PleaseSelectAnotherPictureFile
        {
            get { return TranslateProperty(() => PleaseSelectAnotherPictureFile); }
        }

        [DefaultTranslation("An error occurred when selecting a picture")]
        public string AnErrorOccuredWhenSelectingAPicture
        {
            get { return TranslateProperty(() => AnErrorOccuredWhenSelectingAPicture); }
        }

        /// <summary>
        /// The three mode labels here, Rapid, Accelerated and Default, are not returned by
        /// TranslateSamplingMode, which maps only Automatic and Manual. These three are reached
        /// only by reading the properties directly. The bracketed speed word is part of each
        /// literal, so it is translated together with the rest of the text.
        /// </summary>
        [DefaultTranslation("Rapid [fast]")]
        public string SamplingMode_Rapid
        {
            get { return TranslateProperty(() => SamplingMode_Rapid); }
        }

        [DefaultTranslation("Accelerated [medium]")]
        public string SamplingMode_Accelerated
        {
            get { return TranslateProperty(() => SamplingMode_Accelerated); }
        }

        [DefaultTranslation("Default [slow]")]
        public string SamplingMode_Default
        {
            get { return TranslateProperty(() => SamplingMode_Default); }
        }

        /// <summary>
        /// SiteDeletedSuccessfully and SiteDeleted further down are separate entries with different
        /// wording. Each is looked up through its own name.
        /// </summary>
        [DefaultTranslation("Site Deleted Successfully")]
        public string SiteDeletedSuccessfully
        {
            get { return TranslateProperty(() => SiteDeletedSuccessfully); }
        }

        /// <summary>
        /// Maps each of ten HandheldLanguage cases to the matching HandheldLanguages_ property, so
        /// the result is always looked-up text rather than the enum name. For example,
        /// HandheldLanguage.German returns HandheldLanguages_German, whose English text is German.
        /// Any value without a case, including a number cast to the enum that matches no member,
        /// goes to the default branch and throws.
        /// </summary>
        public string TranslateHandheldLanguages(HandheldLanguage handheldLanguages)
        {
            switch( handheldLanguages )
            {
                case HandheldLanguage.English:
                    return HandheldLanguages_English;
                case HandheldLanguage.Spanish:
                    return HandheldLanguages_Spanish;
                case HandheldLanguage.French:
                    return HandheldLanguages_French;
                case HandheldLanguage.German:
                    return HandheldLanguages_German;
                case HandheldLanguage.Italian:
                    return HandheldLanguages_Italian;
                case HandheldLanguage.Portuguese:
                    return HandheldLanguages_Portuguese;
                case HandheldLanguage.Norwegian:
                    return HandheldLanguages_Norwegian;
                case HandheldLanguage.Japanese:
                    return HandheldLanguages_Japanese;
                case HandheldLanguage.TraditionalChinese:
                    return HandheldLanguages_TraditionalChinese;
                case HandheldLanguage.SimplifiedChinese:
                    return HandheldLanguages_SimplifiedChinese;
                default:
                    // The single-string ArgumentOutOfRangeException constructor treats its
                    // argument as the parameter name. This string becomes ParamName, and the
                    // message is the framework's generic out-of-range wording. The other mapping
                    // methods below follow the same pattern.
                    throw new ArgumentOutOfRangeException( "handheldLanguages" );
            }
        }

        /// <summary>
        /// These two entries both report a finished import. One is title-style and mentions XML
        /// File(s); the other is a sentence ending in a full stop. The error entry below mirrors
        /// the title form.
        /// </summary>
        [DefaultTranslation("Instrument Configuration XML File(s) Import Complete")]
        public string InstrumentConfigurationXMLFilesImportComplete
        {
            get{ return TranslateProperty(()=>InstrumentConfigurationXMLFilesImportComplete); }
        }
                        
        [DefaultTranslation("Instrument Configuration file import complete.")]
        public string InstrumentConfigurationFileImportComplete
        {
            get { return TranslateProperty(() => InstrumentConfigurationFileImportComplete); }
        }

        [DefaultTranslation("Instrument Configuration XML File(s) Import Error")]
        public string InstrumentConfigurationXMLFilesImportError
        {
            get { return TranslateProperty(()=>InstrumentConfigurationXMLFilesImportError); }
        }

        /// <summary>
        /// Days holds the bare word days, while UnitsDays further down holds (days) in parentheses.
        /// Pick the one whose punctuation fits the place it is shown.
        /// </summary>
        [DefaultTranslation("days")]
        public string Days
        {
            get { return TranslateProperty(()=>Days); }
        }

        [DefaultTranslation("Handheld Configuration")]
        public string HandheldConfiguration_Colon
        {
            get { return TranslateProperty(()=>HandheldConfiguration_Colon); }
        }

        [DefaultTranslation("Sampling mode")]
        public string SamplingMode
        {
            get { return TranslateProperty(()=>SamplingMode); }
        }

        [DefaultTranslation("Auto Stable Hold Enabled")]
        public string AutoStableHoldEnabled
        {
            get { return TranslateProperty(()=>AutoStableHoldEnabled); }
        }

        /// <summary>
        /// PasswordProtectCalibration and ProtectCalibrationOnHandheld further down word the same
        /// idea differently. They are independent entries.
        /// </summary>
        [DefaultTranslation("Password protect calibration")]
        public string PasswordProtectCalibration
        {
            get { return TranslateProperty(() => PasswordProtectCalibration); }
        }

        /// <summary>
        /// The colon is part of the literal, so a label built from this entry should not add
        /// another one. The same holds for Language, Sampling, AveragingMode, AutoShutoff,
        /// LoggingType, Latitude, Longitude and GroupName.
        /// </summary>
        [DefaultTranslation("Instrument Configuration Name:")]
        public string InstrumentConfigurationName
        {
            get { return TranslateProperty(()=>InstrumentConfigurationName); }
        }

        /// <summary>
        /// The HandheldLanguages_ block supplies language names as display labels.
        /// TranslateHandheldLanguages returns one of these properties for each enum case, so
        /// changing a label's text changes that method's output for the matching language.
        /// </summary>
        [DefaultTranslation("English")]
        public string HandheldLanguages_English
        {
            get { return TranslateProperty(()=>HandheldLanguages_English); }
        }

        [DefaultTranslation("Spanish")]
        public string HandheldLanguages_Spanish
        {
            get { return TranslateProperty(()=>HandheldLanguages_Spanish); }
        }

        [DefaultTranslation("French")]
        public string HandheldLanguages_French
        {
            get { return TranslateProperty(()=>HandheldLanguages_French); }
        }

        [DefaultTranslation("German")]
        public string HandheldLanguages_German
        {
            get { return TranslateProperty(()=>HandheldLanguages_German); }
        }

        [DefaultTranslation("Italian")]
        public string HandheldLanguages_Italian
        {
            get { return TranslateProperty(()=>HandheldLanguages_Italian); }
        }

        [DefaultTranslation("Portuguese")]
        public string HandheldLanguages_Portuguese
        {
            get { return TranslateProperty(()=>HandheldLanguages_Portuguese); }
        }

        [DefaultTranslation("Norwegian")]
        public string HandheldLanguages_Norwegian
        {
            get { return TranslateProperty(()=>HandheldLanguages_Norwegian); }
        }

        [DefaultTranslation("Japanese")]
        public string HandheldLanguages_Japanese
        {
            get { return TranslateProperty(()=>HandheldLanguages_Japanese); }
        }

        [DefaultTranslation("Traditional Chinese")]
        public string HandheldLanguages_TraditionalChinese
        {
            get { return TranslateProperty(()=>HandheldLanguages_TraditionalChinese); }
        }

        [DefaultTranslation("Simplified Chinese")]
        public string HandheldLanguages_SimplifiedChinese
        {
            get { return TranslateProperty(()=>HandheldLanguages_SimplifiedChinese); }
        }

        [DefaultTranslation("Polish")]
        public string HandheldLanguages_Polish
        {
            get { return TranslateProperty(()=>HandheldLanguages_Polish); }
        }

        [DefaultTranslation("Turkish")]
        public string HandheldLanguages_Turkish
        {
            get { return TranslateProperty(()=>HandheldLanguages_Turkish); }
        }


        /// <summary>
        /// Chooses between the Enabled and Disabled entries: true gives Enabled and false gives
        /// Disabled. The verb forms Enable and Disable, declared further down, are different
        /// entries and are not used here.
        /// </summary>
        public string TranslateIsAutoStableEnabled(bool isEnabled)
        {
            return isEnabled ? Enabled : Disabled;
        }

        [DefaultTranslation("Auto stable mode")]
        public string AutoStableMode
        {
            get { return TranslateProperty(()=>AutoStableMode); }
        }

        /// <summary>
        /// The sensor configuration headings are fixed literals. The range in the vented depth
        /// text, 0-10m, is plain text, not a value read from any setting, so it does not change if
        /// the sensor's range is configured differently.
        /// </summary>
        [DefaultTranslation("Chloride Sensor Configuration")]
        public string ChlorideSensorConfiguration
        {
            get { return TranslateProperty(()=>ChlorideSensorConfiguration); }
        }

        [DefaultTranslation("Ammonium Sensor Configuration")]
        public string AmmoniumSensorConfiguration
        {
            get { return TranslateProperty(()=>AmmoniumSensorConfiguration); }
        }

        [DefaultTranslation("Nitrate Sensor Configuration")]
        public string NitrateSensorConfiguration
        {
            get { return TranslateProperty(()=>NitrateSensorConfiguration); }
        }

        [DefaultTranslation("Vented Depth, 0-10m Sensor Configuration")]
        public string VentedDepth10mSensorConfiguration
        {
            get { return TranslateProperty(()=>VentedDepth10mSensorConfiguration); }
        }

        [DefaultTranslation("Turbidity Sensor Configuration")]
        public string TurbiditySensorConfiguration
        {
            get { return TranslateProperty(()=>TurbiditySensorConfiguration); }
        }

        [DefaultTranslation("ODO Sensor Configuration")]
        public string OdoSensorConfiguration
        {
            get { return TranslateProperty(()=>OdoSensorConfiguration); }
        }

        [DefaultTranslation("pH/ORP Sensor Configuration")]
        public string PhOrpSensorConfiguration
        {
            get { return TranslateProperty(()=>PhOrpSensorConfiguration); }
        }

        [DefaultTranslation("CT Sensor Configuration")]
        public string CtSensorConfiguration
        {
            get { return TranslateProperty(()=>CtSensorConfiguration); }
        }

        [DefaultTranslation("Page Setup")]
        public string PageSetup
        {
            get { return TranslateProperty(()=>PageSetup); }
        }

        /// <summary>
        /// Enabled and Disabled are the two values TranslateIsAutoStableEnabled returns. Any
        /// wording change here also appears wherever that method's result is shown.
        /// </summary>
        [DefaultTranslation("Enabled")]
        public string Enabled
        {
            get { return TranslateProperty(() => Enabled);}
        }

        [DefaultTranslation("Disabled")]
        public string Disabled
        {
            get { return TranslateProperty(() => Disabled); }
        }

        /// <summary>
        /// SamplingMode_Automatic and SamplingMode_Manual are the only two values
        /// TranslateSamplingMode can return. SamplingMode_Manual and the plain Manual property
        /// share the English text but are separate entries.
        /// </summary>
        [DefaultTranslation("Automatic")]
        public string SamplingMode_Automatic
        {
            get { return TranslateProperty(() => SamplingMode_Automatic);}
        }

        [DefaultTranslation("Manual")]
        public string SamplingMode_Manual
        {
            get { return TranslateProperty(() => SamplingMode_Manual);}
        }

        /// <summary>
        /// Maps a SamplingMode to one of the two entries just above. A value other than Automatic
        /// or Manual throws instead of falling back to a default text.
        /// </summary>
        public string TranslateSamplingMode(SamplingMode samplingMode)
        {
            switch( samplingMode )
            {
                // The namespace prefix is needed. Inside this class, the bare name SamplingMode in
                // an expression finds the string property SamplingMode, not the enum, so
                // SamplingMode.Automatic would be a member access on a string and would not
                // compile. The parameter type on the method line needs no prefix, because only
                // types are looked up in that position.
                case Enums.SamplingMode.Automatic:
                    return SamplingMode_Automatic;
                case Enums.SamplingMode.Manual:
                    return SamplingMode_Manual;
                default:
                    // An unmatched value throws with ParamName set to samplingMode, which lets a
                    // caller tell which mapping rejected the value.
                    throw new ArgumentOutOfRangeException( "samplingMode" );
            }
        }

        /// <summary>
        /// The single quotes are part of the literal, so the label shows the character between
        /// them. For example, the period entry displays as '.' including the quotes. The
        /// UseCommaAsTheRadix and UsePeriodAsTheRadix sentences further down embed the same quoted
        /// characters.
        /// </summary>
        [DefaultTranslation("'.'")]
        public string RadixType_Period
        {
            get { return TranslateProperty(() => RadixType_Period); }
        }

        [DefaultTranslation("','")]
        public string RadixType_Comma
        {
            get { return TranslateProperty(() => RadixType_Comma);}
        }

        /// <summary>
        /// Maps Comma to RadixType_Comma and Period to RadixType_Period. The order of the cases
        /// does not matter in a switch, and any other value throws with ParamName radixType.
        /// </summary>
        public string TranslateRadixType(RadixType radixType)
        {
            switch( radixType )
            {
                case RadixType.Comma:
                    return RadixType_Comma;
                case RadixType.Period:
                    return RadixType_Period;
                default:
                    throw new ArgumentOutOfRangeException( "radixType" );
            }
        }

        /// <summary>
        /// The enum members are spelled TwelveHour and TwentyFourHour because a C# identifier
        /// cannot start with a digit. The property names can hold 12Hour and 24Hour only because a
        /// prefix and underscore come first.
        /// </summary>
        [DefaultTranslation("12-Hour")]
        public string ClockType_12Hour
        {
            get { return TranslateProperty(() => ClockType_12Hour);}
        }

        [DefaultTranslation("24-Hour")]
        public string ClockType_24Hour
        {
            get { return TranslateProperty(() => ClockType_24Hour);}
        }

        /// <summary>
        /// Maps the two ClockType members to their entries; for example, TwelveHour returns
        /// ClockType_12Hour, whose English text is 12-Hour. Any other value throws with ParamName
        /// clockType.
        /// </summary>
        public string TranslateClockType(ClockType clockType)
        {
            switch( clockType )
            {
                case ClockType.TwelveHour:
                    return ClockType_12Hour;
                case ClockType.TwentyFourHour:
                    return ClockType_24Hour;
                default:
                    throw new ArgumentOutOfRangeException( "clockType" );
            }
        }

        [DefaultTranslation("Continuous")]
        public string LoggingType_Continuous
        {
            get { return TranslateProperty(() => LoggingType_Continuous);}
        }

        [DefaultTranslation("Single")]
        public string LoggingType_Single
        {
            get { return TranslateProperty(() => LoggingType_Single);}
        }

        /// <summary>
        /// Maps Continuous and Single to their entries, and any other value throws with ParamName
        /// loggingType.
        /// </summary>
        public string TranslateLoggingType(LoggingType loggingType)
        {
            switch( loggingType )
            {
                // The Enums prefix is needed for the same reason as in TranslateSamplingMode. This
                // class declares a string property named LoggingType further down, so the bare
                // name in an expression would find that property instead of the enum.
                case Enums.LoggingType.Continuous:
                    return LoggingType_Continuous;
                case Enums.LoggingType.Single:
                    return LoggingType_Single;
                default:
                    throw new ArgumentOutOfRangeException( "loggingType" );
            }
        }

        [DefaultTranslation("Nist")]
        public string PhBufferType_Nist
        {
            get { return TranslateProperty(() => PhBufferType_Nist);}
        }

        [DefaultTranslation("US")]
        public string PhBufferType_US
        {
            get { return TranslateProperty(() => PhBufferType_US);}
        }

        /// <summary>
        /// The method is named after the BufferType heading, but it takes the PhBufferType enum.
        /// Because no property is named PhBufferType, its cases need no namespace prefix, unlike
        /// SamplingMode and LoggingType. Values other than Nist and US throw with ParamName
        /// phBufferType.
        /// </summary>
        public string TranslateBufferType(PhBufferType phBufferType)
        {
            switch( phBufferType )
            {
                case PhBufferType.Nist:
                    return PhBufferType_Nist;
                case PhBufferType.US:
                    return PhBufferType_US;
                default:
                    throw new ArgumentOutOfRangeException( "phBufferType" );
            }
        }

        [DefaultTranslation("Buffer Type")]
        public string BufferType
        {
            get { return TranslateProperty(() => BufferType);}
        }

        /// <summary>
        /// The member name is in capitals and the English text is in capitals, but only the
        /// ToUpperInvariant call below guarantees capitals in every language.
        /// </summary>
        [DefaultTranslation("CONFIGURE INSTRUMENT")]
        public string CONFIGUREINSTRUMENT
        {
            // The looked-up text is upper-cased with invariant culture rules, so a translation
            // returned in mixed case still displays in capitals. Invariant rules ignore the
            // current culture's casing, so a lowercase i always becomes I, even in a Turkish
            // culture. This getter relies on TranslateProperty returning a string, because calling
            // the method on null would throw NullReferenceException.
            get { return TranslateProperty(() => CONFIGUREINSTRUMENT).ToUpperInvariant(); }
        }

        /// <summary>
        /// The ampersand is a plain character in the literal. Nothing in this class escapes it or
        /// treats it specially.
        /// </summary>
        [DefaultTranslation("Get & Send")]
        public string GetAndSend
        {
            get{ return TranslateProperty(() => GetAndSend); }
        }

        [DefaultTranslation("Get Current Configuration")]
        public string GetCurrentConfiguration
        {
            get{ return TranslateProperty(() => GetCurrentConfiguration); }
        }

        /// <summary>
        /// SaveAndSendConfigurationToDevice and the progress and result entries further down
        /// describe the same action at different stages. Each is a separate entry with no shared
        /// text.
        /// </summary>
        [DefaultTranslation("Save and Send Configuration to Device")]
        public string SaveAndSendConfigurationToDevice
        {
            get{ return TranslateProperty(() => SaveAndSendConfigurationToDevice); }
        }

        [DefaultTranslation("Print Instrument Configuration")]
        public string PrintInstrumentConfiguration
        {
            get{ return TranslateProperty(() => PrintInstrumentConfiguration); }
        }

        [DefaultTranslation("Print Configuration")]
        public string PrintConfiguration
        {
            get{ return TranslateProperty(() => PrintConfiguration); }
        }

        [DefaultTranslation("Export to XML")]
        public string ExportToXml
        {
            get{ return TranslateProperty(() => ExportToXml); }
        }

        [DefaultTranslation("Export to CSV")]
        public string ExportToCsv
        {
            get{ return TranslateProperty(() => ExportToCsv); }
        }

        [DefaultTranslation("Manage Site Groups")]
        public string ManageSiteGroups
        {
            get{ return TranslateProperty(() => ManageSiteGroups); }
        }

        [DefaultTranslation("Site Groups")]
        public string SiteGroups
        {
            get{ return TranslateProperty(() => SiteGroups); }
        }

        [DefaultTranslation("Create New Site Group")]
        public string CreateNewSiteGroup
        {
            get{ return TranslateProperty(() => CreateNewSiteGroup); }
        }
                             
        /// <summary>
        /// The field number in each of these two labels is fixed inside the literal. A third field
        /// would need a new entry rather than a number passed in.
        /// </summary>
        [DefaultTranslation("User Defined Field #1")]
        public string UserDefinedField1
        {
            get{ return TranslateProperty(() => UserDefinedField1);}
        }

        [DefaultTranslation("User Defined Field #2")]
        public string UserDefinedField2
        {
            get{ return TranslateProperty(() => UserDefinedField2);}
        }

        [DefaultTranslation("Open Configuration")]
        public string OpenConfiguration
        {
            get{ return TranslateProperty(() => OpenConfiguration);}
        }

        [DefaultTranslation("Management")]
        public string Management
        {
            get{ return TranslateProperty(() => Management); }
        }

        [DefaultTranslation("Create New Configuration")]
        public string CreateNewConfiguration
        {
            get{ return TranslateProperty(() => CreateNewConfiguration); }
        }

        [DefaultTranslation("Save Configuration")]
        public string SaveConfiguration
        {
            get{ return TranslateProperty(() => SaveConfiguration); }
        }

        /// <summary>
        /// Yes and No are stored lowercase, unlike OK and Cancel below. Callers get the case
        /// exactly as the lookup returns it.
        /// </summary>
        [DefaultTranslation("yes")]
        public string Yes
        {
            get{ return TranslateProperty(() => Yes); }
        }

        [DefaultTranslation("no")]
        public string No
        {
            get{ return TranslateProperty(()=>No); }
        }

        [DefaultTranslation("OK")]
        public string OK
        {
            get{ return TranslateProperty(() => OK); }
        }

        [DefaultTranslation("Cancel")]
        public string Cancel
        {
            get{ return TranslateProperty(() => Cancel); }
        }

        [DefaultTranslation("View Selected Configuration")]
        public string ViewSelectedConfiguration
        {
            get{ return TranslateProperty(() => ViewSelectedConfiguration); }
        }

        /// <summary>
        /// DeleteSelectedResults is the full action wording and Delete is the bare verb. Both are
        /// looked up independently.
        /// </summary>
        [DefaultTranslation("Delete Selected Results")]
        public string DeleteSelectedResults
        {
            get{ return TranslateProperty(() => DeleteSelectedResults); }
        }

        [DefaultTranslation("Delete")]
        public string Delete
        {
            get{ return TranslateProperty(() => Delete); }
        }

        /// <summary>
        /// The creation-date and name entries here label data, and Results labels the list that
        /// holds it. None of them formats a date or a value itself.
        /// </summary>
        [DefaultTranslation("Configuration Creation Date")]
        public string ConfigurationCreationDate
        {
            get{ return TranslateProperty(() => ConfigurationCreationDate); }
        }

        [DefaultTranslation("Configuration Name")]
        public string ConfigurationName
        {
            get{ return TranslateProperty(() => ConfigurationName); }
        }

        [DefaultTranslation("Results")]
        public string Results
        {
            get{ return TranslateProperty(() => Results); }
        }

        [DefaultTranslation("Enter configuration name")]
        public string EnterConfigurationName
        {
            get{ return TranslateProperty(() => EnterConfigurationName); }
        }

        /// <summary>
        /// EndDate and BeginningDate are labels only. Any date shown next to them is formatted
        /// somewhere else.
        /// </summary>
        [DefaultTranslation("End Date")]
        public string EndDate
        {
            get{ return TranslateProperty(() => EndDate); }
        }

        [DefaultTranslation("Beginning Date")]
        public string BeginningDate
        {
            get{ return TranslateProperty(() => BeginningDate); }
        }

        [DefaultTranslation("Select Instrument Configuration Settings to Modify")]
        public string SelectInstrumentConfigurationSettingsToModify
        {
            get{ return TranslateProperty(() => SelectInstrumentConfigurationSettingsToModify); }
        }

        [DefaultTranslation("View Selected Site Group")]
        public string ViewSelectedSiteGroup
        {
            get{ return TranslateProperty(() => ViewSelectedSiteGroup); }
        }

        [DefaultTranslation("Clear")]
        public string Clear
        {
            get{ return TranslateProperty(() => Clear); }
        }

        /// <summary>
        /// GpsCoordinate, GpsLocation and GPSIfEquipped are three different entries. Only
        /// GpsLocation states the expected format, decimal degrees, in its text.
        /// </summary>
        [DefaultTranslation("GPS Coordinate")]
        public string GpsCoordinate
        {
            get{ return TranslateProperty(() => GpsCoordinate); }
        }

        [DefaultTranslation("Site Creation Date")]
        public string SiteCreationDate
        {
            get{ return TranslateProperty(() => SiteCreationDate); }
        }

        [DefaultTranslation("Site Name")]
        public string SiteName
        {
            get{ return TranslateProperty(() => SiteName); }
        }

        [DefaultTranslation("Sites Included in Group")]
        public string SitesIncludedInGroup
        {
            get{ return TranslateProperty(() => SitesIncludedInGroup); }
        }

        [DefaultTranslation("Enter Site Group Name")]
        public string EnterSiteGroupName
        {
            get{ return TranslateProperty(() => EnterSiteGroupName); }
        }

        [DefaultTranslation("Site Group Name")]
        public string SiteGroupName
        {
            get{ return TranslateProperty(() => SiteGroupName); }
        }

        [DefaultTranslation("Select Site Group to Modify")]
        public string SelectSiteGroupToModify
        {
            get{ return TranslateProperty(() => SelectSiteGroupToModify); }
        }

        [DefaultTranslation("Save Site Group")]
        public string SaveSiteGroup
        {
            get{ return TranslateProperty(() => SaveSiteGroup); }
        }

        [DefaultTranslation("Save")]
        public string Save_extra
        {
            get{ return TranslateProperty(() => Save_extra); }
        }

        [DefaultTranslation("No sites are currently available within this group")]
        public string NoSitesAreCurrentlyAvailableWithinThisGroup
        {
            get{ return TranslateProperty(() => NoSitesAreCurrentlyAvailableWithinThisGroup); }
        }

        [DefaultTranslation("Site Picture")]
        public string SitePicture
        {
            get{ return TranslateProperty(() => SitePicture); }
        }

        /// <summary>
        /// The colon and the drag-and-drop hint are part of this literal and the next one. A screen
        /// that does not support dragging would need a different entry, because the hint cannot be
        /// removed through this class.
        /// </summary>
        [DefaultTranslation("All Sites Available after Filter (Drag and Drop here):")]
        public string AllSitesAvailableAfterFiltered
        {
            get{ return TranslateProperty(() => AllSitesAvailableAfterFiltered); }
        }

        [DefaultTranslation("Sites Included in Group (Drag and Drop here):")]
        public string SitesIncludedInGroupDragAndDrop
        {
            get{ return TranslateProperty(() => SitesIncludedInGroupDragAndDrop); }
        }

        [DefaultTranslation("Enter new group name")]
        public string EnterNewGroupName
        {
            get{ return TranslateProperty(() => EnterNewGroupName); }
        }

        [DefaultTranslation("Group Name:")]
        public string GroupName
        {
            get{ return TranslateProperty(() => GroupName); }
        }

        [DefaultTranslation("Enter site description")]
        public string EnterSiteDescription
        {
            get{ return TranslateProperty(() => EnterSiteDescription); }
        }

        [DefaultTranslation("Enter site name")]
        public string EnterSiteName
        {
            get{ return TranslateProperty(() => EnterSiteName); }
        }

        [DefaultTranslation("Site Description")]
        public string SiteDescription
        {
            get{ return TranslateProperty(() => SiteDescription); }
        }

        [DefaultTranslation("Configure Site Group")]
        public string ConfigureSiteGroup
        {
            get{ return TranslateProperty(() => ConfigureSiteGroup); }
        }

        [DefaultTranslation("View Selected Site")]
        public string ViewSelectedSite
        {
            get{ return TranslateProperty(() => ViewSelectedSite); }
        }

        [DefaultTranslation("Select Site to Modify")]
        public string SelectSiteToModify
        {
            get{ return TranslateProperty(() => SelectSiteToModify); }
        }

        [DefaultTranslation("Use Selected Results")]
        public string UseSelectedResults
        {
            get{ return TranslateProperty(() => UseSelectedResults); }
        }

        /// <summary>
        /// The degree sign is a non-ASCII character inside the literal. This source file has to be
        /// saved and compiled in an encoding that keeps it, or the default text changes.
        /// EnterLongitude further down has no such sign.
        /// </summary>
        [DefaultTranslation("Enter Latitude (°)")]
        public string EnterLatitude
        {
            get{ return TranslateProperty(() => EnterLatitude); }
        }

        [DefaultTranslation("Latitude:")]
        public string Latitude
        {
            get{ return TranslateProperty(() => Latitude); }
        }

        [DefaultTranslation("Enter Longitude")]
        public string EnterLongitude
        {
            get{ return TranslateProperty(() => EnterLongitude); }
        }

        [DefaultTranslation("Longitude:")]
        public string Longitude
        {
            get{ return TranslateProperty(() => Longitude); }
        }

        [DefaultTranslation("GPS Location (Decimal Degrees)")]
        public string GpsLocation
        {
            get{ return TranslateProperty(() => GpsLocation); }
        }

        [DefaultTranslation("Enter custom field text")]
        public string EnterCustomFieldText
        {
            get{ return TranslateProperty(() => EnterCustomFieldText); }
        }

        [DefaultTranslation("Custom Fields")]
        public string CustomFields
        {
            get{ return TranslateProperty(() => CustomFields); }
        }

        [DefaultTranslation("Create or Modify Site")]
        public string CreateOrModifySite
        {
            get{ return TranslateProperty(() => CreateOrModifySite); }
        }

        [DefaultTranslation("Delete Selected User")]
        public string DeleteSelectedUser
        {
            get{ return TranslateProperty(() => DeleteSelectedUser); }
        }

        [DefaultTranslation("Click here to add a Site Picture")]
        public string ClickHereToAddASitePicture
        {
            get{ return TranslateProperty(() => ClickHereToAddASitePicture); }
        }

        /// <summary>
        /// Enable and Disable are verb labels for actions. TranslateIsAutoStableEnabled uses the
        /// adjective entries Enabled and Disabled instead.
        /// </summary>
        [DefaultTranslation("Enable")]
        public string Enable
        {
            get{ return TranslateProperty(() => Enable); }
        }

        [DefaultTranslation("Disable")]
        public string Disable
        {
            get{ return TranslateProperty(() => Disable); }
        }

        [DefaultTranslation("Protect calibration on instrument")]
        public string ProtectCalibrationOnHandheld
        {
            get{ return TranslateProperty(() => ProtectCalibrationOnHandheld); }
        }
        
        /// <summary>
        /// The radix sentences quote the same characters as the RadixType_ labels. Changing the
        /// quoting in one place does not change it in the other.
        /// </summary>
        [DefaultTranslation("Use ',' as the radix")]
        public string UseCommaAsTheRadix
        {
            get{ return TranslateProperty(() => UseCommaAsTheRadix); }
        }

        [DefaultTranslation("Use '.' as the radix")]
        public string UsePeriodAsTheRadix
        {
            get{ return TranslateProperty(() => UsePeriodAsTheRadix); }
        }

        /// <summary>
        /// Language, OverrideLanguageSettings and UsePcLanguageSettings label the handheld language
        /// choice. The language names themselves come from the HandheldLanguages_ entries through
        /// TranslateHandheldLanguages.
        /// </summary>
        [DefaultTranslation("Language:")]
        public string Language
        {
            get{ return TranslateProperty(() => Language); }
        }

        [DefaultTranslation("Override Language Settings")]
        public string OverrideLanguageSettings
        {
            get{ return TranslateProperty(() => OverrideLanguageSettings); }
        }

        [DefaultTranslation("Use PC Language Settings")]
        public string UsePcLanguageSettings
        {
            get{ return TranslateProperty(() => UsePcLanguageSettings); }
        }

        /// <summary>
        /// TimeFormat is the heading shown above the two ClockType labels that TranslateClockType
        /// returns.
        /// </summary>
        [DefaultTranslation("Time Format")]
        public string TimeFormat
        {
            get{ return TranslateProperty(() => TimeFormat); }
        }

        [DefaultTranslation("Setup Available User IDs")]
        public string SetupAvailableUserIds
        {
            get{ return TranslateProperty(() => SetupAvailableUserIds); }
        }

        [DefaultTranslation("Sampling:")]
        public string Sampling
        {
            get{ return TranslateProperty(() => Sampling); }
        }

        [DefaultTranslation("Averaging Mode:")]
        public string AveragingMode
        {
            get{ return TranslateProperty(() => AveragingMode); }
        }

        [DefaultTranslation("Enter handheld name")]
        public string EnterHandheldName
        {
            get{ return TranslateProperty(() => EnterHandheldName); }
        }

        [DefaultTranslation("User IDs")]
        public string UserIDs
        {
            get{ return TranslateProperty(() => UserIDs); }
        }

        [DefaultTranslation("General Handheld Settings")]
        public string GeneralHandheldSettings
        {
            get{ return TranslateProperty(() => GeneralHandheldSettings); }
        }

        /// <summary>
        /// The unit hints, (days), (HH:mm) and (mm:ss), are display text only. Their letter
        /// patterns are not used as date or time format strings anywhere in this class.
        /// </summary>
        [DefaultTranslation("(days)")]
        public string UnitsDays
        {
            get{ return TranslateProperty(() => UnitsDays); }
        }

        [DefaultTranslation("Logging Interval")]
        public string LoggingInterval
        {
            get{ return TranslateProperty(() => LoggingInterval); }
        }

        [DefaultTranslation("Use Recalibration Prompt")]
        public string UseRecalibrationPrompt
        {
            get{ return TranslateProperty(() => UseRecalibrationPrompt); }
        }

        [DefaultTranslation("Recalibration Prompt Interval")]
        public string RecalibrationPromptInterval
        {
            get{ return TranslateProperty(() => RecalibrationPromptInterval); }
        }

        /// <summary>
        /// PowerSavingEnabled, PowerSaving, AutoShutoff and EnablePowerSaving describe one setting.
        /// EnablePowerSaving reads Enable Auto Shutoff, so its name and its wording differ.
        /// </summary>
        [DefaultTranslation("Power Saving Enabled")]
        public string PowerSavingEnabled
        {
            get{ return TranslateProperty(() => PowerSavingEnabled); }
        }

        [DefaultTranslation("Enter instrument configuration name")]
        public string EnterInstrumentConfigurationName
        {
            get{ return TranslateProperty(() => EnterInstrumentConfigurationName); }
        }

        [DefaultTranslation("Instrument Configuration")]
        public string InstrumentConfiguration
        {
            get{ return TranslateProperty(() => InstrumentConfiguration); }
        }

        /// <summary>
        /// In (HH:mm), the capital HH and lowercase mm are literal characters in the hint text, and
        /// they are shown exactly as written.
        /// </summary>
        [DefaultTranslation("(HH:mm)")]
        public string UnitsHHmm
        {
            get{ return TranslateProperty(() => UnitsHHmm); }
        }

        [DefaultTranslation("Auto shutoff:")]
        public string AutoShutoff
        {
            get{ return TranslateProperty(() => AutoShutoff); }
        }

        [DefaultTranslation("Enable Auto Shutoff")]
        public string EnablePowerSaving
        {
            get{ return TranslateProperty(() => EnablePowerSaving); }
        }

        [DefaultTranslation("Power Saving")]
        public string PowerSaving
        {
            get{ return TranslateProperty(() => PowerSaving); }
        }

        [DefaultTranslation("Specify User Defined Fields to Send")]
        public string SpecifyUserDefinedFieldsToSend
        {
            get{ return TranslateProperty(() => SpecifyUserDefinedFieldsToSend); }
        }

        [DefaultTranslation("User Defined Fields")]
        public string UserDefinedFields
        {
            get{ return TranslateProperty(() => UserDefinedFields); }
        }

        /// <summary>
        /// This string property has the same name as the LoggingType enum. That is why
        /// TranslateLoggingType above has to write the enum's cases with the Enums prefix.
        /// </summary>
        [DefaultTranslation("Logging Type:")]
        public string LoggingType
        {
            get{ return TranslateProperty(() => LoggingType); }
        }

        /// <summary>
        /// (mm:ss) is a minutes-and-seconds hint, while Seconds further down holds only (seconds).
        /// They are separate entries.
        /// </summary>
        [DefaultTranslation("(mm:ss)")]
        public string Unitsmmss
        {
            get{ return TranslateProperty(() => Unitsmmss); }
        }

        [DefaultTranslation("Logging")]
        public string Logging
        {
            get{ return TranslateProperty(() => Logging); }
        }

        [DefaultTranslation("Auto Stability")]
        public string AutomaticStable
        {
            get{ return TranslateProperty(() => AutomaticStable); }
        }

        [DefaultTranslation("Are you sure?")]
        public string AreYouSure
        {
            get{ return TranslateProperty(() => AreYouSure); }
        }

        /// <summary>
        /// This question and AllUnsavedWorkWillBeLost below are separate sentences. A leave-page
        /// prompt has to combine them itself.
        /// </summary>
        [DefaultTranslation("Are you sure you want to leave this page?")]
        public string AreYouSureYouWouldLikeToLeaveThisPage
        {
            get{ return TranslateProperty(() => AreYouSureYouWouldLikeToLeaveThisPage); }
        }

        [DefaultTranslation("All unsaved work will be lost.")]
        public string AllUnsavedWorkWillBeLost
        {
            get{ return TranslateProperty(() => AllUnsavedWorkWillBeLost); }
        }

        [DefaultTranslation("Field")]
        public string Field
        {
            get{ return TranslateProperty(() => Field); }
        }

        [DefaultTranslation("Error")]
        public string Error
        {
            get{ return TranslateProperty(() => Error); }
        }

        /// <summary>
        /// This full-sentence requirement and MustEnterASiteName further down word the same rule
        /// differently. Neither includes the name that was entered.
        /// </summary>
        [DefaultTranslation("A site name is required. Please specify a new site name before saving.")]
        public string ASiteNameIsRequiredPleaseSpecifyANewSiteNameBeforeSaving
        {
            get{ return TranslateProperty(() => ASiteNameIsRequiredPleaseSpecifyANewSiteNameBeforeSaving); }
        }

        [DefaultTranslation("Success")]
        public string Success
        {
            get{ return TranslateProperty(() => Success); }
        }

        [DefaultTranslation("All site changes have been saved.")]
        public string AllSiteChangesHaveBeenSaved
        {
            get{ return TranslateProperty(() => AllSiteChangesHaveBeenSaved); }
        }

        [DefaultTranslation("Must enter a site name")]
        public string MustEnterASiteName
        {
            get{ return TranslateProperty(() => MustEnterASiteName); }
        }

        [DefaultTranslation("Site name contains invalid characters")]
        public string SiteNameContainsInvalidCharacters
        {
            get{ return TranslateProperty(() => SiteNameContainsInvalidCharacters); }
        }

        [DefaultTranslation("Site name is not unique")]
        public string SiteNameIsNotUnique
        {
            get{ return TranslateProperty(() => SiteNameIsNotUnique); }
        }

        /// <summary>
        /// The site-name and coordinate validation messages carry no placeholders. They report
        /// which check failed but not the value that failed it.
        /// </summary>
        [DefaultTranslation("Latitude is not a valid number")]
        public string LatitudeIsNotAValidNumber
        {
            get{ return TranslateProperty(() => LatitudeIsNotAValidNumber); }
        }

        /// <summary>
        /// The limits -90 and 90 are part of the literal, not values read from any setting. If the
        /// latitude limits used elsewhere changed, this text would still show the old numbers. The
        /// longitude entry below works the same way with -180 and 180.
        /// </summary>
        [DefaultTranslation("Latitude must be between -90 and 90")]
        public string LatitudeMustBeBetweenMinAndMax
        {
            get{ return TranslateProperty(() => LatitudeMustBeBetweenMinAndMax); }
        }

        [DefaultTranslation("Longitude is not a valid number")]
        public string LongitudeIsNotAValidNumber
        {
            get{ return TranslateProperty(() => LongitudeIsNotAValidNumber); }
        }

        [DefaultTranslation("Longitude must be between -180 and 180")]
        public string LongitudeMustBeBetweenMinAndMax
        {
            get{ return TranslateProperty(() => LongitudeMustBeBetweenMinAndMax); }
        }

        [DefaultTranslation("Are you sure you want to delete the selected site?")]
        public string AreYouSureYouWouldLikeToDeleteTheSelectedSite
        {
            get{ return TranslateProperty(() => AreYouSureYouWouldLikeToDeleteTheSelectedSite); }
        }

        [DefaultTranslation("Site deleted")]
        public string SiteDeleted
        {
            get{ return TranslateProperty(() => SiteDeleted); }
        }

        /// <summary>
        /// The uniqueness message asks for a new name but does not include the name that clashed.
        /// Any detail has to come from the caller.
        /// </summary>
        [DefaultTranslation("Selected Site Group name is not unique. Please enter a unique site group name before continuing.")]
        public string SelectedSiteGroupIsNotUnique
        {
            get{ return TranslateProperty(() => SelectedSiteGroupIsNotUnique); }
        }

        [DefaultTranslation("Site group saved successfully!")]
        public string SiteGroupSavedSuccessfully
        {
            get{ return TranslateProperty(() => SiteGroupSavedSuccessfully); }
        }

        /// <summary>
        /// The maximum-sites message states no number. The limit itself is not part of this text.
        /// </summary>
        [DefaultTranslation("The maximum number of sites has been reached")]
        public string TheMaximumNumberOfSitesHasBeenReached
        {
            get{ return TranslateProperty(() => TheMaximumNumberOfSitesHasBeenReached); }
        }

        [DefaultTranslation("Please enter a name for your site group")]
        public string PleaseEnterANameForYourSiteGroup
        {
            get{ return TranslateProperty(() => PleaseEnterANameForYourSiteGroup); }
        }

        [DefaultTranslation("Are you sure you want to delete the selected results?")]
        public string AreYouSureYouWouldLikeToDeleteTheSelectedResults
        {
            get{ return TranslateProperty(() => AreYouSureYouWouldLikeToDeleteTheSelectedResults); }
        }

        /// <summary>
        /// The asterisks are part of the literal and are translated and displayed along with the
        /// words.
        /// </summary>
        [DefaultTranslation("* Site group has been deleted *")]
        public string SiteGroupHasBeenDeleted
        {
            get{ return TranslateProperty(() => SiteGroupHasBeenDeleted); }
        }

        /// <summary>
        /// The text starts lowercase and contains no count, so any number shown with it comes from
        /// the caller.
        /// </summary>
        [DefaultTranslation("result(s) deleted")]
        public string ResultsDeleted
        {
            get{ return TranslateProperty(() => ResultsDeleted); }
        }

        /// <summary>
        /// This question and AnyUnsavedChangedWillBeLost below form a two-part confirmation. Each
        /// part is looked up on its own.
        /// </summary>
        [DefaultTranslation("Are you sure that you want to create a new Instrument Configuration?")]
        public string AreYouSureThatYouWouldLikeToCreateANewInstrumentConfiguration
        {
            get{ return TranslateProperty(() => AreYouSureThatYouWouldLikeToCreateANewInstrumentConfiguration); }
        }

        [DefaultTranslation("Any unsaved changes will be lost")]
        public string AnyUnsavedChangedWillBeLost
        {
            get{ return TranslateProperty(() => AnyUnsavedChangedWillBeLost); }
        }

        /// <summary>
        /// The retrieved messages come both as a combined sentence ending with Press 'OK' to
        /// continue and as separate pieces, InstrumentConfigurationSettingsHaveBeenRetrieved and
        /// PressOkToContinue further down. The two forms are independent entries.
        /// </summary>
        [DefaultTranslation("Instrument Configuration Settings Retrieved")]
        public string InstrumentConfigurationSettingsRetrieved
        {
            get{ return TranslateProperty(() => InstrumentConfigurationSettingsRetrieved); }
        }

        [DefaultTranslation("Instrument Configuration Settings have been retrieved. Press 'OK' to continue.")]
        public string InstrumentConfigurationSettingsRetrievedPressOkToContinue
        {
            get{ return TranslateProperty(() => InstrumentConfigurationSettingsRetrievedPressOkToContinue); }
        }

        [DefaultTranslation("Cannot save")]
        public string CannotSave
        {
            get{ return TranslateProperty(() => CannotSave); }
        }

        [DefaultTranslation("Save Completed")]
        public string SaveCompleted
        {
            get{ return TranslateProperty(() => SaveCompleted); }
        }

        [DefaultTranslation("Instrument configuration settings have been saved. Press 'OK' to continue.")]
        public string InstrumentConfigurationSettingsHaveBeenSavedPressOKToContinue
        {
            get{ return TranslateProperty(() => InstrumentConfigurationSettingsHaveBeenSavedPressOKToContinue); }
        }

        [DefaultTranslation("Please enter a valid instrument configuration name before continuing.")]
        public string PleaseFixErrorsBeforeSaving
        {
            get{ return TranslateProperty(() => PleaseFixErrorsBeforeSaving); }
        }

        /// <summary>
        /// InstrumentConfigurationSent and InstrumentConfigurationSettingsSent further down have
        /// identical English text but are separate properties. Each is looked up under its own
        /// name, so their translations can differ.
        /// </summary>
        [DefaultTranslation("Instrument Configuration Settings Sent")]
        public string InstrumentConfigurationSent
        {
            get{ return TranslateProperty(() => InstrumentConfigurationSent); }
        }

        /// <summary>
        /// This combined sentence and the split pair InstrumentConfigurationSentToHandheld plus
        /// PressOkToContinue further down give two ways to build the same message.
        /// </summary>
        [DefaultTranslation("Instrument Configuration Settings have been sent to the handheld. Press 'OK' to continue.")]
        public string InstrumentConfigurationSentToHandheldPressOkToContinue
        {
            get{ return TranslateProperty(() => InstrumentConfigurationSentToHandheldPressOkToContinue); }
        }

        /// <summary>
        /// ImageFiles is a label only. Any file-type filter pattern placed beside it is built
        /// somewhere else.
        /// </summary>
        [DefaultTranslation("Image Files")]
        public string ImageFiles
        {
            get{ return TranslateProperty(() => ImageFiles); }
        }

        [DefaultTranslation("Enter new User ID")]
        public string EnterNewUserId
        {
            get{ return TranslateProperty(() => EnterNewUserId); }
        }
                      
        /// <summary>
        /// CantAddUser pairs with UserAlreadyExists as a heading and a reason. CantAddField and
        /// FieldAlreadyExists below form the same pair for user-defined fields.
        /// </summary>
        [DefaultTranslation("Cannot add user")]
        public string CantAddUser
        {
            get{ return TranslateProperty(() => CantAddUser); }
        }

        [DefaultTranslation("User already exists.")]
        public string UserAlreadyExists
        {
            get{ return TranslateProperty(() => UserAlreadyExists); }
        }

        /// <summary>
        /// The text ends with a colon and has no placeholder, so the names of the configurations
        /// that use the user have to be appended after it by the caller. The matching user-defined
        /// field entry below works the same way.
        /// </summary>
        [DefaultTranslation("Cannot delete user because it is used by the following configurations:")]
        public string CannotDeleteUserBecauseItIsInUse
        {
            get{ return TranslateProperty(() => CannotDeleteUserBecauseItIsInUse); }
        }

        [DefaultTranslation("Are you sure you want to delete the selected user ID?")]
        public string AreYouSureYouWouldLikeToDeleteTheSelectedUserId
        {
            get{ return TranslateProperty(() => AreYouSureYouWouldLikeToDeleteTheSelectedUserId); }
        }

        [DefaultTranslation("Enter new User Defined Field")]
        public string EnterNewUserDefinedField
        {
            get{ return TranslateProperty(() => EnterNewUserDefinedField); }
        }

        [DefaultTranslation("Cannot add field")]
        public string CantAddField
        {
            get{ return TranslateProperty(() => CantAddField);}
        }

        [DefaultTranslation("Field already exists.")]
        public string FieldAlreadyExists
        {
            get{ return TranslateProperty(() => FieldAlreadyExists); }
        }

        [DefaultTranslation("Cannot delete user defined field because it is used by the following configurations:")]
        public string CanotDeleteUserDefinedFieldBecauseItIsUsedByTheFollowingConfigurations
        {
            get{ return TranslateProperty(() => CanotDeleteUserDefinedFieldBecauseItIsUsedByTheFollowingConfigurations); }
        }

        [DefaultTranslation("Are you sure you want to delete the selected user defined field?")]
        public string AreYouSureYouWouldLikeToDeleteTheSelectedUserDefinedField
        {
            get{ return TranslateProperty(() => AreYouSureYouWouldLikeToDeleteTheSelectedUserDefinedField); }
        }

        /// <summary>
        /// This prompt and ConfigurationNameIsNotUnique below report different name problems.
        /// Neither includes the name entered.
        /// </summary>
        [DefaultTranslation("Please enter a name for your configuration settings")]
        public string PleaseEnterANameForYourConfigurationSettings
        {
            get{ return TranslateProperty(() => PleaseEnterANameForYourConfigurationSettings); }
        }

        [DefaultTranslation("Configuration name is not unique")]
        public string ConfigurationNameIsNotUnique
        {
            get{ return TranslateProperty(() => ConfigurationNameIsNotUnique); }
        }

        [DefaultTranslation("Instrument Configuration Settings Sent")]
        public string InstrumentConfigurationSettingsSent
        {
            get{ return TranslateProperty(() => InstrumentConfigurationSettingsSent); }
        }

        [DefaultTranslation("Instrument Configuration Settings have been sent to the handheld.")]
        public string InstrumentConfigurationSentToHandheld
        {
            get{ return TranslateProperty(() => InstrumentConfigurationSentToHandheld); }
        }

        [DefaultTranslation("Press 'OK' to continue.")]
        public string PressOkToContinue
        {
            get{ return TranslateProperty(() => PressOkToContinue); }
        }

        [DefaultTranslation("Instrument Configuration Settings have been retrieved.")]
        public string InstrumentConfigurationSettingsHaveBeenRetrieved
        {
            get{ return TranslateProperty(() => InstrumentConfigurationSettingsHaveBeenRetrieved); }
        }

        /// <summary>
        /// The two progress messages describe retrieving and sending. Unlike the completion
        /// messages, they have no separate Press 'OK' to continue piece.
        /// </summary>
        [DefaultTranslation("The instrument configuration settings are being retrieved")]
        public string TheInstrumentConfigurationSettingsAreBeingRetrieved
        {
            get{ return TranslateProperty(() => TheInstrumentConfigurationSettingsAreBeingRetrieved); }
        }

        [DefaultTranslation("The instrument configuration settings are being saved and sent to the handheld.")]
        public string TheInstrumentConfigurationSettingsAreBeingSavedAndSentToTheHandheld
        {
            get{ return TranslateProperty(() => TheInstrumentConfigurationSettingsAreBeingSavedAndSentToTheHandheld); }
        }

        [DefaultTranslation("GPS (if equipped)")]
        public string GPSIfEquipped
        {
            get{ return TranslateProperty(() => GPSIfEquipped); }
        }

        [DefaultTranslation("Radix")]
        public string Radix
        {
            get{ return TranslateProperty(() => Radix); }
        }

        /// <summary>
        /// Backlight reads LCD Backlight, and LcdBrightness is a separate setting label.
        /// TranslateBacklightMode returns the Auto and Manual entries below, not these headings.
        /// </summary>
        [DefaultTranslation("LCD Backlight")]
        public string Backlight
        {
            get{ return TranslateProperty(() => Backlight); }
        }

        /// <summary>
        /// Auto and Manual are the two values TranslateBacklightMode can return. Manual is a
        /// separate entry from SamplingMode_Manual even though their English text is the same.
        /// </summary>
        [DefaultTranslation("Auto")]
        public string Auto
        {
            get{ return TranslateProperty(() => Auto); }
        }

        [DefaultTranslation("Manual")]
        public string Manual
        {
            get{ return TranslateProperty(() => Manual); }
        }

        [DefaultTranslation("LCD Brightness")]
        public string LcdBrightness
        {
            get{ return TranslateProperty(() => LcdBrightness); }
        }

        /// <summary>
        /// On and Off are the two values TranslateGpsMode can return.
        /// </summary>
        [DefaultTranslation("On")]
        public string On
        {
            get{ return TranslateProperty(() => On); }
        }

        [DefaultTranslation("Off")]
        public string Off
        {
            get{ return TranslateProperty(() => Off); }
        }

        /// <summary>
        /// SalinitySettings and BackupSalinity are headings only. No salinity value is formatted
        /// here.
        /// </summary>
        [DefaultTranslation("Salinity Settings")]
        public string SalinitySettings
        {
            get{ return TranslateProperty(() => SalinitySettings); }
        }

        [DefaultTranslation("Backup Salinity")]
        public string BackupSalinity
        {
            get{ return TranslateProperty(() => BackupSalinity); }
        }

        [DefaultTranslation("Calibration")]
        public string Calibration
        {
            get{ return TranslateProperty(() => Calibration); }
        }

        [DefaultTranslation("Auto Stable")]
        public string AutoStable
        {
            get{ return TranslateProperty(() => AutoStable); }
        }

        /// <summary>
        /// The auto-stable sub-options read Hold all readings and Audio enabled. Their member
        /// names, EnableAutoStableHold and AutoStableAudio, do not match that wording.
        /// </summary>
        [DefaultTranslation("Hold all readings")]
        public string EnableAutoStableHold
        {
            get{ return TranslateProperty(() => EnableAutoStableHold); }
        }

        [DefaultTranslation("Audio enabled")]
        public string AutoStableAudio
        {
            get{ return TranslateProperty(() => AutoStableAudio); }
        }

        [DefaultTranslation("Continuous mode")]
        public string ContinuousMode
        {
            get{ return TranslateProperty(() => ContinuousMode); }
        }

        [DefaultTranslation("Log samples")]
        public string LogSamples
        {
            get{ return TranslateProperty(() => LogSamples); }
        }

        /// <summary>
        /// SamplePeriod pairs with the Seconds unit hint, and SampleCount is a plain count label
        /// without units.
        /// </summary>
        [DefaultTranslation("Sample period")]
        public string SamplePeriod
        {
            get{ return TranslateProperty(() => SamplePeriod); }
        }

        [DefaultTranslation("Sample count")]
        public string SampleCount
        {
            get{ return TranslateProperty(() => SampleCount); }
        }

        [DefaultTranslation("(seconds)")]
        public string Seconds
        {
            get{ return TranslateProperty(() => Seconds); }
        }

        /// <summary>
        /// Percent and MeasurementUnits are the two values TranslateStabilityValueType can return.
        /// Changing their wording changes how every stability type is shown.
        /// </summary>
        [DefaultTranslation("Percent")]
        public string Percent
        {
            get{ return TranslateProperty(() => Percent); }
        }

        [DefaultTranslation("Measurement Units")]
        public string MeasurementUnits
        {
            get{ return TranslateProperty(() => MeasurementUnits); }
        }

        [DefaultTranslation("Stability Type")]
        public string StabilityType
        {
            get{ return TranslateProperty(() => StabilityType); }
        }

        /// <summary>
        /// Only Percentage has its own case. Every other value, including any member added to the
        /// enum later or a number that matches no member, falls to the default branch and returns
        /// MeasurementUnits. Unlike most of the mapping methods above, this one never throws. For
        /// example, Percentage gives Percent, and any other value gives Measurement Units.
        /// </summary>
        public string TranslateStabilityValueType(StabilityValueType stabilityValueType)
        {
            switch( stabilityValueType )
            {
                case StabilityValueType.Percentage:
                    return Percent;
                default:
                    return MeasurementUnits;
            }
        }

        [DefaultTranslation("Conductivity Configuration")]
        public string ConductivityConfiguration
        {
            get{ return TranslateProperty(() => ConductivityConfiguration); }
        }

        [DefaultTranslation("Temperature Configuration")]
        public string TemperatureConfiguration
        {
            get{ return TranslateProperty(() => TemperatureConfiguration); }
        }

        [DefaultTranslation("pH Configuration")]
        public string PhConfiguration
        {
            get{ return TranslateProperty(() => PhConfiguration); }
        }

        [DefaultTranslation("ORP Configuration")]
        public string OrpConfiguration
        {
            get{ return TranslateProperty(() => OrpConfiguration); }
        }

        /// <summary>
        /// Auto returns the Auto entry, and every other value returns Manual. No value throws, so a
        /// new BacklightMode member would display as Manual without any change here.
        /// </summary>
        public string TranslateBacklightMode(BacklightMode backlightMode)
        {
            switch( backlightMode)
            {
                case BacklightMode.Auto:
                    return Auto;
                default:
                    return Manual;
            }
        }
                   
        /// <summary>
        /// On returns the On entry, and every other value returns Off, including any later GpsMode
        /// member. This method never throws.
        /// </summary>
        public string TranslateGpsMode(GpsMode gpsMode)
        {
            switch( gpsMode)
            {
                case GpsMode.On:
                    return On;
                default:
                    return Off;
            }
        }

        public string TranslateAveragingMode(AveragingMode averagingMode)
        {
            // The result is the enum's own ToString text and is not passed through
            // TranslateProperty. The averaging mode therefore reads the same in every language,
            // and renaming an AveragingMode member changes what is displayed.
            return averagingMode.ToString();
        }

        /// <summary>
        /// IndividualSites and AllSelectedSites label two ways of applying a choice. Available,
        /// Selected and Maximum below are column or limit labels with no numbers in them.
        /// </summary>
        [DefaultTranslation("Individual Sites")]
        public string IndividualSites
        {
            get{ return TranslateProperty(() => IndividualSites); }
        }

        [DefaultTranslation("All Selected Sites")]
        public string AllSelectedSites
        {
            get{ return TranslateProperty(() => AllSelectedSites); }
        }

        [DefaultTranslation("Available")]
        public string Available
        {
            get{ return TranslateProperty(() => Available); }
        }

        [DefaultTranslation("Selected")]
        public string Selected
        {
            get{ return TranslateProperty(() => Selected); }
        }

        [DefaultTranslation("Maximum")]
        public string Maximum
        {
            get{ return TranslateProperty(() => Maximum); }
        }

        /// <summary>
        /// The text ends with a colon and has no placeholder, so the configuration names that
        /// follow it must be added by the caller. CantDelete below serves as the short heading for
        /// the same case.
        /// </summary>
        [DefaultTranslation("Site Group is used by these configurations:")]
        public string SiteGroupIsUsedByTheseConfigurations
        {
            get{ return TranslateProperty(() => SiteGroupIsUsedByTheseConfigurations); }
        }

        [DefaultTranslation("Can't delete")]
        public string CantDelete
        {
            get { return TranslateProperty(()=>CantDelete); }
        }
    }
}
