/*
 * Exposes the instrument and sensor screen texts as read-only string properties, each with an
 * English default in its DefaultTranslation attribute. Every getter calls the inherited
 * TranslateProperty with a lambda that names that same property. The text is therefore fetched
 * through BaseTranslationService and the ILocalizationService passed to the constructor; this
 * class keeps no field of its own. Nothing is cached here, so each read of a property makes a
 * fresh call. Most entries come in groups that are used together, such as a title, a message and a
 * closing prompt for the CT, Depth, ODO and Turbidity settings.
 */
using Talrarel.Localization;

namespace Talrarel.KorDss.Domain.Localization
{
	/// <summary>
	/// Instrument Translations
	/// </summary>
	public class InstrumentTranslations : BaseTranslationService, IInstrumentTranslations
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="InstrumentTranslations"/> class.
		/// </summary>
		/// <param name="localizationService">The localization service.</param>
		public InstrumentTranslations(ILocalizationService localizationService)
			: base(localizationService)
		{

		}

		/// <summary>
		/// The number 2 is fixed in both the default text and the property name and is not read
		/// from any setting. If the required count of measurements changes elsewhere, both must be
		/// edited to match.
		/// </summary>
		[DefaultTranslation(@"A minimum of 2 measurements are required before applying the new turbidity settings.")]
		public string AMinimumOf2MeasurementsAreRequiredBeforeApplyingTheNewTurbiditySettings
		{
			// The lambda refers back to this same property and is passed to TranslateProperty,
			// which is defined in BaseTranslationService. The generic argument string sets the
			// return type, and the result is returned unchanged.
			get { return TranslateProperty<string>(() => this.AMinimumOf2MeasurementsAreRequiredBeforeApplyingTheNewTurbiditySettings); }
		}

		/// <summary>
		/// The default text ends in a colon, so it reads as a lead-in. The coefficients themselves
		/// are not part of this string and must be placed after it by the code that shows it.
		/// </summary>
		[DefaultTranslation(@"The following coefficients were applied to the turbidity sensor:")]
		public string TheFollowingCoefficientsWereAppliedToTheTurbiditySensor
		{
			get { return TranslateProperty<string>(() => this.TheFollowingCoefficientsWereAppliedToTheTurbiditySensor); }
		}

		/// <summary>
		/// This is the title for the case where no device needs a firmware update. The next
		/// property is its longer message, which ends with its own 'OK' prompt.
		/// </summary>
		[DefaultTranslation(@"All firmware is already up to date")]
		public string AllFirmwareIsAlreadyUpToDate
		{
			get { return TranslateProperty<string>(() => this.AllFirmwareIsAlreadyUpToDate); }
		}

		[DefaultTranslation(@"All devices already have updated firmware. Press 'OK' to continue.")]
		public string AllDevicesAlreadyHaveUpdatedFirmwarePressOKToContinue
		{
			get { return TranslateProperty<string>(() => this.AllDevicesAlreadyHaveUpdatedFirmwarePressOKToContinue); }
		}

		/// <summary>
		/// For short labels like this one, the property name and the default text are the same
		/// words.
		/// </summary>
		[DefaultTranslation(@"Model")]
		public string Model
		{
			get { return TranslateProperty<string>(() => this.Model); }
		}

		[DefaultTranslation(@"Disk Space Used")]
		public string DiskSpaceUsed
		{
			get { return TranslateProperty<string>(() => this.DiskSpaceUsed); }
		}

		[DefaultTranslation(@"Description")]
		public string Description
		{
			get { return TranslateProperty<string>(() => this.Description); }
		}

		[DefaultTranslation(@"Hardware Version")]
		public string HardwareVersion
		{
			get { return TranslateProperty<string>(() => this.HardwareVersion); }
		}

		[DefaultTranslation(@"Bulkhead")]
		public string Bulkhead
		{
			get { return TranslateProperty<string>(() => this.Bulkhead); }
		}

		[DefaultTranslation(@"Cable Bulkhead")]
		public string CableBulkhead
		{
			get { return TranslateProperty<string>(() => this.CableBulkhead); }
		}

