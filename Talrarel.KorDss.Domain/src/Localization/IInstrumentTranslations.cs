/*
 * Localized text for the instrument and sensor settings screens. It covers firmware that is
 * already up to date, and for the CT, depth, ODO and turbidity sensors the error and success
 * headings with their messages after settings are applied. Several error messages state that the
 * original settings were restored. It also holds prompts about empty K values, invalid ODO
 * settings and resetting ODO values to the previous ones. Turbidity adds the minimum of two
 * measurements and a heading for the applied coefficients.
 */
namespace Talrarel.KorDss.Domain.Localization
{
    public interface IInstrumentTranslations
    {
        string AllDevicesAlreadyHaveUpdatedFirmwarePressOKToContinue { get; }
        string AllFirmwareIsAlreadyUpToDate { get; }
        string ErrorApplyingCTSettings { get; }
        string AnErrorOccurredWhenApplyingTheCTSensorSettingsTheOriginalCTSensorSettingsHaveBeenRestoredPleaseCorrectTheErrorAndTryAgain { get; }
        string CTSettingsAppliedSuccessfully { get; }
        string TheCTSensorSettingsWereAppliedSuccessfullyPressOKToContinue { get; }
        string ErrorApplyingDepthSettings { get; }
        string AnErrorOccurredWhenApplyingTheDepthSensorSettingsTheOriginalDepthSensorSettingsHaveBeenRestoredPleaseCorrectTheErrorAndTryAgain { get; }
        string DepthSettingsAppliedSuccessfully { get; }
        string TheDepthSensorSettingsWereAppliedSuccessfullyPressOKToContinue { get; }
        string ErrorApplyingODOSettings { get; }
        string SomeConfigurationKValuesAreEmpty { get; }
        string PleaseEnsureThatAllKValuesAreFilledInBeforeContinuing { get; }
        string AnErrorOccurredWhenApplyingTheODOSensorSettingsTheOriginalODOSensorSettingsHaveBeenRestored { get; }
        string ODOSettingsAppliedSuccessfully { get; }
        string TheODOSensorSettingsWereAppliedSuccessfullyPressOKToContinue { get; }
        string AnErrorOccurredWhenApplyingTheODOSensorSettingsTheFollowingSettingsAreInvalid { get; }
        string WouldYouLikeToResetTheODOValuesToThePreviousValues { get; }
        string INSTRUMENTANDSENSORS { get; }
        string TurbiditySettingsAppliedSuccessfully { get; }
        string TheSelectedTurbiditySettingsHaveBeenAppliedSuccessfully { get; }
        string PressOKToContinue { get; }
        string ErrorApplyingTurbiditySettings { get; }
        string AnErrorOccuredWhenApplyingTheSelectedTurbiditySettings { get; }
        string PleaseTryAgain_extra2 { get; }
        string AMinimumOf2MeasurementsAreRequiredBeforeApplyingTheNewTurbiditySettings { get; }
        string TheFollowingCoefficientsWereAppliedToTheTurbiditySensor { get; }
    }
}
