/*
 * Defines the handheld device's setup, logging, connection, GPS and storage command codes as small
 * classes, each fixing one code byte and one MethodCode for HandheldCommandCode. Most settings
 * follow one pattern. An abstract base holds the byte and takes the MethodCode through its
 * constructor, and a Get subclass and a Set subclass each pass MethodCode.Get or MethodCode.Set,
 * so the two members of a pair agree on the byte by construction. One-way operations, such as the
 * file transfer steps and the remaining-capacity queries, derive straight from HandheldCommandCode
 * and hard-code both values. Every constructor here is internal, so instances can only be created
 * inside this assembly.
 */
namespace Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld
{
    #region Conductivity

    /// <summary>
    /// Set-only variant: this class chooses only MethodCode.Set, and the code byte that goes with
    /// it is fixed by ConductivityAutoStableEnableCommandCode, not here.
    /// </summary>
    class SetConductivityAutoStableEnableCommandCode : ConductivityAutoStableEnableCommandCode
    {
        internal SetConductivityAutoStableEnableCommandCode()
            : base(MethodCode.Set)
        {
        }
    }

    #endregion


    #region General Odo

    /// <summary>
    /// Shared base for the Get/Set pair on code 131. Keeping the byte in one place means the two
    /// subclasses cannot be given different codes by accident.
    /// </summary>
    abstract class OdoAutoStableTypeCommandCode : HandheldCommandCode
    {
        /// <summary>
        /// Takes the direction from the subclass and supplies the fixed byte, so the subclasses
        /// never repeat 131.
        /// </summary>
        internal OdoAutoStableTypeCommandCode(MethodCode methodCode)
            : base(methodCode, 131)
        { }
    }
    /// <summary>
    /// Tracing construction: new GetOdoAutoStableTypeCommandCode() calls this base with
    /// MethodCode.Get, which calls HandheldCommandCode with (MethodCode.Get, 131).
    /// </summary>
    class GetOdoAutoStableTypeCommandCode : OdoAutoStableTypeCommandCode
    {
        internal GetOdoAutoStableTypeCommandCode()
            : base(MethodCode.Get)
        { }
    }
    /// <summary>
    /// Uses the same byte 131 as the Get variant but passes MethodCode.Set, so it reaches
    /// HandheldCommandCode as (MethodCode.Set, 131).
    /// </summary>
    class SetOdoAutoStableTypeCommandCode : OdoAutoStableTypeCommandCode
    {
        internal SetOdoAutoStableTypeCommandCode()
            : base(MethodCode.Set)
        { }
    }


    /// <summary>
    /// Base for code 132, the next value after 131. As with the other bases, its subclasses choose
    /// only Get or Set.
    /// </summary>
    abstract class OdoAutoStabilityCommandCode : HandheldCommandCode
    {
        internal OdoAutoStabilityCommandCode(MethodCode methodCode)
            : base(methodCode, 132)
        { }
    }
    class GetOdoAutoStabilityCommandCode : OdoAutoStabilityCommandCode
    {
        internal GetOdoAutoStabilityCommandCode()
            : base(MethodCode.Get)
        { }
    }
    class SetOdoAutoStabilityCommandCode : OdoAutoStabilityCommandCode
    {
        internal SetOdoAutoStabilityCommandCode()
            : base(MethodCode.Set)
        { }
    }


    /// <summary>
    /// Base for code 133. The Odo region uses the consecutive bytes 131, 132 and 133, one per
    /// abstract base.
    /// </summary>
    abstract class OdoAutoStableEnableCommandCode : HandheldCommandCode
    {
        internal OdoAutoStableEnableCommandCode(MethodCode methodCode)
            : base(methodCode, 133)
        { }
    }
    class GetOdoAutoStableEnableCommandCode : OdoAutoStableEnableCommandCode
    {
        internal GetOdoAutoStableEnableCommandCode()
            : base(MethodCode.Get)
        { }
    }
    class SetOdoAutoStableEnableCommandCode : OdoAutoStableEnableCommandCode
    {
        internal SetOdoAutoStableEnableCommandCode()
            : base(MethodCode.Set)
        { }
    }