		[DefaultTranslation(@"Bulkhead Port Number")]
		public string BulkheadPortNumber
		{
			get { return TranslateProperty<string>(() => this.BulkheadPortNumber); }
		}

		[DefaultTranslation(@"Configuration")]
		public string Configuration
		{
			get { return TranslateProperty<string>(() => this.Configuration); }
		}

		/// <summary>
		/// This is the title of the CT error message. Its body is the long AnErrorOccurred...
		/// property below, and the two success texts that follow form the matching title and body
		/// for the success case.
		/// </summary>
		[DefaultTranslation(@"Error Applying CT Settings")]
		public string ErrorApplyingCTSettings
		{
			get { return TranslateProperty<string>(() => this.ErrorApplyingCTSettings); }
		}

		/// <summary>
		/// Here the property name and the default text differ: TurbiditySettings returns "TSS
		/// Correlation from Grab Samples". Find this entry by its property name, not by the wording
		/// a user sees.
		/// </summary>
		[DefaultTranslation(@"TSS Correlation from Grab Samples")]
		public string TurbiditySettings
		{
			get { return TranslateProperty<string>(() => this.TurbiditySettings); }
		}

		/// <summary>
		/// The property name repeats the whole default sentence. If the wording changes, the name
		/// no longer matches unless both are edited, and renaming the property also changes the
		/// lambda its getter passes.
		/// </summary>
		[DefaultTranslation(@"An error occurred when applying the CT sensor settings. The original CT sensor settings have been restored. Please correct the error and try again.")]
		public string AnErrorOccurredWhenApplyingTheCTSensorSettingsTheOriginalCTSensorSettingsHaveBeenRestoredPleaseCorrectTheErrorAndTryAgain
		{
			get { return TranslateProperty<string>(() => this.AnErrorOccurredWhenApplyingTheCTSensorSettingsTheOriginalCTSensorSettingsHaveBeenRestoredPleaseCorrectTheErrorAndTryAgain); }
		}

		/// <summary>
		/// This title and the next body mirror the CT error pair for a successful apply. The body
		/// carries its own 'OK' prompt instead of using PressOKToContinue.
		/// </summary>
		[DefaultTranslation(@"CT Settings Applied Successfully")]
		public string CTSettingsAppliedSuccessfully
		{
			get { return TranslateProperty<string>(() => this.CTSettingsAppliedSuccessfully); }
		}

		[DefaultTranslation(@"The CT sensor settings were applied successfully. Press 'OK' to continue.")]
		public string TheCTSensorSettingsWereAppliedSuccessfullyPressOKToContinue
		{
			get { return TranslateProperty<string>(() => this.TheCTSensorSettingsWereAppliedSuccessfullyPressOKToContinue); }
		}

		/// <summary>
		/// This Depth group follows the same title, error body and success pair layout as the CT
		/// group above it.
		/// </summary>
		[DefaultTranslation(@"Error Applying Depth Settings")]
		public string ErrorApplyingDepthSettings
		{
			get { return TranslateProperty<string>(() => this.ErrorApplyingDepthSettings); }
		}

		[DefaultTranslation(@"An error occurred when applying the Depth sensor settings. The original Depth sensor settings have been restored. Please correct the error and try again.")]
		public string AnErrorOccurredWhenApplyingTheDepthSensorSettingsTheOriginalDepthSensorSettingsHaveBeenRestoredPleaseCorrectTheErrorAndTryAgain
		{
			get { return TranslateProperty<string>(() => this.AnErrorOccurredWhenApplyingTheDepthSensorSettingsTheOriginalDepthSensorSettingsHaveBeenRestoredPleaseCorrectTheErrorAndTryAgain); }
		}

		[DefaultTranslation(@"Depth Settings Applied Successfully")]
		public string DepthSettingsAppliedSuccessfully
		{
			get { return TranslateProperty<string>(() => this.DepthSettingsAppliedSuccessfully); }
		}

