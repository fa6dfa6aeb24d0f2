/*
 * Defines codes addressed to HandheldDeviceNumber, 0xFF00, stored as DeviceOrMeasurement, which
 * keeps them apart from codes aimed at other numbers, such as 17 in the conductivity codes. Each
 * leaf constructor is parameterless and fixes Method and a Variable byte. Where a setting can be
 * both read and written, an abstract base fixes the Variable and Get and Set subclasses choose the
 * Method. The auto-stability region gives each measured parameter three consecutive Variables
 * starting at 0x6B. DeviceIndex and Status always stay at their defaults.
 */
namespace Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld
{
    /// <summary>
    /// No type in this file is marked public, so these codes can be created and seen only within
    /// the assembly.
    /// </summary>
    abstract class HandheldCommandCode : CommandCode
    {
        /// <summary>
        /// Handheld is device FF00(65280) on ALL devices
        /// </summary>
        const ushort HandheldDeviceNumber = 0xFF00;

        /// <summary>
        /// Places code in Variable and 0xFF00 in DeviceOrMeasurement; for example, the faults read
        /// becomes (Get, 0x5F, 0xFF00) with DeviceIndex Default and Status Ok.
        /// </summary>
        protected HandheldCommandCode(MethodCode methodCode, byte code)
            : base(methodCode, code, HandheldDeviceNumber)
        {            
        }
    }

    #region Device Information

    /// <summary>
    /// Read-only code with Variable 0x56, the lowest Variable in this file; no Set form is
    /// declared, so it derives directly from HandheldCommandCode.
    /// </summary>
    class GetLanguageVersionCommandCode : HandheldCommandCode
    {
        internal GetLanguageVersionCommandCode()
            : base(MethodCode.Get, 0x56)
        {
        }
    }
    #endregion

    #region Configuration

    /// <summary>
    /// Shared base for Variable 0x59; the Get and Set classes below differ only in the MethodCode
    /// passed up, so changing 0x59 here changes both.
    /// </summary>
    abstract class AutoStableSampleCountCommandCode : HandheldCommandCode
    {
        internal AutoStableSampleCountCommandCode(MethodCode method) : base(method, 0x59){ }
    }

    class GetAutoStableSampleCountCommandCode : AutoStableSampleCountCommandCode
    {
        internal GetAutoStableSampleCountCommandCode() : base(MethodCode.Get) { }
    }

    /// <summary>
    /// Method Set with Variable 0x59; the class holds nothing beyond the code that names the
    /// setting being written.
    /// </summary>
    class SetAutoStableSampleCountCommandCode : AutoStableSampleCountCommandCode
    {
        internal SetAutoStableSampleCountCommandCode() : base(MethodCode.Set) { }
    }


    /// <summary>
    /// Variable 0x58 sits just below the sample count's 0x59 although it is listed after it; only a
    /// Get subclass follows, so this abstract base serves a single class.
    /// </summary>
    abstract class BarometerLastCalibrationTimeCommandCode : HandheldCommandCode
    {
        internal BarometerLastCalibrationTimeCommandCode(MethodCode method) : base(method, 0x58) { }
    }

    class GetBarometerLastCalibrationTimeCommandCode: BarometerLastCalibrationTimeCommandCode
    {
        internal GetBarometerLastCalibrationTimeCommandCode() : base(MethodCode.Get) { }
    }


    /// <summary>
    /// Variable 0x5A, one past the sample count's 0x59; the Get and Set classes pair through this
    /// base.
    /// </summary>
    abstract class AutoStableSamplePeriodCommandCode : HandheldCommandCode
    {
        internal AutoStableSamplePeriodCommandCode(MethodCode method) : base(method, 0x5A){ }
    }

    class GetAutoStableSamplePeriodCommandCode : AutoStableSamplePeriodCommandCode
    {
        internal GetAutoStableSamplePeriodCommandCode() : base(MethodCode.Get) { }
    }

    class SetAutoStableSamplePeriodCommandCode : AutoStableSamplePeriodCommandCode
    {
        internal SetAutoStableSamplePeriodCommandCode() : base(MethodCode.Set) { }
    }


