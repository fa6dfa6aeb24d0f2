/*
 * Declares the settings of a handheld as matching Get and Set members. These cover general device
 * options, per-measurement auto-stable flags, recalibration prompt intervals and stability
 * settings, plus user lists, user-defined fields and saved sites. The value types come from the
 * Commands, DataStructures and Enums namespaces. The contract has no behaviour of its own, so each
 * implementer decides how a value is written to or read from the device.
 */
using System.Collections.Generic;
using Talrarel.ElroLin.Communication.Commands;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Enums;

namespace Talrarel.ElroLin
{
    public interface IConfigurableHandheld
    {
        AveragingMode GetAveragingMode();

        void SetAveragingMode(AveragingMode averagingMode);

        void SetSamplingMode(SamplingMode samplingMode);

        void SetRadixPoint(RadixType radixType);

        void SetName(string name);

        void SetAutoStableHoldAllReadings(bool isEnabled);

        void SetPasswordProtectCalibration(bool isPasswordProtected);

        void SetLoggingContinuous(LoggingType loggingType);

        /// <summary>
        /// The logging interval is a float whose parameter is named seconds, while SetAutoShutoff
        /// below takes whole minutes as an int.
        /// </summary>
        void SetLoggingInterval(float seconds);

        void SetLanguage(HandheldLanguages handheldLanguages);

        void SetAutoShutoff(int minutes);

        void SetTimeFormat(ClockType clockType);

        /// <summary>
        /// Ammonium, chloride, conductivity, nitrate, ODO, ORP, turbidity and pH each get an
        /// auto-stable flag and a recalibration prompt interval; temperature gets only the flag and
        /// depth only the prompt.
        /// </summary>
        void SetAmmoniumAutoStableEnabled(bool isEnabled);

        void SetAmmoniumRecalibrationPrompt(int interval);

        void SetChlorideAutoStableEnabled(bool isEnabled);

        void SetChlorideRecalibrationPrompt(int interval);

        void SetTemperatureAutoStableEnabled(bool isEnabled);

        void SetConductivityAutoStableEnabled(bool isEnabled);

        void SetConductivityRecalibrationPrompt(int interval);

        void SetDepthRecalibrationPrompt(int interval);

        void SetNitrateAutoStableEnabled(bool isEnabled);

        void SetNitrateRecalibrationPrompt(int interval);

        void SetOdoAutoStableEnabled(bool isEnabled);

        void SetOdoRecalibrationPrompt(int interval);

        void SetOrpAutoStableEnabled(bool isEnabled);

        void SetOrpRecalibrationPrompt(int interval);

        void SetTurbidityAutoStableEnabled(bool isEnabled);

        void SetTurbidityRecalibrationPrompt(int interval);

        void SetPhAutoStableEnabled(bool isEnabled);

        void SetPhRecalibrationPrompt(int interval);

        /// <summary>
        /// pH alone also carries a buffer standard, which GetPhStandard reads back.
        /// </summary>
        void SetPhStandard(PhBufferType phBufferType);

        /// <summary>
        /// Barometer has a recalibration prompt but no auto-stable flag or stability setting.
        /// </summary>
        void SetBaromRecalibrationPrompt(int interval);

        SamplingMode GetSamplingMode();

        RadixType GetRadixPoint();

        string GetName();

        bool GetAutoStableHoldAllReadings();

        bool GetPasswordProtectCalibration();

        LoggingType GetLoggingContinuous();

        float GetLoggingInterval();

        HandheldLanguages GetLanguage();

        int GetAutoShutoff();

        ClockType GetTimeFormat();

        bool GetIsAmmoniumAutoStableEnabled();

        int GetAmmoniumRecalibrationPrompt();

        bool GetIsChlorideAutoStableEnabled();

        int GetChlorideRecalibrationPrompt();

        bool GetIsTemperatureAutoStableEnabled();

        bool GetIsConductivityAutoStableEnabled();

        int GetConductivityRecalibrationPrompt();

        int GetDepthRecalibrationPrompt();

        bool GetIsNitrateAutoStableEnabled();

        int GetNitrateRecalibrationPrompt();