		[DefaultTranslation(@"The Depth sensor settings were applied successfully. Press 'OK' to continue.")]
		public string TheDepthSensorSettingsWereAppliedSuccessfullyPressOKToContinue
		{
			get { return TranslateProperty<string>(() => this.TheDepthSensorSettingsWereAppliedSuccessfullyPressOKToContinue); }
		}

		/// <summary>
		/// The ODO error has more than one possible body in this class. One says that the original
		/// settings were restored. Another says that some settings are invalid, and a question
		/// about resetting to the previous values follows it.
		/// </summary>
		[DefaultTranslation(@"Error Applying ODO Settings")]
		public string ErrorApplyingODOSettings
		{
			get { return TranslateProperty<string>(() => this.ErrorApplyingODOSettings); }
		}

		/// <summary>
		/// This title and the next message both concern the K values whose labels and input prompts
		/// are defined further down.
		/// </summary>
		[DefaultTranslation(@"Some configuration K values are empty")]
		public string SomeConfigurationKValuesAreEmpty
		{
			get { return TranslateProperty<string>(() => this.SomeConfigurationKValuesAreEmpty); }
		}

		[DefaultTranslation(@"Please ensure that all K values are filled in before continuing")]
		public string PleaseEnsureThatAllKValuesAreFilledInBeforeContinuing
		{
			get { return TranslateProperty<string>(() => this.PleaseEnsureThatAllKValuesAreFilledInBeforeContinuing); }
		}

		/// <summary>
		/// Unlike the CT and Depth versions, this default text stops after the restore sentence. It
		/// has no closing period and no request to correct the error and try again.
		/// </summary>
		[DefaultTranslation(@"An error occurred when applying the ODO sensor settings. The original ODO sensor settings have been restored")]
		public string AnErrorOccurredWhenApplyingTheODOSensorSettingsTheOriginalODOSensorSettingsHaveBeenRestored
		{
			get { return TranslateProperty<string>(() => this.AnErrorOccurredWhenApplyingTheODOSensorSettingsTheOriginalODOSensorSettingsHaveBeenRestored); }
		}

		[DefaultTranslation(@"ODO Settings Applied Successfully")]
		public string ODOSettingsAppliedSuccessfully
		{
			get { return TranslateProperty<string>(() => this.ODOSettingsAppliedSuccessfully); }
		}

		[DefaultTranslation(@"The ODO sensor settings were applied successfully. Press 'OK' to continue.")]
		public string TheODOSensorSettingsWereAppliedSuccessfullyPressOKToContinue
		{
			get { return TranslateProperty<string>(() => this.TheODOSensorSettingsWereAppliedSuccessfullyPressOKToContinue); }
		}

		/// <summary>
		/// The text ends with no colon or period. Any list of the invalid settings shown after it
		/// is not part of this string.
		/// </summary>
		[DefaultTranslation(@"An error occurred when applying the ODO sensor settings. The following settings are invalid")]
		public string AnErrorOccurredWhenApplyingTheODOSensorSettingsTheFollowingSettingsAreInvalid
		{
			get { return TranslateProperty<string>(() => this.AnErrorOccurredWhenApplyingTheODOSensorSettingsTheFollowingSettingsAreInvalid); }
		}

		/// <summary>
		/// This is phrased as a question about going back to the earlier ODO values and pairs with
		/// the invalid-settings message just above.
		/// </summary>
		[DefaultTranslation(@"Would you like to reset the ODO values to the previous values?")]
		public string WouldYouLikeToResetTheODOValuesToThePreviousValues
		{
			get { return TranslateProperty<string>(() => this.WouldYouLikeToResetTheODOValuesToThePreviousValues); }
		}

		[DefaultTranslation(@"Firmware")]
		public string Firmware
		{
			get { return TranslateProperty<string>(() => this.Firmware); }
		}

		[DefaultTranslation(@"Update all Devices' Firmware")]
		public string UpdateAllDevicesFirmware
		{
			get { return TranslateProperty<string>(() => this.UpdateAllDevicesFirmware); }
		}