    /// <summary>
    /// Variable 0x5B; this pair and the next two, at 0x5C and 0x5D, continue the consecutive run
    /// that begins at 0x58.
    /// </summary>
    abstract class AutoStableLogSamplesCommandCode : HandheldCommandCode
    {
        internal AutoStableLogSamplesCommandCode(MethodCode method) : base(method, 0x5B){ }
    }

    class GetAutoStableLogSamplesCommandCode : AutoStableLogSamplesCommandCode
    {
        internal GetAutoStableLogSamplesCommandCode() : base(MethodCode.Get) { }
    }

    class SetAutoStableLogSamplesCommandCode : AutoStableLogSamplesCommandCode
    {
        internal SetAutoStableLogSamplesCommandCode() : base(MethodCode.Set) { }
    }


    /// <summary>
    /// Variable 0x5C; like its neighbours, it is a Get/Set pair whose members differ only in
    /// Method.
    /// </summary>
    abstract class AutoStableContinuousModeCommandCode : HandheldCommandCode
    {
        internal AutoStableContinuousModeCommandCode(MethodCode method) : base(method, 0x5C) { }
    }

    class GetAutoStableContinuousModeCommandCode : AutoStableContinuousModeCommandCode
    {
        internal GetAutoStableContinuousModeCommandCode() : base(MethodCode.Get) { }
    }

    class SetAutoStableContinuousModeCommandCode : AutoStableContinuousModeCommandCode
    {
        internal SetAutoStableContinuousModeCommandCode() : base(MethodCode.Set) { }
    }


    /// <summary>
    /// Variable 0x5D, the last auto-stable setting in this region before the directory code at
    /// 0x5E.
    /// </summary>
    abstract class AutoStableAudioEnabledCommandCode : HandheldCommandCode
    {
        internal AutoStableAudioEnabledCommandCode(MethodCode method) : base(method, 0x5D){ }
    }

    class GetAutoStableAudioEnabledCommandCode : AutoStableAudioEnabledCommandCode
    {
        internal GetAutoStableAudioEnabledCommandCode() : base(MethodCode.Get) { }
    }

    class SetAutoStableAudioEnabledCommandCode : AutoStableAudioEnabledCommandCode
    {
        internal SetAutoStableAudioEnabledCommandCode() : base(MethodCode.Set) { }
    }


    /// <summary>
    /// Variable 0x5E is used by both the Get and the Set class, so the two codes differ only in
    /// Method.
    /// </summary>
    abstract class CurrentDirectoryCommandCode : HandheldCommandCode
    {
        internal CurrentDirectoryCommandCode(MethodCode method) : base(method, 0x5E){ }
    }

    class GetCurrentDirectoryCommandCode : CurrentDirectoryCommandCode
    {
        internal GetCurrentDirectoryCommandCode() : base(MethodCode.Get) { }
    }

    class SetCurrentDirectoryCommandCode : CurrentDirectoryCommandCode
    {
        internal SetCurrentDirectoryCommandCode() : base(MethodCode.Set) { }
    }


    /// <summary>
    /// Get-only Variable 0x5F, built straight on HandheldCommandCode; it closes the unbroken run
    /// from 0x58 to 0x5F.
    /// </summary>
    class GetFaultsCommandCode : HandheldCommandCode
    {
        internal GetFaultsCommandCode()
            : base(MethodCode.Get, 0x5F)
        {
        }
    }

    /// <summary>
    /// Variable 0x66, the next value used after 0x5F; the Get and Set forms share it through this
    /// base.
    /// </summary>
    abstract class SensorCapCoefficientsCommandCode : HandheldCommandCode
    {
        internal SensorCapCoefficientsCommandCode(MethodCode method) : base(method, 0x66){ }
    }

    
    /// <summary>
    /// Resolves to (Get, 0x66, 0xFF00).
    /// </summary>
    class GetSensorCapCoefficientsCommandCode : SensorCapCoefficientsCommandCode
    {
        internal GetSensorCapCoefficientsCommandCode()
            : base(MethodCode.Get)
        {
        }
    }

