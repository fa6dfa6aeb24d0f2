/*
 * Builds the ODO command codes for setup and membrane-cap coefficients on CommandCode, with
 * OdoCommandCode fixing every argument except the MethodCode and the code byte. Each setting has
 * an abstract base that fixes its byte and a Get and a Set subclass that choose the method. For
 * example, GetRawCoefficientsCommandCode ends as CommandCode(MethodCode.Get, 255, 8,
 * DeviceIndexCode.Default, StatusCode.Ok).
 */
namespace Talrarel.ElroLin.Communication.CommandCodes.Specific.Odo
{
    #region General

    /// <summary>
    /// Every ODO code is built with the same third argument 8, DeviceIndexCode.Default and
    /// StatusCode.Ok, so subclasses pick only the MethodCode and the byte. The constructor is
    /// protected, so only subclasses can call it.
    /// </summary>
    abstract class OdoCommandCode : CommandCode
    {
        protected OdoCommandCode(MethodCode methodCode, byte code)
            : base(methodCode, code, 8, DeviceIndexCode.Default, StatusCode.Ok)
        { }
    }

    #endregion


    #region Setup

    abstract class UserLastMembraneReplacementTimeCommandCode : OdoCommandCode
    {
        internal UserLastMembraneReplacementTimeCommandCode(MethodCode methodCode)
            : base(methodCode, 239)
        { }
    }
    class GetUserLastMembraneReplacementTimeCommandCode : UserLastMembraneReplacementTimeCommandCode
    {
        internal GetUserLastMembraneReplacementTimeCommandCode()
            : base(MethodCode.Get)
        { }
    }
    class SetUserLastMembraneReplacementTimeCommandCode : UserLastMembraneReplacementTimeCommandCode
    {
        internal SetUserLastMembraneReplacementTimeCommandCode()
            : base(MethodCode.Set)
        { }
    }


    /// <summary>
    /// Byte 247 is also used by the pressure LatitudeCommandCode. The two differ in the third
    /// argument given to CommandCode: 8 here and 34 there.
    /// </summary>
    abstract class FactoryToCommandCode : OdoCommandCode
    {
        internal FactoryToCommandCode(MethodCode methodCode)
            : base(methodCode, 247)
        { }
    }
    class GetFactoryToCommandCode : FactoryToCommandCode
    {
        internal GetFactoryToCommandCode()
            : base(MethodCode.Get)
        { }
    }
    class SetFactoryToCommandCode : FactoryToCommandCode
    {
        internal SetFactoryToCommandCode()
            : base(MethodCode.Set)
        { }
    }


    abstract class MembraneSerialNumberCommandCode : OdoCommandCode
    {
        internal MembraneSerialNumberCommandCode(MethodCode methodCode)
            : base(methodCode, 253)
        { }
    }
    class GetMembraneSerialNumberCommandCode : MembraneSerialNumberCommandCode
    {
        internal GetMembraneSerialNumberCommandCode()
            : base(MethodCode.Get)
        { }
    }
    class SetMembraneSerialNumberCommandCode : MembraneSerialNumberCommandCode
    {
        internal SetMembraneSerialNumberCommandCode()
            : base(MethodCode.Set)
        { }
    }

    #endregion


    #region Membrane Cap Calibration

    /// <summary>
    /// Base for code 255, the highest byte value, shared by the Get and Set coefficient codes.
    /// </summary>
    abstract class RawCoefficientsCommandCode : OdoCommandCode
    {
        internal RawCoefficientsCommandCode(MethodCode methodCode)
            : base(methodCode, 255)
        { }
    }
    class GetRawCoefficientsCommandCode : RawCoefficientsCommandCode
    {
        internal GetRawCoefficientsCommandCode()
            : base(MethodCode.Get)
        { }
    }
    class SetRawCoefficientsCommandCode : RawCoefficientsCommandCode
    {
        internal SetRawCoefficientsCommandCode()
            : base(MethodCode.Set)
        { }
    }

    #endregion
}