    #endregion


    #region General Professional

    /// <summary>
    /// Base for code 134. The General Professional region starts here and continues through the
    /// date and time codes further down.
    /// </summary>
    abstract class AutoStableHoldAllReadingsCommandCode : HandheldCommandCode
    {
        internal AutoStableHoldAllReadingsCommandCode(MethodCode methodCode)
            : base(methodCode, 134)
        { }
    }
    class GetAutoStableHoldAllReadingsCommandCode : AutoStableHoldAllReadingsCommandCode
    {
        internal GetAutoStableHoldAllReadingsCommandCode()
            : base(MethodCode.Get)
        { }
    }
    class SetAutoStableHoldAllReadingsCommandCode : AutoStableHoldAllReadingsCommandCode
    {
        internal SetAutoStableHoldAllReadingsCommandCode()
            : base(MethodCode.Set)
        { }
    }


    /// <summary>
    /// Base for code 135. It begins a consecutive run of recalibration-prompt pairs that ends at
    /// 144 with OdoRecalibrationPromptCommandCode, one byte per base class.
    /// </summary>
    abstract class BaromRecalibrationPromptCommandCode : HandheldCommandCode
    {
        internal BaromRecalibrationPromptCommandCode(MethodCode methodCode)
            : base(methodCode, 135)
        { }
    }
    class GetBaromRecalibrationPromptCommandCode : BaromRecalibrationPromptCommandCode
    {
        internal GetBaromRecalibrationPromptCommandCode()
            : base(MethodCode.Get)
        { }
    }
    class SetBaromRecalibrationPromptCommandCode : BaromRecalibrationPromptCommandCode
    {
        internal SetBaromRecalibrationPromptCommandCode()
            : base(MethodCode.Set)
        { }
    }


    /// <summary>
    /// Base for code 136 in the recalibration-prompt run. Both the Get and Set subclasses share it.
    /// </summary>
    abstract class DepthRecalibrationPromptCommandCode : HandheldCommandCode
    {
        internal DepthRecalibrationPromptCommandCode(MethodCode methodCode)
            : base(methodCode, 136)
        { }
    }
    class GetDepthRecalibrationPromptCommandCode : DepthRecalibrationPromptCommandCode
    {
        internal GetDepthRecalibrationPromptCommandCode()
            : base(MethodCode.Get)
        { }
    }
    class SetDepthRecalibrationPromptCommandCode : DepthRecalibrationPromptCommandCode
    {
        internal SetDepthRecalibrationPromptCommandCode()
            : base(MethodCode.Set)
        { }
    }


    /// <summary>
    /// Base for code 137. Its Get and Set subclasses reach HandheldCommandCode as (MethodCode.Get,
    /// 137) and (MethodCode.Set, 137).
    /// </summary>
    abstract class TurbidityRecalibrationPromptCommandCode : HandheldCommandCode
    {
        internal TurbidityRecalibrationPromptCommandCode(MethodCode methodCode)
            : base(methodCode, 137)
        { }
    }
    class GetTurbidityRecalibrationPromptCommandCode : TurbidityRecalibrationPromptCommandCode
    {
        internal GetTurbidityRecalibrationPromptCommandCode()
            : base(MethodCode.Get)
        { }
    }
    class SetTurbidityRecalibrationPromptCommandCode : TurbidityRecalibrationPromptCommandCode
    {
        internal SetTurbidityRecalibrationPromptCommandCode()
            : base(MethodCode.Set)
        { }
    }


    /// <summary>
    /// Base for code 138 in the recalibration-prompt run.
    /// </summary>
    abstract class ChlorideRecalibrationPromptCommandCode : HandheldCommandCode
    {
        internal ChlorideRecalibrationPromptCommandCode(MethodCode methodCode)
            : base(methodCode, 138)
        { }
    }
    class GetChlorideRecalibrationPromptCommandCode : ChlorideRecalibrationPromptCommandCode
    {
        internal GetChlorideRecalibrationPromptCommandCode()
            : base(MethodCode.Get)
        { }
    }
    class SetChlorideRecalibrationPromptCommandCode : ChlorideRecalibrationPromptCommandCode
    {
        internal SetChlorideRecalibrationPromptCommandCode()
            : base(MethodCode.Set)
        { }
    }