    /// <summary>
    /// Resolves to (Set, 0x66, 0xFF00), with the same Variable as the Get form above.
    /// </summary>
    class SetSensorCapCoefficientsCommandCode : SensorCapCoefficientsCommandCode
    {
        internal SetSensorCapCoefficientsCommandCode()
            : base(MethodCode.Set)
        {
        }
    }

    /// <summary>
    /// Get-only Variable 0x69, the last code in the configuration region.
    /// </summary>
    class GetCurrentDirectoryFileCountCommandCode : HandheldCommandCode
    {
        internal GetCurrentDirectoryFileCountCommandCode()
            : base(MethodCode.Get, 0x69)
        {
        }
    }

    #endregion

    #region Auto-Stability Controls

    /// <summary>
    /// First of the per-parameter blocks, each holding three consecutive Variables in the order
    /// Type, Stability and Enable, so a block starts at 0x6B + 3 × index. Temperature is index 0
    /// and gets 0x6B, 0x6C and 0x6D; conductivity, index 7, starts at 0x6B + 21 = 0x80. Each
    /// Variable is written as a literal, so inserting or moving a block shifts none of the others.
    /// </summary>
    abstract class TemperatureAutoStableTypeCommandCode : HandheldCommandCode
    {
        internal TemperatureAutoStableTypeCommandCode(MethodCode methodCode)
            : base(methodCode, 0x6B)
        {
        }
    }

    class GetTemperatureAutoStableTypeCommandCode : TemperatureAutoStableTypeCommandCode
    {
        internal GetTemperatureAutoStableTypeCommandCode()
            : base(MethodCode.Get)
        {
        }
    }

    class SetTemperatureAutoStableTypeCommandCode : TemperatureAutoStableTypeCommandCode
    {
        internal SetTemperatureAutoStableTypeCommandCode()
            : base(MethodCode.Set)
        {
        }
    }

    /// <summary>
    /// Temperature stability is the middle member of the block: 0x6B + 1 = 0x6C.
    /// </summary>
    abstract class TemperatureAutoStabilityCommandCode : HandheldCommandCode
    {
        internal TemperatureAutoStabilityCommandCode(MethodCode methodCode)
            : base(methodCode, 0x6C)
        {
        }
    }

    class GetTemperatureAutoStabilityCommandCode : TemperatureAutoStabilityCommandCode
    {
        internal GetTemperatureAutoStabilityCommandCode()
            : base(MethodCode.Get)
        {
        }
    }

    class SetTemperatureAutoStabilityCommandCode : TemperatureAutoStabilityCommandCode
    {
        internal SetTemperatureAutoStabilityCommandCode()
            : base(MethodCode.Set)
        {
        }
    }

    /// <summary>
    /// Temperature enable is the third member: 0x6B + 2 = 0x6D, which closes the block before
    /// turbidity starts at 0x6E.
    /// </summary>
    abstract class TemperatureAutoStableEnabledCommandCode : HandheldCommandCode
    {
        internal TemperatureAutoStableEnabledCommandCode(MethodCode methodCode)
            : base(methodCode, 0x6D)
        {
        }
    }

    class GetTemperatureAutoStableEnabledCommandCode : TemperatureAutoStableEnabledCommandCode
    {
        internal GetTemperatureAutoStableEnabledCommandCode()
            : base(MethodCode.Get)
        {
        }
    }

    class SetTemperatureAutoStableEnabledCommandCode : TemperatureAutoStableEnabledCommandCode
    {
        internal SetTemperatureAutoStableEnabledCommandCode()
            : base(MethodCode.Set)
        {
        }
    }

    /// <summary>
    /// Turbidity is index 1, so its Type code is 0x6B + 3 × 1 = 0x6E.
    /// </summary>
    abstract class TurbidityAutoStableTypeCommandCode : HandheldCommandCode
    {
        internal TurbidityAutoStableTypeCommandCode(MethodCode methodCode)
            : base(methodCode, 0x6E)
        {
        }
    }

    class GetTurbidityAutoStableTypeCommandCode : TurbidityAutoStableTypeCommandCode
    {
        internal GetTurbidityAutoStableTypeCommandCode()
            : base(MethodCode.Get)
        {
        }
    }