		/// <summary>
		/// The name is in capitals, but the default text is in mixed case; the getter sets the
		/// casing.
		/// </summary>
		[DefaultTranslation(@"Instrument and Sensors")]
		public string INSTRUMENTANDSENSORS
		{
			// ToUpperInvariant runs after the lookup, so any translation returned is shown in
			// capitals. It uses invariant-culture casing rules, not the rules of the current
			// language.
			get { return TranslateProperty<string>(() => this.INSTRUMENTANDSENSORS).ToUpperInvariant(); }
		}

		/// <summary>
		/// This group holds the turbidity success title, its body and a standalone 'OK' prompt,
		/// followed by the matching error title, body and 'try again' line.
		/// </summary>
		[DefaultTranslation(@"Turbidity Settings Applied Successfully")]
		public string TurbiditySettingsAppliedSuccessfully
		{
			get { return TranslateProperty<string>(() => this.TurbiditySettingsAppliedSuccessfully); }
		}

		[DefaultTranslation(@"The selected Turbidity settings have been applied successfully.")]
		public string TheSelectedTurbiditySettingsHaveBeenAppliedSuccessfully
		{
			get { return TranslateProperty<string>(() => this.TheSelectedTurbiditySettingsHaveBeenAppliedSuccessfully); }
		}

		/// <summary>
		/// This is a standalone version of the prompt. Several longer messages in this class have
		/// the same words built into their own default text, so editing this entry does not change
		/// those.
		/// </summary>
		[DefaultTranslation(@"Press 'OK' to continue")]
		public string PressOKToContinue
		{
			get { return TranslateProperty<string>(() => this.PressOKToContinue); }
		}

		[DefaultTranslation(@"Error Applying Turbidity Settings")]
		public string ErrorApplyingTurbiditySettings
		{
			get { return TranslateProperty<string>(() => this.ErrorApplyingTurbiditySettings); }
		}

		[DefaultTranslation(@"An error occured when applying the selected Turbidity settings.")]
		public string AnErrorOccuredWhenApplyingTheSelectedTurbiditySettings
		{
			get { return TranslateProperty<string>(() => this.AnErrorOccuredWhenApplyingTheSelectedTurbiditySettings); }
		}

		/// <summary>
		/// The _extra2 suffix is part of the property name as it stands. The getter works like
		/// every other entry and returns "Please try again." or its translation.
		/// </summary>
		[DefaultTranslation(@"Please try again.")]
		public string PleaseTryAgain_extra2
		{
			get { return TranslateProperty<string>(() => this.PleaseTryAgain_extra2); }
		}

		[DefaultTranslation(@"INSTRUMENT")]
		public string INSTRUMENT
		{
			// The default is already in capitals, but ToUpperInvariant is still applied, so a
			// translation in mixed case is also shown in capitals.
			get { return TranslateProperty<string>(() => this.INSTRUMENT).ToUpperInvariant(); }
		}

		/// <summary>
		/// Plain one-word labels; the property name and the default text match.
		/// </summary>
		[DefaultTranslation(@"Moving")]
		public string Moving
		{
			get { return TranslateProperty<string>(() => this.Moving); }
		}

		[DefaultTranslation(@"Fixed")]
		public string Fixed
		{
			get { return TranslateProperty<string>(() => this.Fixed); }
		}

		/// <summary>
		/// The Offset and Altitude labels have matching EnterOffsetM and EnterAltitudeM prompts.
		/// Those prompts put the unit (m) in the text itself, so nothing here converts units.
		/// </summary>
		[DefaultTranslation(@"Offset")]
		public string Offset
		{
			get { return TranslateProperty<string>(() => this.Offset); }
		}

		[DefaultTranslation(@"Altitude")]
		public string Altitude
		{
			get { return TranslateProperty<string>(() => this.Altitude); }
		}

		[DefaultTranslation(@"Latest Calibration Data for the Following Sensor")]
		public string LatestCalibrationDataForTheFollowingSensor
		{
			get { return TranslateProperty<string>(() => this.LatestCalibrationDataForTheFollowingSensor); }
		}

