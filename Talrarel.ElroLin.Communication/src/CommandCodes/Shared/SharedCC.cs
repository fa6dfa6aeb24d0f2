/*
 * Defines codes whose target is not fixed: each constructor takes a ushort from the caller and
 * passes it through as DeviceOrMeasurement, while the Variable byte is fixed per class. One class
 * can therefore address whatever number the caller names; GetQCScoreCommandCode(17), for instance,
 * yields Method Get, Variable 20 and DeviceOrMeasurement 17. Readable and writable settings use an
 * abstract base that fixes the Variable, with Get and Set subclasses that differ only in Method.
 * DeviceIndex and Status stay at the base defaults.
 */
namespace Talrarel.ElroLin.Communication.CommandCodes.Shared
{
    /// <summary>
    /// Unlike the common and device-specific bases, this one supplies no constant and leaves
    /// deviceOrMeasurement entirely to the caller.
    /// </summary>
    internal abstract class SharedCommandCode : CommandCode
    {
        protected SharedCommandCode(MethodCode methodCode, byte code, ushort deviceOrMeasurement)
            : base(methodCode, code, deviceOrMeasurement)
        {
        }
    }

    /// <summary>
    /// Fixes Variable 5 for both the Get and the Set form, leaving the caller's sharedCode as the
    /// target.
    /// </summary>
    abstract class UserCalibrationCoefficientsCommandCode : SharedCommandCode
    {
        internal UserCalibrationCoefficientsCommandCode(MethodCode methodCode, ushort sharedCode)
            : base(methodCode, 5, sharedCode)
        {
        }
    }

    class GetUserCalibrationCoefficientsCommandCode : UserCalibrationCoefficientsCommandCode
    {
        internal GetUserCalibrationCoefficientsCommandCode(ushort sharedCode)
            : base(MethodCode.Get, sharedCode)
        {
        }
    }

    class SetUserCalibrationCoefficientsCommandCode : UserCalibrationCoefficientsCommandCode
    {
        internal SetUserCalibrationCoefficientsCommandCode(ushort sharedCode)
            : base(MethodCode.Set, sharedCode)
        {
        }
    }

    /// <summary>
    /// Only a Get form exists for Variable 4, so it derives straight from SharedCommandCode without
    /// a pair base.
    /// </summary>
    class GetUserCalibrationTimeCommandCode : SharedCommandCode
    {
        internal GetUserCalibrationTimeCommandCode(ushort sharedCode)
            : base(MethodCode.Get, 4, sharedCode)
        {
        }
    }

    /// <summary>
    /// Variable 8, shared by the Get and Set subclasses below.
    /// </summary>
    abstract class TempcoCoefficientsCommandCode : SharedCommandCode
    {
        internal TempcoCoefficientsCommandCode(MethodCode methodCode, ushort sharedCode)
            : base(methodCode, 8, sharedCode)
        {
        }
    }

    class GetTempcoCoefficientsCommandCode : TempcoCoefficientsCommandCode
    {
        internal GetTempcoCoefficientsCommandCode(ushort sharedCode)
            : base(MethodCode.Get, sharedCode)
        {
        }
    }
    
    class SetTempcoCoefficientsCommandCode : TempcoCoefficientsCommandCode
    {
        internal SetTempcoCoefficientsCommandCode(ushort sharedCode)
            : base(MethodCode.Set, sharedCode)
        {
        }
    }

    /// <summary>
    /// Variable 10, shared by the Get and Set subclasses below.
    /// </summary>
    abstract class UserPolynomialCoefficientsCommandCode : SharedCommandCode
    {
        internal UserPolynomialCoefficientsCommandCode(MethodCode methodCode, ushort sharedCode)
            : base(methodCode, 10, sharedCode)
        {
        }
    }
    
    class GetUserPolynomialCoefficientsCommandCode : UserPolynomialCoefficientsCommandCode
    {
        internal GetUserPolynomialCoefficientsCommandCode(ushort sharedCode)
            : base(MethodCode.Get, sharedCode)
        {
        }
    }
    
    class SetUserPolynomialCoefficientsCommandCode : UserPolynomialCoefficientsCommandCode
    {
        internal SetUserPolynomialCoefficientsCommandCode(ushort sharedCode)
            : base(MethodCode.Set, sharedCode)
        {
        }
    }

    /// <summary>
    /// Get-only with Variable 19, built directly on SharedCommandCode like the calibration-time
    /// code.
    /// </summary>
    class GetDataCalibrationStatusRequestCommandCode : SharedCommandCode
    {
        internal GetDataCalibrationStatusRequestCommandCode(ushort sharedCode)
            : base(MethodCode.Get, 19, sharedCode)
        {
        }
    }

    /// <summary>
    /// Variable 20 is also used among the common codes, but that code uses Set with 0xF000, while
    /// this one uses Get with the caller's sharedCode.
    /// </summary>
    class GetQCScoreCommandCode : SharedCommandCode
    {
        internal GetQCScoreCommandCode(ushort sharedCode)
            : base(MethodCode.Get, 20, sharedCode)
        {
        }
    }

    /// <summary>
    /// Variable 24 with Get matches the common data list parameters code, so the two are told apart
    /// only by DeviceOrMeasurement: 0xF000 there, and the caller's sharedCode here.
    /// </summary>
    abstract class SelectedReferenceTemperatureCommandCode : SharedCommandCode
    {
        internal SelectedReferenceTemperatureCommandCode(MethodCode methodCode, ushort sharedCode)
            : base(methodCode, 24, sharedCode)
        {
        }
    }
    
    class GetSelectedReferenceTemperatureCommandCode : SelectedReferenceTemperatureCommandCode
    {
        internal GetSelectedReferenceTemperatureCommandCode(ushort sharedCode)
            : base(MethodCode.Get, sharedCode)
        {
        }
    }

    class SetSelectedReferenceTemperatureCommandCode : SelectedReferenceTemperatureCommandCode
    {
        internal SetSelectedReferenceTemperatureCommandCode(ushort sharedCode)
            : base(MethodCode.Set, sharedCode)
        {
        }
    }
}