        bool GetIsOdoAutoStableEnabled();

        int GetOdoRecalibrationPrompt();

        bool GetIsOrpAutoStableEnabled();

        int GetOrpRecalibrationPrompt();

        bool GetIsTurbidityAutoStableEnabled();

        int GetTurbidityRecalibrationPrompt();

        bool GetIsPhAutoStableEnabled();

        int GetPhRecalibrationPrompt();

        PhBufferType GetPhStandard();

        int GetBaromRecalibrationPrompt();

        /// <summary>
        /// Users and user-defined fields are exchanged as whole string sequences; the parameter of
        /// SetUserDefinedFields is named users but carries the field list.
        /// </summary>
        IEnumerable<string> GetUsers();

        void SetUsers(IEnumerable<string> users);

        IEnumerable<string> GetUserDefinedFields();

        void SetUserDefinedFields(IEnumerable<string> users);

        BacklightMode GetBacklightMode();

        GpsMode GetGpsMode();

        int GetLcdBrightness();

        float GetUserSalinity();

        void SetLcdBrightness(int value);

        void SetBacklightMode(BacklightMode backlightMode);

        void SetGpsMode(GpsMode gpsMode);

        void SetUserSalinity(float value);

        /// <summary>
        /// Sites are read as a list with a cancellation token the caller can use to stop the read,
        /// and SaveSite writes one site at a time.
        /// </summary>
        IList<Site> GetSites( System.Threading.CancellationToken cancellationToken );

        void SaveSite(Site site);

        /// <summary>
        /// These setters pair with the getters that follow; GetContinousMode reads what
        /// SetContinuousMode writes, and the sample period parameter is named in seconds.
        /// </summary>
        void SetAutoStableAudioEnabled(bool isEnabled);

        void SetContinuousMode(bool isEnabled);

        void SetSampleLoggingEnabled(bool isEnabled);

        void SetSamplePeriod(int periodInSeconds);

        void SetSampleCount(int count);

        bool GetAutoStableAudioEnabled();

        bool GetContinousMode();

        bool GetSampleLoggingEnabled();

        int GetSamplePeriod();

        int GetSampleCount();

        /// <summary>
        /// Ammonium, chloride, temperature, conductivity, nitrate, ODO, ORP, pH and turbidity each
        /// have a float stability value and a separate StabilityType, set through two distinct
        /// calls.
        /// </summary>
        void SetAmmoniumStability(float value);

        void SetAmmoniumStabilityType(StabilityType stabilityType);

        void SetChlorideStability(float value);

        void SetChlorideStabilityType(StabilityType stabilityType);

        void SetTemperatureStability(float value);

        void SetConductivityStability(float value);

        void SetTemperatureStabilityType(StabilityType stabilityType);

        void SetConductivityStabilityType(StabilityType stabilityType);

        void SetNitrateStability(float value);

        void SetNitrateStabilityType(StabilityType stabilityType);

        void SetOdoStability(float value);

        void SetOdoStabilityType(StabilityType stabilityType);

        void SetOrpStability(float value);

        void SetOrpStabilityType(StabilityType stabilityType);

        void SetPhStability(float value);

        void SetPhStabilityType(StabilityType stabilityType);

        void SetTurbidityStability(float value);

        void SetTurbidityStabilityType(StabilityType stabilityType);

        /// <summary>
        /// The stability getters are declared in a different order from the setters, so pair them
        /// by name, not by position.
        /// </summary>
        float GetTurbidityStability();

        StabilityType GetTurbidityStabilityType();

        float GetOdoStability();

        StabilityType GetOdoStabilityType();

        float GetNitrateStability();

        StabilityType GetNitrateStabilityType();

        float GetTemperatureStability();

        float GetConductivityStability();

        StabilityType GetTemperatureStabilityType();

        StabilityType GetConductivityStabilityType();

        float GetChlorideStability();

        StabilityType GetChlorideStabilityType();

        float GetAmmoniumStability();

        StabilityType GetAmmoniumStabilityType();

        float GetOrpStability();

        StabilityType GetOrpStabilityType();

        float GetPhStability();

        StabilityType GetPhStabilityType();
    }
}