		/// <summary>
		/// This is only the label text. The score it names is not computed or formatted in this
		/// class.
		/// </summary>
		[DefaultTranslation(@"Overall System QC Score")]
		public string OverallSystemQCScore
		{
			get { return TranslateProperty<string>(() => this.OverallSystemQCScore); }
		}

		[DefaultTranslation(@"Network Map")]
		public string NetworkMap
		{
			get { return TranslateProperty<string>(() => this.NetworkMap); }
		}

		[DefaultTranslation(@"ODO Gain")]
		public string ODOGain
		{
			get { return TranslateProperty<string>(() => this.ODOGain); }
		}

		/// <summary>
		/// Unlike the others, this default is a regular string literal, not a verbatim one. It has
		/// no backslashes or quotes, so the resulting text is the same either way.
		/// </summary>
		[DefaultTranslation("Cap SN")]
		public string CapSN
		{
			get { return TranslateProperty<string>(() => this.CapSN); }
		}

		[DefaultTranslation(@"CT Settings")]
		public string CTSettings
		{
			get { return TranslateProperty<string>(() => this.CTSettings); }
		}

		[DefaultTranslation(@"Reference Temp")]
		public string ReferenceTemp
		{
			get { return TranslateProperty<string>(() => this.ReferenceTemp); }
		}

		[DefaultTranslation(@"Cell Constant")]
		public string CellConstant
		{
			get { return TranslateProperty<string>(() => this.CellConstant); }
		}

		[DefaultTranslation(@"Enter Value")]
		public string EnterValue
		{
			get { return TranslateProperty<string>(() => this.EnterValue); }
		}

		/// <summary>
		/// TempCo is part of the default text and the property name as they stand.
		/// </summary>
		[DefaultTranslation(@"Enter Specific Conductivity TempCo value")]
		public string EnterSpecificConductivityTempCoValue
		{
			get { return TranslateProperty<string>(() => this.EnterSpecificConductivityTempCoValue); }
		}

		/// <summary>
		/// These labels for the CT settings screen come before the Depth settings labels that
		/// follow.
		/// </summary>
		[DefaultTranslation(@"TDS Conversion Factor")]
		public string TDSConversionFactor
		{
			get { return TranslateProperty<string>(() => this.TDSConversionFactor); }
		}

		[DefaultTranslation(@"Depth Settings")]
		public string DepthSettings
		{
			get { return TranslateProperty<string>(() => this.DepthSettings); }
		}

		[DefaultTranslation(@"Mounting")]
		public string Mounting
		{
			get { return TranslateProperty<string>(() => this.Mounting); }
		}

		/// <summary>
		/// The unit is fixed inside the string, so translations must keep it. The value the user
		/// types is handled elsewhere.
		/// </summary>
		[DefaultTranslation(@"Enter Offset (m)")]
		public string EnterOffsetM
		{
			get { return TranslateProperty<string>(() => this.EnterOffsetM); }
		}

		[DefaultTranslation(@"Enter Altitude (m)")]
		public string EnterAltitudeM
		{
			get { return TranslateProperty<string>(() => this.EnterAltitudeM); }
		}

		[DefaultTranslation(@"Apply Sensor Setting")]
		public string ApplySensorSetting
		{
			get { return TranslateProperty<string>(() => this.ApplySensorSetting); }
		}

		/// <summary>
		/// K1 to K7 and KC are labels whose default text equals the property name. Each one has a
		/// matching Enter...Value prompt below.
		/// </summary>
		[DefaultTranslation(@"K1")]
		public string K1
		{
			get { return TranslateProperty<string>(() => this.K1); }
		}

		[DefaultTranslation(@"K2")]
		public string K2
		{
			get { return TranslateProperty<string>(() => this.K2); }
		}

		[DefaultTranslation(@"K3")]
		public string K3
		{
			get { return TranslateProperty<string>(() => this.K3); }
		}

		[DefaultTranslation(@"K4")]
		public string K4
		{
			get { return TranslateProperty<string>(() => this.K4); }
		}

		[DefaultTranslation(@"K5")]
		public string K5
		{
			get { return TranslateProperty<string>(() => this.K5); }
		}

