/*
 * Builds the pressure setup command codes on CommandCode, with PressureCommandCode supplying every
 * argument except the MethodCode and the code byte. Each setting is an abstract base that fixes a
 * byte from 245 to 248 and a Get and a Set subclass that choose the method. For example,
 * SetAltitudeCommandCode ends as CommandCode(MethodCode.Set, 248, 34, DeviceIndexCode.Default,
 * StatusCode.Ok).
 */
namespace Talrarel.ElroLin.Communication.CommandCodes.Specific.Pressure
{
    /// <summary>
    /// Passes 34 as the third argument for all codes in this file. That value is what separates,
    /// for example, LatitudeCommandCode here from the ODO FactoryToCommandCode, which also uses
    /// byte 247 but passes 8.
    /// </summary>
    abstract class PressureCommandCode : CommandCode
    {
        protected PressureCommandCode(MethodCode methodCode, byte code)
            : base(methodCode, code, 34, DeviceIndexCode.Default, StatusCode.Ok)
        { }
    }

    abstract class DepthOffsetCommandCode : PressureCommandCode
    {
        internal DepthOffsetCommandCode(MethodCode methodCode)
            : base(methodCode, 245)
        { }
    }
    class GetDepthOffsetCommandCode : DepthOffsetCommandCode
    {
        internal GetDepthOffsetCommandCode()
            : base(MethodCode.Get)
        { }
    }
    class SetDepthOffsetCommandCode : DepthOffsetCommandCode
    {
        internal SetDepthOffsetCommandCode()
            : base(MethodCode.Set)
        { }
    }


    abstract class DucerMountingCommandCode : PressureCommandCode
    {
        internal DucerMountingCommandCode(MethodCode methodCode)
            : base(methodCode, 246)
        { }
    }
    class GetDucerMountingCommandCode : DucerMountingCommandCode
    {
        internal GetDucerMountingCommandCode()
            : base(MethodCode.Get)
        { }
    }
    class SetDucerMountingCommandCode : DucerMountingCommandCode
    {
        internal SetDucerMountingCommandCode()
            : base(MethodCode.Set)
        { }
    }


    /// <summary>
    /// Base for code 247. Both subclasses inherit the pressure third argument 34 through
    /// PressureCommandCode.
    /// </summary>
    abstract class LatitudeCommandCode : PressureCommandCode
    {
        internal LatitudeCommandCode(MethodCode methodCode)
            : base(methodCode, 247)
        { }
    }
    class GetLatitudeCommandCode : LatitudeCommandCode
    {
        internal GetLatitudeCommandCode()
            : base(MethodCode.Get)
        { }
    }
    class SetLatitudeCommandCode : LatitudeCommandCode
    {
        internal SetLatitudeCommandCode()
            : base(MethodCode.Set)
        { }
    }


    abstract class AltitudeCommandCode : PressureCommandCode
    {
        internal AltitudeCommandCode(MethodCode methodCode)
            : base(methodCode, 248)
        { }
    }
    class GetAltitudeCommandCode : AltitudeCommandCode
    {
        internal GetAltitudeCommandCode()
            : base(MethodCode.Get)
        { }
    }
    class SetAltitudeCommandCode : AltitudeCommandCode
    {
        internal SetAltitudeCommandCode()
            : base(MethodCode.Set)
        { }
    }
}