    class SetTurbidityAutoStableTypeCommandCode : TurbidityAutoStableTypeCommandCode
    {
        internal SetTurbidityAutoStableTypeCommandCode()
            : base(MethodCode.Set)
        {
        }
    }

    /// <summary>
    /// Turbidity stability is 0x6E + 1 = 0x6F, the middle of its block.
    /// </summary>
    abstract class TurbidityAutoStabilityCommandCode : HandheldCommandCode
    {
        internal TurbidityAutoStabilityCommandCode(MethodCode methodCode)
            : base(methodCode, 0x6F)
        {
        }
    }

    class GetTurbidityAutoStabilityCommandCode : TurbidityAutoStabilityCommandCode
    {
        internal GetTurbidityAutoStabilityCommandCode()
            : base(MethodCode.Get)
        {
        }
    }

    class SetTurbidityAutoStabilityCommandCode : TurbidityAutoStabilityCommandCode
    {
        internal SetTurbidityAutoStabilityCommandCode()
            : base(MethodCode.Set)
        {
        }
    }

    /// <summary>
    /// Turbidity enable is 0x6E + 2 = 0x70; these classes say Enable where the temperature classes
    /// say Enabled, but they hold the same place in the block.
    /// </summary>
    abstract class TurbidityAutoStableEnableCommandCode : HandheldCommandCode
    {
        internal TurbidityAutoStableEnableCommandCode(MethodCode methodCode)
            : base(methodCode, 0x70)
        {
        }
    }

    class GetTurbidityAutoStableEnableCommandCode : TurbidityAutoStableEnableCommandCode
    {
        internal GetTurbidityAutoStableEnableCommandCode()
            : base(MethodCode.Get)
        {
        }
    }

    class SetTurbidityAutoStableEnableCommandCode : TurbidityAutoStableEnableCommandCode
    {
        internal SetTurbidityAutoStableEnableCommandCode()
            : base(MethodCode.Set)
        {
        }
    }

    /// <summary>
    /// Chloride is index 2, so its block starts at 0x6B + 6 = 0x71.
    /// </summary>
    abstract class ChlorideAutoStableTypeCommandCode : HandheldCommandCode
    {
        internal ChlorideAutoStableTypeCommandCode(MethodCode methodCode)
            : base(methodCode, 0x71)
        {
        }
    }

    class GetChlorideAutoStableTypeCommandCode : ChlorideAutoStableTypeCommandCode
    {
        internal GetChlorideAutoStableTypeCommandCode()
            : base(MethodCode.Get)
        {
        }
    }

    class SetChlorideAutoStableTypeCommandCode : ChlorideAutoStableTypeCommandCode
    {
        internal SetChlorideAutoStableTypeCommandCode()
            : base(MethodCode.Set)
        {
        }
    }

    /// <summary>
    /// Chloride stability is 0x71 + 1 = 0x72.
    /// </summary>
    abstract class ChlorideAutoStabilityCommandCode : HandheldCommandCode
    {
        internal ChlorideAutoStabilityCommandCode(MethodCode methodCode)
            : base(methodCode, 0x72)
        {
        }
    }

    class GetChlorideAutoStabilityCommandCode : ChlorideAutoStabilityCommandCode
    {
        internal GetChlorideAutoStabilityCommandCode()
            : base(MethodCode.Get)
        {
        }
    }

    class SetChlorideAutoStabilityCommandCode : ChlorideAutoStabilityCommandCode
    {
        internal SetChlorideAutoStabilityCommandCode()
            : base(MethodCode.Set)
        {
        }
    }

    /// <summary>
    /// Chloride enable is 0x73, which ends the chloride block.
    /// </summary>
    abstract class ChlorideAutoStableEnableCommandCode : HandheldCommandCode
    {
        internal ChlorideAutoStableEnableCommandCode(MethodCode methodCode)
            : base(methodCode, 0x73)
        {
        }
    }

    class GetChlorideAutoStableEnableCommandCode : ChlorideAutoStableEnableCommandCode
    {
        internal GetChlorideAutoStableEnableCommandCode()
            : base(MethodCode.Get)
        {
        }
    }