		[DefaultTranslation(@"K6")]
		public string K6
		{
			get { return TranslateProperty<string>(() => this.K6); }
		}

		[DefaultTranslation(@"K7")]
		public string K7
		{
			get { return TranslateProperty<string>(() => this.K7); }
		}

		/// <summary>
		/// KC breaks the numbered run but follows the same pattern, including its EnterKCValue
		/// prompt.
		/// </summary>
		[DefaultTranslation(@"KC")]
		public string KC
		{
			get { return TranslateProperty<string>(() => this.KC); }
		}

		/// <summary>
		/// These are the input prompts for the same K values that SomeConfigurationKValuesAreEmpty
		/// and PleaseEnsureThatAllKValuesAreFilledInBeforeContinuing refer to.
		/// </summary>
		[DefaultTranslation(@"Enter K1 Value")]
		public string EnterK1Value
		{
			get { return TranslateProperty<string>(() => this.EnterK1Value); }
		}

		[DefaultTranslation(@"Enter K2 Value")]
		public string EnterK2Value
		{
			get { return TranslateProperty<string>(() => this.EnterK2Value); }
		}

		[DefaultTranslation(@"Enter K3 Value")]
		public string EnterK3Value
		{
			get { return TranslateProperty<string>(() => this.EnterK3Value); }
		}

		[DefaultTranslation(@"Enter K4 Value")]
		public string EnterK4Value
		{
			get { return TranslateProperty<string>(() => this.EnterK4Value); }
		}

		[DefaultTranslation(@"Enter K5 Value")]
		public string EnterK5Value
		{
			get { return TranslateProperty<string>(() => this.EnterK5Value); }
		}

		[DefaultTranslation(@"Enter K6 Value")]
		public string EnterK6Value
		{
			get { return TranslateProperty<string>(() => this.EnterK6Value); }
		}

		[DefaultTranslation(@"Enter K7 Value")]
		public string EnterK7Value
		{
			get { return TranslateProperty<string>(() => this.EnterK7Value); }
		}

		[DefaultTranslation(@"Enter KC Value")]
		public string EnterKCValue
		{
			get { return TranslateProperty<string>(() => this.EnterKCValue); }
		}

		/// <summary>
		/// DateLastUpdated and SensorCapSettings are plain labels; no date formatting is done in
		/// this class.
		/// </summary>
		[DefaultTranslation(@"Date Last Updated")]
		public string DateLastUpdated
		{
			get { return TranslateProperty<string>(() => this.DateLastUpdated); }
		}

		[DefaultTranslation(@"Sensor Cap Settings")]
		public string SensorCapSettings
		{
			get { return TranslateProperty<string>(() => this.SensorCapSettings); }
		}

		/// <summary>
		/// The text says "to the left", so it depends on the screen layout. If the layout changes,
		/// this default text must change with it.
		/// </summary>
		[DefaultTranslation(@"Select a sensor parameter to the left to view the last calibration date")]
		public string SelectASensorParameterToTheLeftToViewTheLastCalibrationDate
		{
			get { return TranslateProperty<string>(() => this.SelectASensorParameterToTheLeftToViewTheLastCalibrationDate); }
		}

		/// <summary>
		/// This is one of two network map messages: it covers the case with no connected device.
		/// The next message asks the user to wait while the map updates.
		/// </summary>
		[DefaultTranslation(@"You are not connected to any devices. Connect to a device to view the network map.")]
		public string YouAreNotConnectedToAnyDevicesConnectToADeviceToViewTheNetworkMap
		{
			get { return TranslateProperty<string>(() => this.YouAreNotConnectedToAnyDevicesConnectToADeviceToViewTheNetworkMap); }
		}

		/// <summary>
		/// This is the last entry. New texts follow the same pattern: a DefaultTranslation
		/// attribute and a getter that passes its own property to TranslateProperty.
		/// </summary>
		[DefaultTranslation(@"Please wait for the network map to update itself")]
		public string PleaseWaitForTheNetworkMapToUpdateItself
		{
			get { return TranslateProperty<string>(() => this.PleaseWaitForTheNetworkMapToUpdateItself); }
		}
	}
}