    /// <summary>
    /// Base for code 139. Changing this byte changes the code sent by both the Get and Set
    /// subclasses at once.
    /// </summary>
    abstract class NitrateRecalibrationPromptCommandCode : HandheldCommandCode
    {
        internal NitrateRecalibrationPromptCommandCode(MethodCode methodCode)
            : base(methodCode, 139)
        { }
    }
    class GetNitrateRecalibrationPromptCommandCode : NitrateRecalibrationPromptCommandCode
    {
        internal GetNitrateRecalibrationPromptCommandCode()
            : base(MethodCode.Get)
        { }
    }
    class SetNitrateRecalibrationPromptCommandCode : NitrateRecalibrationPromptCommandCode
    {
        internal SetNitrateRecalibrationPromptCommandCode()
            : base(MethodCode.Set)
        { }
    }


    /// <summary>
    /// Base for code 140 in the recalibration-prompt run.
    /// </summary>
    abstract class AmmoniumRecalibrationPromptCommandCode : HandheldCommandCode
    {
        internal AmmoniumRecalibrationPromptCommandCode(MethodCode methodCode)
            : base(methodCode, 140)
        { }
    }
    class GetAmmoniumRecalibrationPromptCommandCode : AmmoniumRecalibrationPromptCommandCode
    {
        internal GetAmmoniumRecalibrationPromptCommandCode()
            : base(MethodCode.Get)
        { }
    }
    class SetAmmoniumRecalibrationPromptCommandCode : AmmoniumRecalibrationPromptCommandCode
    {
        internal SetAmmoniumRecalibrationPromptCommandCode()
            : base(MethodCode.Set)
        { }
    }


    /// <summary>
    /// Base for code 141. The Get and Set subclasses differ only in the MethodCode they pass.
    /// </summary>
    abstract class OrpRecalibrationPromptCommandCode : HandheldCommandCode
    {
        internal OrpRecalibrationPromptCommandCode(MethodCode methodCode)
            : base(methodCode, 141)
        { }
    }
    class GetOrpRecalibrationPromptCommandCode : OrpRecalibrationPromptCommandCode
    {
        internal GetOrpRecalibrationPromptCommandCode()
            : base(MethodCode.Get)
        { }
    }
    class SetOrpRecalibrationPromptCommandCode : OrpRecalibrationPromptCommandCode
    {
        internal SetOrpRecalibrationPromptCommandCode()
            : base(MethodCode.Set)
        { }
    }


    /// <summary>
    /// Base for code 142 in the recalibration-prompt run.
    /// </summary>
    abstract class PhRecalibrationPromptCommandCode : HandheldCommandCode
    {
        internal PhRecalibrationPromptCommandCode(MethodCode methodCode)
            : base(methodCode, 142)
        { }
    }
    class GetPhRecalibrationPromptCommandCode : PhRecalibrationPromptCommandCode
    {
        internal GetPhRecalibrationPromptCommandCode()
            : base(MethodCode.Get)
        { }
    }
    class SetPhRecalibrationPromptCommandCode : PhRecalibrationPromptCommandCode
    {
        internal SetPhRecalibrationPromptCommandCode()
            : base(MethodCode.Set)
        { }
    }


    /// <summary>
    /// Base for code 143, the second-last prompt in the run.
    /// </summary>
    abstract class ConductivityRecalibrationPromptCommandCode : HandheldCommandCode
    {
        internal ConductivityRecalibrationPromptCommandCode(MethodCode methodCode)
            : base(methodCode, 143)
        { }
    }
    class GetConductivityRecalibrationPromptCommandCode : ConductivityRecalibrationPromptCommandCode
    {
        internal GetConductivityRecalibrationPromptCommandCode()
            : base(MethodCode.Get)
        { }
    }
    class SetConductivityRecalibrationPromptCommandCode : ConductivityRecalibrationPromptCommandCode
    {
        internal SetConductivityRecalibrationPromptCommandCode()
            : base(MethodCode.Set)
        { }
    }