    class SetChlorideAutoStableEnableCommandCode : ChlorideAutoStableEnableCommandCode
    {
        internal SetChlorideAutoStableEnableCommandCode()
            : base(MethodCode.Set)
        {
        }
    }

    /// <summary>
    /// Nitrate is index 3, so its block starts at 0x6B + 9 = 0x74.
    /// </summary>
    abstract class NitrateAutoStableTypeCommandCode : HandheldCommandCode
    {
        internal NitrateAutoStableTypeCommandCode(MethodCode methodCode)
            : base(methodCode, 0x74)
        {
        }
    }

    class GetNitrateAutoStableTypeCommandCode : NitrateAutoStableTypeCommandCode
    {
        internal GetNitrateAutoStableTypeCommandCode()
            : base(MethodCode.Get)
        {
        }
    }

    class SetNitrateAutoStableTypeCommandCode : NitrateAutoStableTypeCommandCode
    {
        internal SetNitrateAutoStableTypeCommandCode()
            : base(MethodCode.Set)
        {
        }
    }

    /// <summary>
    /// Nitrate stability is 0x74 + 1 = 0x75.
    /// </summary>
    abstract class NitrateAutoStabilityCommandCode : HandheldCommandCode
    {
        internal NitrateAutoStabilityCommandCode(MethodCode methodCode)
            : base(methodCode, 0x75)
        {
        }
    }

    class GetNitrateAutoStabilityCommandCode : NitrateAutoStabilityCommandCode
    {
        internal GetNitrateAutoStabilityCommandCode()
            : base(MethodCode.Get)
        {
        }
    }

    class SetNitrateAutoStabilityCommandCode : NitrateAutoStabilityCommandCode
    {
        internal SetNitrateAutoStabilityCommandCode()
            : base(MethodCode.Set)
        {
        }
    }

    /// <summary>
    /// Nitrate enable is 0x76, which ends the nitrate block.
    /// </summary>
    abstract class NitrateAutoStableEnableCommandCode : HandheldCommandCode
    {
        internal NitrateAutoStableEnableCommandCode(MethodCode methodCode)
            : base(methodCode, 0x76)
        {
        }
    }

    class GetNitrateAutoStableEnableCommandCode : NitrateAutoStableEnableCommandCode
    {
        internal GetNitrateAutoStableEnableCommandCode()
            : base(MethodCode.Get)
        {
        }
    }

    class SetNitrateAutoStableEnableCommandCode : NitrateAutoStableEnableCommandCode
    {
        internal SetNitrateAutoStableEnableCommandCode()
            : base(MethodCode.Set)
        {
        }
    }

    /// <summary>
    /// Ammonium is index 4, so its block starts at 0x6B + 12 = 0x77.
    /// </summary>
    abstract class AmmoniumAutoStableTypeCommandCode : HandheldCommandCode
    {
        internal AmmoniumAutoStableTypeCommandCode(MethodCode methodCode)
            : base(methodCode, 0x77)
        {
        }
    }

    class GetAmmoniumAutoStableTypeCommandCode : AmmoniumAutoStableTypeCommandCode
    {
        internal GetAmmoniumAutoStableTypeCommandCode()
            : base(MethodCode.Get)
        {
        }
    }

    class SetAmmoniumAutoStableTypeCommandCode : AmmoniumAutoStableTypeCommandCode
    {
        internal SetAmmoniumAutoStableTypeCommandCode()
            : base(MethodCode.Set)
        {
        }
    }

    /// <summary>
    /// Ammonium stability is 0x77 + 1 = 0x78.
    /// </summary>
    abstract class AmmoniumAutoStabilityCommandCode : HandheldCommandCode
    {
        internal AmmoniumAutoStabilityCommandCode(MethodCode methodCode)
            : base(methodCode, 0x78)
        {
        }
    }

    class GetAmmoniumAutoStabilityCommandCode : AmmoniumAutoStabilityCommandCode
    {
        internal GetAmmoniumAutoStabilityCommandCode()
            : base(MethodCode.Get)
        {
        }
    }

