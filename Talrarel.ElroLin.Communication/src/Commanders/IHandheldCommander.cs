/*
 * Declares handheld settings and queries, each taking a uint address first. Most settings come as
 * Set/Get pairs of one type; for example, SetLcdBrightness takes a byte and GetLcdBrightness
 * returns one. Measurement groups such as pH, ORP, ODO, nitrate, chloride, ammonium, conductivity,
 * turbidity and temperature repeat, with gaps, an auto-stable flag, a recalibration prompt byte, a
 * stability type and a float stability value. File reading and writing are each declared as
 * start/next pairs. Many setters return void, so callers of those get no success flag back.
 */
using System;
using System.Collections.Generic;
using Talrarel.ElroLin.Communication.Commands;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Enums;

namespace Talrarel.ElroLin.Communication.Commanders {
    public interface IHandheldCommander {
        /// <summary>
        /// Unknown in DateType is 0xFF, outside the four formats 0 to 3, so callers should be ready
        /// for it.
        /// </summary>
        DateType GetDateFormat(uint address);
        /// <summary>
        /// The getter and setter exchange a float[] whose length the signature does not fix.
        /// </summary>
        float[] GetSensorCapCoefficients(uint address);
        /// <summary>
        /// Returns bool, unlike most setters in this interface, which return void.
        /// </summary>
        bool SetSensorCapCoefficients(uint address, float[] coefficients);
        DateTime? GetBarometerLastCalibrationTime(uint address);
        void SetToBinaryLogging(uint address);
        /// <summary>
        /// SamplingMode has aliases: Grab equals Manual (1) and Mixed equals Automatic (0), so a
        /// value read back through GetSamplingMode may print under either name.
        /// </summary>
        void SetSamplingMode(uint address, SamplingMode samplingMode);
        /// <summary>
        /// RadixType.Point equals Period (0); Comma is 1.
        /// </summary>
        void SetRadixPoint(uint address, RadixType radixType);
        void SetName(uint address, string name);
        void SetAutoStableHoldAllReadings(uint address, bool isEnabled);
        void SetPasswordProtectCalibration(uint address, bool isPasswordProtected);
        /// <summary>
        /// LoggingType.Interval equals Single (0), so setting Interval and setting Single pass the
        /// same value.
        /// </summary>
        void SetLoggingContinuous(uint address, LoggingType loggingType);
        void SetLoggingInterval(uint address, float seconds);
        /// <summary>
        /// HandheldLanguages starts at English = 1 and puts Invalid at 0xFF; no member is 0, so a
        /// zero read back has no name.
        /// </summary>
        void SetLanguage(uint address, HandheldLanguages handheldLanguages);
        void SetAutoShutoff(uint address, byte minutes);
        /// <summary>
        /// ClockType.Military equals TwentyFourHour (1), and PM equals TwelveHour (0).
        /// </summary>
        void SetTimeFormat(uint address, ClockType clockType);
        void SetAmmoniumAutoStableEnabled(uint address, bool isEnabled);
        void SetAmmoniumRecalibrationPrompt(uint address, byte interval);
        void SetChlorideAutoStableEnabled(uint address, bool isEnabled);
        void SetChlorideRecalibrationPrompt(uint address, byte interval);
        void SetTemperatureAutoStableEnabled(uint address, bool isEnabled);
        void SetConductivityAutoStableEnabled(uint address, bool isEnabled);
        void SetConductivityRecalibrationPrompt(uint address, byte interval);
        void SetNitrateAutoStableEnabled(uint address, bool isEnabled);
        void SetNitrateRecalibrationPrompt(uint address, byte interval);
        void SetOdoAutoStableEnabled(uint address, bool isEnabled);
        void SetOdoRecalibrationPrompt(uint address, byte interval);
        void SetOrpAutoStableEnabled(uint address, bool isEnabled);
        void SetOrpRecalibrationPrompt(uint address, byte interval);
        void SetTurbidityAutoStableEnabled(uint address, bool isEnabled);
        void SetTurbidityRecalibrationPrompt(uint address, byte interval);
        void SetPhAutoStableEnabled(uint address, bool isEnabled);
        void SetPhRecalibrationPrompt(uint address, byte interval);
        /// <summary>
        /// PhBufferType.Usa equals US (0), and Classic equals Nist (1).
        /// </summary>
        void SetPhStandard(uint address, PhBufferType phBufferType);
        void SetBaromRecalibrationPrompt(uint address, byte interval);
        bool SetFileDelete(uint address, string fileName);
        /// <summary>
        /// Takes the total size as an int and the file name; the content then goes through
        /// SetFilePutNext as FileChunk values.
        /// </summary>
        bool SetFilePutStart(uint address, int fileSize, string fileName);
        void SetLcdBrightness(uint address, byte value);
        void SetBacklightMode(uint address, BacklightMode backlightMode);
        /// <summary>
        /// GpsMode.ControlledByMDS equals On (1); Off is 0.
        /// </summary>
        void SetGpsMode(uint address, GpsMode gpsMode);
        void SetUserSalinity(uint address, float value);
        int GetCurrentDirectoryFileCount(uint address);
        List<IFileInfo> GetFileDirectory(uint address);
        SamplingMode GetSamplingMode(uint address);
        RadixType GetRadixPoint(uint address);
        string GetName(uint address);
        bool GetAutoStableHoldAllReadings(uint address);
        bool GetPasswordProtectCalibration(uint address);
        LoggingType GetLoggingContinuous(uint address);
        float GetLoggingInterval(uint address);
        HandheldLanguages GetLanguage(uint address);
        byte GetAutoShutoff(uint address);
        ClockType GetTimeFormat(uint address);
        bool GetIsAmmoniumAutoStableEnabled(uint address);
        byte GetAmmoniumRecalibrationPrompt(uint address);
        bool GetIsChlorideAutoStableEnabled(uint address);
        byte GetChlorideRecalibrationPrompt(uint address);
        bool GetIsTemperatureAutoStableEnabled(uint address);
        bool GetIsConductivityAutoStableEnabled(uint address);
        byte GetConductivityRecalibrationPrompt(uint address);
        byte GetDepthRecalibrationPrompt(uint address);
        bool GetIsNitrateAutoStableEnabled(uint address);
        byte GetNitrateRecalibrationPrompt(uint address);
        bool GetIsOdoAutoStableEnabled(uint address);
        byte GetOdoRecalibrationPrompt(uint address);
        bool GetIsOrpAutoStableEnabled(uint address);
        byte GetOrpRecalibrationPrompt(uint address);
        bool GetIsTurbidityAutoStableEnabled(uint address);
        byte GetTurbidityRecalibrationPrompt(uint address);
        bool GetIsPhAutoStableEnabled(uint address);
        byte GetPhRecalibrationPrompt(uint address);
        PhBufferType GetPhStandard(uint address);
        byte GetBaromRecalibrationPrompt(uint address);
        /// <summary>
        /// File reading is a start/next pair: start takes the file name and returns an int, and
        /// next takes an int index and returns a byte[]. The signatures do not say how that index
        /// relates to the start result.
        /// </summary>
        int GetFileGetStart(uint address, string fileName);
        byte[] GetFileGetNext(uint address, int fileIndex);
        BacklightMode GetBacklightMode(uint address);
        GpsMode GetGpsMode(uint address);
        byte GetLcdBrightness(uint address);
        float GetUserSalinity(uint address);
        /// <summary>
        /// OperatingMode runs from Off (0) to Pause (4), with Unknown set apart at -1.
        /// </summary>
        OperatingMode GetOperatingMode(uint address);
        bool SetOperatingMode(uint address, OperatingMode operatingMode);
        float GetBatteryLifeRemaining(uint address);
        bool SetDateTime(uint address, DateTime newDateTime);
        float GetRemainingLoggingSpace(uint address);
        bool SetFilePutNext(uint address, FileChunk fileChunk);
        byte[] GetFaults(uint address);
        /// <summary>
        /// SdCardStatusType uses 0 for OK, negative codes for errors and 0xFF (255) for Unknown.
        /// </summary>
        SdCardStatusType GetSDCardStatus(uint address);
        void SetDepthRecalibrationPrompt(uint address, byte interval);
        string GetCurrentDirectory(uint address);
        void SetCurrentDirectory(uint address, string path);
        void SetAutoStableAudioEnabled(uint address, bool isEnabled);
        void SetContinuousMode(uint address, bool isEnabled);
        void SetSampleLoggingEnabled(uint address, bool isEnabled);
        /// <summary>
        /// The period is a ushort of seconds, so it tops out at 65535 seconds, about 18.2 hours.
        /// </summary>
        void SetSamplePeriod(uint address, ushort periodInSeconds);
        void SetSampleCount(uint address, byte count);
        bool GetAutoStableAudioEnabled(uint address);
        bool GetContinuousMode(uint address);
        bool GetSampleLoggingEnabled(uint address);
        ushort GetSamplePeriod(uint address);
        byte GetSampleCount(uint address);
        /// <summary>
        /// StabilityType.Relative equals Percent (0) and Absolute equals MeasurementUnits (1). The
        /// float from the matching stability getter reads as a percent or in measurement units
        /// according to this type.
        /// </summary>
        StabilityType GetPhStabilityType(uint address);
        float GetPhStability(uint address);
        StabilityType GetOrpStabilityType(uint address);
        StabilityType GetAmmoniumStabilityType(uint address);
        float GetOrpStability(uint address);
        float GetAmmoniumStability(uint address);
        StabilityType GetChlorideStabilityType(uint address);
        float GetChlorideStability(uint address);
        StabilityType GetTemperatureStabilityType(uint address);
        StabilityType GetConductivityStabilityType(uint address);
        float GetTemperatureStability(uint address);
        float GetConductivityStability(uint address);
        StabilityType GetNitrateStabilityType(uint address);
        float GetNitrateStability(uint address);
        StabilityType GetOdoStabilityType(uint address);
        float GetOdoStability(uint address);
        StabilityType GetTurbidityStabilityType(uint address);
        float GetTurbidityStability(uint address);
        void SetTurbidityStabilityType(uint address, StabilityType stabilityType);
        void SetTurbidityStability(uint address, float value);
        void SetPhStabilityType(uint address, StabilityType stabilityType);
        void SetPhStability(uint address, float value);
        void SetOrpStabilityType(uint address, StabilityType stabilityType);
        void SetOrpStability(uint address, float value);
        void SetOdoStabilityType(uint address, StabilityType stabilityType);
        void SetOdoStability(uint address, float value);
        void SetNitrateStabilityType(uint address, StabilityType stabilityType);
        void SetNitrateStability(uint address, float value);
        void SetTemperatureStabilityType(uint address, StabilityType stabilityType);
        void SetConductivityStabilityType(uint address, StabilityType stabilityType);
        void SetTemperatureStability(uint address, float value);
        void SetConductivityStability(uint address, float value);
        void SetChlorideStabilityType(uint address, StabilityType stabilityType);
        void SetChlorideStability(uint address, float value);
        void SetAmmoniumStabilityType(uint address, StabilityType stabilityType);
        void SetAmmoniumStability(uint address, float value);
        /// <summary>
        /// Returns a uint version number, the same type IHandheldLanguageUpdater.Update takes as
        /// its languageVersion.
        /// </summary>
        uint GetLanguageVersion(uint address);
        /// <summary>
        /// Returns void, unlike ICommonCommander.SetAveragingMode, which returns bool, so this form
        /// gives the caller no success flag.
        /// </summary>
        void SetAveragingMode(uint address, AveragingMode averagingMode);
        /// <summary>
        /// AveragingMode.AverageOff equals Instantaneous (4), while Invalid (6) and Unknown (0xFF)
        /// are two distinct values that name no mode.
        /// </summary>
        AveragingMode GetAveragingMode(uint address);
    }
}