    /// <summary>
    /// Base for code 144, the last recalibration-prompt pair in the 135 to 144 run.
    /// </summary>
    abstract class OdoRecalibrationPromptCommandCode : HandheldCommandCode
    {
        internal OdoRecalibrationPromptCommandCode(MethodCode methodCode)
            : base(methodCode, 144)
        { }
    }
    class GetOdoRecalibrationPromptCommandCode : OdoRecalibrationPromptCommandCode
    {
        internal GetOdoRecalibrationPromptCommandCode()
            : base(MethodCode.Get)
        { }
    }
    class SetOdoRecalibrationPromptCommandCode : OdoRecalibrationPromptCommandCode
    {
        internal SetOdoRecalibrationPromptCommandCode()
            : base(MethodCode.Set)
        { }
    }


    /// <summary>
    /// Base for code 146. Both subclasses inherit this byte, so reading and writing this setting
    /// always use the same code.
    /// </summary>
    abstract class PasswordProtectCalibrationCommandCode : HandheldCommandCode
    {
        internal PasswordProtectCalibrationCommandCode(MethodCode methodCode)
            : base(methodCode, 146)
        { }
    }
    class GetPasswordProtectCalibrationCommandCode : PasswordProtectCalibrationCommandCode
    {
        internal GetPasswordProtectCalibrationCommandCode()
            : base(MethodCode.Get)
        { }
    }
    class SetPasswordProtectCalibrationCommandCode : PasswordProtectCalibrationCommandCode
    {
        internal SetPasswordProtectCalibrationCommandCode()
            : base(MethodCode.Set)
        { }
    }


    /// <summary>
    /// Base for code 147. Its Set subclass yields (MethodCode.Set, 147) at HandheldCommandCode.
    /// </summary>
    abstract class UserSalinityCommandCode : HandheldCommandCode
    {
        internal UserSalinityCommandCode(MethodCode methodCode)
            : base(methodCode, 147)
        { }
    }
    class GetUserSalinityCommandCode : UserSalinityCommandCode
    {
        internal GetUserSalinityCommandCode()
            : base(MethodCode.Get)
        { }
    }
    class SetUserSalinityCommandCode : UserSalinityCommandCode
    {
        internal SetUserSalinityCommandCode()
            : base(MethodCode.Set)
        { }
    }


    /// <summary>
    /// Base for code 176. Like the other pairs, the byte is fixed here and the direction comes from
    /// the subclass.
    /// </summary>
    abstract class PhStandardCommandCode : HandheldCommandCode
    {
        internal PhStandardCommandCode(MethodCode methodCode)
            : base(methodCode, 176)
        { }
    }
    class GetPhStandardCommandCode : PhStandardCommandCode
    {
        internal GetPhStandardCommandCode()
            : base(MethodCode.Get)
        { }
    }
    class SetPhStandardCommandCode : PhStandardCommandCode
    {
        internal SetPhStandardCommandCode()
            : base(MethodCode.Set)
        { }
    }


    /// <summary>
    /// Base for code 182. It starts a consecutive run of settings pairs, 182 through 187, that ends
    /// with LanguageCommandCode.
    /// </summary>
    abstract class LcdBrightnessCommandCode : HandheldCommandCode
    {
        internal LcdBrightnessCommandCode(MethodCode methodCode)
            : base(methodCode, 182)
        { }
    }
    class GetLcdBrightnessCommandCode : LcdBrightnessCommandCode
    {
        internal GetLcdBrightnessCommandCode()
            : base(MethodCode.Get)
        { }
    }
    class SetLcdBrightnessCommandCode : LcdBrightnessCommandCode
    {
        internal SetLcdBrightnessCommandCode()
            : base(MethodCode.Set)
        { }
    }