    class SetAmmoniumAutoStabilityCommandCode : AmmoniumAutoStabilityCommandCode
    {
        internal SetAmmoniumAutoStabilityCommandCode()
            : base(MethodCode.Set)
        {
        }
    }

    /// <summary>
    /// Ammonium enable is 0x79, which ends the ammonium block.
    /// </summary>
    abstract class AmmoniumAutoStableEnableCommandCode : HandheldCommandCode
    {
        internal AmmoniumAutoStableEnableCommandCode(MethodCode methodCode)
            : base(methodCode, 0x79)
        {
        }
    }

    class GetAmmoniumAutoStableEnableCommandCode : AmmoniumAutoStableEnableCommandCode
    {
        internal GetAmmoniumAutoStableEnableCommandCode()
            : base(MethodCode.Get)
        {
        }
    }

    class SetAmmoniumAutoStableEnableCommandCode : AmmoniumAutoStableEnableCommandCode
    {
        internal SetAmmoniumAutoStableEnableCommandCode()
            : base(MethodCode.Set)
        {
        }
    }

    /// <summary>
    /// ORP is index 5, so its block starts at 0x6B + 15 = 0x7A.
    /// </summary>
    abstract class OrpAutoStableTypeCommandCode : HandheldCommandCode
    {
        internal OrpAutoStableTypeCommandCode(MethodCode methodCode)
            : base(methodCode, 0x7A)
        {
        }
    }

    class GetOrpAutoStableTypeCommandCode : OrpAutoStableTypeCommandCode
    {
        internal GetOrpAutoStableTypeCommandCode()
            : base(MethodCode.Get)
        {
        }
    }

    class SetOrpAutoStableTypeCommandCode : OrpAutoStableTypeCommandCode
    {
        internal SetOrpAutoStableTypeCommandCode()
            : base(MethodCode.Set)
        {
        }
    }

    /// <summary>
    /// ORP stability is 0x7A + 1 = 0x7B.
    /// </summary>
    abstract class OrpAutoStabilityCommandCode : HandheldCommandCode
    {
        internal OrpAutoStabilityCommandCode(MethodCode methodCode)
            : base(methodCode, 0x7B)
        {
        }
    }

    class GetOrpAutoStabilityCommandCode : OrpAutoStabilityCommandCode
    {
        internal GetOrpAutoStabilityCommandCode()
            : base(MethodCode.Get)
        {
        }
    }

    class SetOrpAutoStabilityCommandCode : OrpAutoStabilityCommandCode
    {
        internal SetOrpAutoStabilityCommandCode()
            : base(MethodCode.Set)
        {
        }
    }

    /// <summary>
    /// ORP enable is 0x7C, which ends the ORP block.
    /// </summary>
    abstract class OrpAutoStableEnableCommandCode : HandheldCommandCode
    {
        internal OrpAutoStableEnableCommandCode(MethodCode methodCode)
            : base(methodCode, 0x7C)
        {
        }
    }

    class GetOrpAutoStableEnableCommandCode : OrpAutoStableEnableCommandCode
    {
        internal GetOrpAutoStableEnableCommandCode()
            : base(MethodCode.Get)
        {
        }
    }

    class SetOrpAutoStableEnableCommandCode : OrpAutoStableEnableCommandCode
    {
        internal SetOrpAutoStableEnableCommandCode()
            : base(MethodCode.Set)
        {
        }
    }

    /// <summary>
    /// pH is index 6, so its block starts at 0x6B + 18 = 0x7D.
    /// </summary>
    abstract class PhAutoStableTypeCommandCode : HandheldCommandCode
    {
        internal PhAutoStableTypeCommandCode(MethodCode methodCode)
            : base(methodCode, 0x7D)
        {
        }
    }

    class GetPhAutoStableTypeCommandCode : PhAutoStableTypeCommandCode
    {
        internal GetPhAutoStableTypeCommandCode()
            : base(MethodCode.Get)
        {
        }
    }

    class SetPhAutoStableTypeCommandCode : PhAutoStableTypeCommandCode
    {
        internal SetPhAutoStableTypeCommandCode()
            : base(MethodCode.Set)
        {
        }
    }

