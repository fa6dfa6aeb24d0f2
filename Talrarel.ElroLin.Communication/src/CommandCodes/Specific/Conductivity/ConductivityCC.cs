/*
 * Defines codes sent with ConductivityDeviceNumber as DeviceOrMeasurement, each constructor fixing
 * Method and a Variable byte. The factory cell constant read uses 236. The TDS coefficient uses
 * 234, and its Get and Set classes share that value through an abstract base.
 */
namespace Talrarel.ElroLin.Communication.CommandCodes.Specific.Conductivity
{
    internal abstract class ConductivityCommandCode : CommandCode
    {
        /// <summary>
        /// Conductivity is device #17 on the Pro Plus
        /// </summary>
        const ushort ConductivityDeviceNumber = 17;

        protected ConductivityCommandCode(MethodCode methodCode, byte code)
            : base(methodCode, code, ConductivityDeviceNumber)
        {

        }
    }

    class GetCellConstantFactoryCommandCode : ConductivityCommandCode
    {
        internal GetCellConstantFactoryCommandCode()
            : base(MethodCode.Get, 236)
        {

        }
    }

    /// <summary>
    /// Both 234 and 236 fit the byte Variable, whose range is 0 to 255; Get and Set here differ
    /// only in Method.
    /// </summary>
    abstract class TdsCoefficientCommandCode : ConductivityCommandCode
    {
        internal TdsCoefficientCommandCode(MethodCode methodCode)
            : base(methodCode, 234)
        {
            
        }
    }

    class GetTdsCoefficientCommandCode : TdsCoefficientCommandCode
    {
        internal GetTdsCoefficientCommandCode(): base(MethodCode.Get)
        {

        }
    }

    class SetTdsCoefficientCommandCode : TdsCoefficientCommandCode
    {
        internal SetTdsCoefficientCommandCode(): base(MethodCode.Set)
        {
        }
    }
}