    /// <summary>
    /// Base for code 183 in the 182 to 187 run.
    /// </summary>
    abstract class BacklightModeCommandCode : HandheldCommandCode
    {
        internal BacklightModeCommandCode(MethodCode methodCode)
            : base(methodCode, 183)
        { }
    }
    class GetBacklightModeCommandCode : BacklightModeCommandCode
    {
        internal GetBacklightModeCommandCode()
            : base(MethodCode.Get)
        { }
    }
    class SetBacklightModeCommandCode : BacklightModeCommandCode
    {
        internal SetBacklightModeCommandCode()
            : base(MethodCode.Set)
        { }
    }


    /// <summary>
    /// Base for code 184. GetAutoShutoffCommandCode and SetAutoShutoffCommandCode both carry this
    /// byte.
    /// </summary>
    abstract class AutoShutoffCommandCode : HandheldCommandCode
    {
        internal AutoShutoffCommandCode(MethodCode methodCode)
            : base(methodCode, 184)
        { }
    }
    class GetAutoShutoffCommandCode : AutoShutoffCommandCode
    {
        internal GetAutoShutoffCommandCode()
            : base(MethodCode.Get)
        { }
    }
    class SetAutoShutoffCommandCode : AutoShutoffCommandCode
    {
        internal SetAutoShutoffCommandCode()
            : base(MethodCode.Set)
        { }
    }


    /// <summary>
    /// Base for code 185 in the 182 to 187 run.
    /// </summary>
    abstract class SamplingModeCommandCode : HandheldCommandCode
    {
        internal SamplingModeCommandCode(MethodCode methodCode)
            : base(methodCode, 185)
        { }
    }
    class GetSamplingModeCommandCode : SamplingModeCommandCode
    {
        internal GetSamplingModeCommandCode()
            : base(MethodCode.Get)
        { }
    }
    class SetSamplingModeCommandCode : SamplingModeCommandCode
    {
        internal SetSamplingModeCommandCode()
            : base(MethodCode.Set)
        { }
    }


    /// <summary>
    /// Base for code 186 in the 182 to 187 run.
    /// </summary>
    abstract class RadixPointCommandCode : HandheldCommandCode
    {
        internal RadixPointCommandCode(MethodCode methodCode)
            : base(methodCode, 186)
        { }
    }
    class GetRadixPointCommandCode : RadixPointCommandCode
    {
        internal GetRadixPointCommandCode()
            : base(MethodCode.Get)
        { }
    }
    class SetRadixPointCommandCode : RadixPointCommandCode
    {
        internal SetRadixPointCommandCode()
            : base(MethodCode.Set)
        { }
    }


    /// <summary>
    /// Base for code 187, the last pair in the run that starts at 182.
    /// </summary>
    abstract class LanguageCommandCode : HandheldCommandCode
    {
        internal LanguageCommandCode(MethodCode methodCode)
            : base(methodCode, 187)
        { }
    }
    class GetLanguageCommandCode : LanguageCommandCode
    {
        internal GetLanguageCommandCode()
            : base(MethodCode.Get)
        { }
    }
    class SetLanguageCommandCode : LanguageCommandCode
    {
        internal SetLanguageCommandCode()
            : base(MethodCode.Set)
        { }
    }


    /// <summary>
    /// Base for code 191. Its subclasses pass Get or Set as with the other pairs.
    /// </summary>
    abstract class TimeFormatCommandCode : HandheldCommandCode
    {
        internal TimeFormatCommandCode(MethodCode methodCode)
            : base(methodCode, 191)
        { }
    }
    class GetTimeFormatCommandCode : TimeFormatCommandCode
    {
        internal GetTimeFormatCommandCode()
            : base(MethodCode.Get)
        { }
    }
    class SetTimeFormatCommandCode : TimeFormatCommandCode
    {
        internal SetTimeFormatCommandCode()
            : base(MethodCode.Set)
        { }
    }