    /// <summary>
    /// pH stability is 0x7D + 1 = 0x7E.
    /// </summary>
    abstract class PhAutoStabilityCommandCode : HandheldCommandCode
    {
        internal PhAutoStabilityCommandCode(MethodCode methodCode)
            : base(methodCode, 0x7E)
        {
        }
    }

    class GetPhAutoStabilityCommandCode : PhAutoStabilityCommandCode
    {
        internal GetPhAutoStabilityCommandCode()
            : base(MethodCode.Get)
        {
        }
    }

    class SetPhAutoStabilityCommandCode : PhAutoStabilityCommandCode
    {
        internal SetPhAutoStabilityCommandCode()
            : base(MethodCode.Set)
        {
        }
    }

    /// <summary>
    /// pH enable is 0x7F, which ends the pH block; the next block continues past 0x7F and stays
    /// within the byte range.
    /// </summary>
    abstract class PhAutoStableEnableCommandCode : HandheldCommandCode
    {
        internal PhAutoStableEnableCommandCode(MethodCode methodCode)
            : base(methodCode, 0x7F)
        {
        }
    }

    class GetPhAutoStableEnableCommandCode : PhAutoStableEnableCommandCode
    {
        internal GetPhAutoStableEnableCommandCode()
            : base(MethodCode.Get)
        {
        }
    }

    class SetPhAutoStableEnableCommandCode : PhAutoStableEnableCommandCode
    {
        internal SetPhAutoStableEnableCommandCode()
            : base(MethodCode.Set)
        {
        }
    }

    /// <summary>
    /// Conductivity is index 7, so its block starts at 0x6B + 21 = 0x80 (128); these settings go to
    /// 0xFF00, not to the device number 17 used by the conductivity-specific codes.
    /// </summary>
    abstract class ConductivityAutoStableTypeCommandCode : HandheldCommandCode
    {
        internal ConductivityAutoStableTypeCommandCode(MethodCode methodCode)
            : base(methodCode, 0x80)
        {
        }
    }

    class GetConductivityAutoStableTypeCommandCode : ConductivityAutoStableTypeCommandCode
    {
        internal GetConductivityAutoStableTypeCommandCode()
            : base(MethodCode.Get)
        {
        }
    }

    class SetConductivityAutoStableTypeCommandCode : ConductivityAutoStableTypeCommandCode
    {
        internal SetConductivityAutoStableTypeCommandCode()
            : base(MethodCode.Set)
        {
        }
    }

    /// <summary>
    /// Conductivity stability is 0x80 + 1 = 0x81.
    /// </summary>
    abstract class ConductivityAutoStabilityCommandCode : HandheldCommandCode
    {
        internal ConductivityAutoStabilityCommandCode(MethodCode methodCode)
            : base(methodCode, 0x81)
        {
        }
    }

    class GetConductivityAutoStabilityCommandCode : ConductivityAutoStabilityCommandCode
    {
        internal GetConductivityAutoStabilityCommandCode()
            : base(MethodCode.Get)
        {
        }
    }

    class SetConductivityAutoStabilityCommandCode : ConductivityAutoStabilityCommandCode
    {
        internal SetConductivityAutoStabilityCommandCode()
            : base(MethodCode.Set)
        {
        }
    }

    /// <summary>
    /// Conductivity enable is 0x82 (130), which ends the block and is the highest Variable in this
    /// file.
    /// </summary>
    abstract class ConductivityAutoStableEnableCommandCode : HandheldCommandCode
    {
        internal ConductivityAutoStableEnableCommandCode(MethodCode methodCode)
            : base(methodCode, 0x82)
        {
        }
    }

    /// <summary>
    /// Unlike the other blocks, only this Get form is declared for 0x82, so its abstract base has a
    /// single subclass.
    /// </summary>
    class GetConductivityAutoStableEnableCommandCode : ConductivityAutoStableEnableCommandCode
    {
        internal GetConductivityAutoStableEnableCommandCode()
            : base(MethodCode.Get)
        {
        }
    }
    #endregion
}