    /// <summary>
    /// Base for code 192. In this file only GetDateFormatCommandCode derives from it.
    /// </summary>
    abstract class DateFormatCommandCode : HandheldCommandCode
    {
        internal DateFormatCommandCode(MethodCode methodCode)
            : base(methodCode, 192)
        { }
    }
    class GetDateFormatCommandCode : DateFormatCommandCode
    {
        internal GetDateFormatCommandCode()
            : base(MethodCode.Get)
        { }
    }


    /// <summary>
    /// Set-only code 193 with no abstract base: it hands both MethodCode.Set and 193 straight to
    /// HandheldCommandCode. A different SetDateTimeCommandCode, using code 249, exists in the Sonde
    /// namespace, so the namespace decides which one a caller gets.
    /// </summary>
    class SetDateTimeCommandCode : HandheldCommandCode
    {
        internal SetDateTimeCommandCode()
            : base(MethodCode.Set, 193)
        { }
    }


    #endregion


    #region Logging

    /// <summary>
    /// Base for code 197, the first settings pair in the Logging region.
    /// </summary>
    abstract class LoggingContinuousCommandCode : HandheldCommandCode
    {
        internal LoggingContinuousCommandCode(MethodCode methodCode)
            : base(methodCode, 197)
        { }
    }
    class GetLoggingContinuousCommandCode : LoggingContinuousCommandCode
    {
        internal GetLoggingContinuousCommandCode()
            : base(MethodCode.Get)
        { }
    }
    class SetLoggingContinuousCommandCode : LoggingContinuousCommandCode
    {
        internal SetLoggingContinuousCommandCode()
            : base(MethodCode.Set)
        { }
    }


    /// <summary>
    /// Base for code 200. Get and Set both use this byte.
    /// </summary>
    abstract class LoggingIntervalCommandCode : HandheldCommandCode
    {
        internal LoggingIntervalCommandCode(MethodCode methodCode)
            : base(methodCode, 200)
        { }
    }
    class GetLoggingIntervalCommandCode : LoggingIntervalCommandCode
    {
        internal GetLoggingIntervalCommandCode()
            : base(MethodCode.Get)
        { }
    }
    class SetLoggingIntervalCommandCode : LoggingIntervalCommandCode
    {
        internal SetLoggingIntervalCommandCode()
            : base(MethodCode.Set)
        { }
    }


    /// <summary>
    /// Base for code 201. Unlike the other bases it is not declared abstract, so its constructor
    /// also accepts any MethodCode directly.
    /// </summary>
    class FileLoggingTypeCommandCode : HandheldCommandCode
    {
        internal FileLoggingTypeCommandCode(MethodCode methodCode)
            : base(methodCode, 201)
        { }
    }
    class GetFileLoggingTypeCommandCode : FileLoggingTypeCommandCode
    {
        internal GetFileLoggingTypeCommandCode()
            : base(MethodCode.Get)
        { }
    }
    class SetFileLoggingTypeCommandCode : FileLoggingTypeCommandCode
    {
        internal SetFileLoggingTypeCommandCode()
            : base(MethodCode.Set)
        { }
    }


    /// <summary>
    /// File operations 202 to 207 each have one fixed direction: the put steps (202, 203) and
    /// delete (206) are Set, while the get steps (204, 205) and directory (207) are Get.
    /// </summary>
    class SetFilePutNextCommandCode : HandheldCommandCode
    {
        internal SetFilePutNextCommandCode()
            : base(MethodCode.Set, 202)
        { }
    }


    /// <summary>
    /// Fixes MethodCode.Set with code 203, the byte just after the put-next code 202.
    /// </summary>
    class SetFilePutStartCommandCode : HandheldCommandCode
    {
        internal SetFilePutStartCommandCode()
            : base(MethodCode.Set, 203)
        { }
    }


    /// <summary>
    /// Fixes MethodCode.Get with code 204.
    /// </summary>
    class GetFileGetNextCommandCode : HandheldCommandCode
    {
        internal GetFileGetNextCommandCode()
            : base(MethodCode.Get, 204)
        { }
    }


    /// <summary>
    /// Fixes MethodCode.Get with code 205.
    /// </summary>
    class GetFileGetStartCommandCode : HandheldCommandCode
    {
        internal GetFileGetStartCommandCode()
            : base(MethodCode.Get, 205)
        { }
    }


    /// <summary>
    /// Fixes MethodCode.Set with code 206.
    /// </summary>
    class SetFileDeleteCommandCode : HandheldCommandCode
    {
        internal SetFileDeleteCommandCode()
            : base(MethodCode.Set, 206)
        { }
    }


    /// <summary>
    /// Fixes MethodCode.Get with code 207, the end of the file-operation run.
    /// </summary>
    class GetFileDirectoryCommandCode : HandheldCommandCode
    {
        internal GetFileDirectoryCommandCode()
            : base(MethodCode.Get, 207)
        { }
    }


    /// <summary>
    /// Read-only query on code 208, hard-coded to MethodCode.Get. The Sonde namespace has its own
    /// class of this name on code 246.
    /// </summary>
    class GetLoggingSpaceRemainingCommandCode : HandheldCommandCode
    {
        internal GetLoggingSpaceRemainingCommandCode()
            : base(MethodCode.Get, 208)
        { }
    }


    /// <summary>
    /// Read-only query on code 209. The Sonde class of the same name uses code 244 instead.
    /// </summary>
    class GetBatteryCapacityRemainingCommandCode : HandheldCommandCode
    {
        internal GetBatteryCapacityRemainingCommandCode()
            : base(MethodCode.Get, 209)
        { }
    }

    #endregion


    #region Handheld Connections

    /// <summary>
    /// Base for code 211, the first pair in the Handheld Connections region.
    /// </summary>
    abstract class OperatingModeCommandCode : HandheldCommandCode
    {
        internal OperatingModeCommandCode(MethodCode methodCode)
            : base(methodCode, 211)
        { }
    }
    class GetOperatingModeCommandCode : OperatingModeCommandCode
    {
        internal GetOperatingModeCommandCode()
            : base(MethodCode.Get)
        { }
    }
    class SetOperatingModeCommandCode : OperatingModeCommandCode
    {
        internal SetOperatingModeCommandCode()
            : base(MethodCode.Set)
        { }
    }


    /// <summary>
    /// Base for code 214. The Sonde IdStringCommandCode base uses 253 instead.
    /// </summary>
    abstract class UnitIdStringCommandCode : HandheldCommandCode
    {
        internal UnitIdStringCommandCode(MethodCode methodCode)
            : base(methodCode, 214)
        { }
    }
    class GetUnitIdStringCommandCode : UnitIdStringCommandCode
    {
        internal GetUnitIdStringCommandCode()
            : base(MethodCode.Get)
        { }
    }
    class SetUnitIdStringCommandCode : UnitIdStringCommandCode
    {
        internal SetUnitIdStringCommandCode()
            : base(MethodCode.Set)
        { }
    }

    #endregion


    #region GPS

    /// <summary>
    /// Base for code 240. The Sonde GetFileGetStartCommandCode uses the same byte, so the two are
    /// told apart only by their different base classes.
    /// </summary>
    abstract class GpsChipPowerCommandCode : HandheldCommandCode
    {
        internal GpsChipPowerCommandCode(MethodCode methodCode)
            : base(methodCode, 240)
        { }
    }
    class GetGpsChipPowerCommandCode : GpsChipPowerCommandCode
    {
        internal GetGpsChipPowerCommandCode()
            : base(MethodCode.Get)
        { }
    }
    class SetGpsChipPowerCommandCode : GpsChipPowerCommandCode
    {
        internal SetGpsChipPowerCommandCode()
            : base(MethodCode.Set)
        { }
    }

    #endregion


    #region SD Card

    /// <summary>
    /// Read-only code 252. The Sonde namespace defines a class with the same name on code 232.
    /// </summary>
    class GetSDCardStatusCommandCode : HandheldCommandCode
    {
        internal GetSDCardStatusCommandCode()
            : base(MethodCode.Get, 252)
        { }
    }

    #endregion
}
