/*
 * Defines request codes that all carry 0xF000 as DeviceOrMeasurement, so each concrete class
 * differs from the others only by its Method and its Variable byte. Each leaf constructor is
 * parameterless and fixes both values, so creating the object is all that is needed to get a fixed
 * code. No class here passes a device index or status, so DeviceIndex is always Default and Status
 * is always Ok.
 */
namespace Talrarel.ElroLin.Communication.CommandCodes.Common
{
    public abstract class CommonCommandCode : CommandCode
    {
        /// <summary>
        /// Every common code reports this value as DeviceOrMeasurement, so only Variable and Method
        /// tell two common codes apart.
        /// </summary>
        static readonly ushort CommonMessage = 0xF000;

        /// <summary>
        /// Routes code into the base Variable slot and CommonMessage into DeviceOrMeasurement;
        /// being protected, it can only be reached through a subclass.
        /// </summary>
        protected CommonCommandCode(MethodCode methodCode, byte code)
            : base(methodCode, code, CommonMessage)
        {
        }
    }

    class GetStatusRequestCommandCode : CommonCommandCode
    {
        internal GetStatusRequestCommandCode()
            : base(MethodCode.Get, 0)
        {
        }
    }

    class GetAllDeviceInfoCommandCode : CommonCommandCode
    {
        internal GetAllDeviceInfoCommandCode()
            : base(MethodCode.Get, 1)
        {
        }
    }
    
    class GetMaxDataSizeCommandCode : CommonCommandCode
    {
        internal GetMaxDataSizeCommandCode()
            : base(MethodCode.Get, 9)
        {
        }
    }

    /// <summary>
    /// Variable 12 under Set; the extended upload configuration further down uses 30 with the same
    /// Method.
    /// </summary>
    class SetCodeUploadConfigurationCommandCode : CommonCommandCode
    {
        internal SetCodeUploadConfigurationCommandCode()
            : base(MethodCode.Set, 12)
        {
        }
    }

    /// <summary>
    /// The type is public but its constructor is internal, so code outside the assembly can refer
    /// to it but only this assembly can create one.
    /// </summary>
    public class SetCodeUploadPacketCommandCode : CommonCommandCode
    {
        internal SetCodeUploadPacketCommandCode()
            : base(MethodCode.Set, 13)
        {
        }
    }

    class SetInitiateCodeUploadCommandCode : CommonCommandCode
    {
        internal SetInitiateCodeUploadCommandCode()
            : base(MethodCode.Set, 14)
        {
        }
    }

    /// <summary>
    /// Variable 20 appears here only with Set; the route table entry read takes the next value, 21,
    /// under Get.
    /// </summary>
    class SetForceRouteTableRebuildCommandCode : CommonCommandCode
    {
        internal SetForceRouteTableRebuildCommandCode()
            : base(MethodCode.Set, 20)
        {
        }
    }

    class GetRouteTableEntryCommandCode : CommonCommandCode
    {
        internal GetRouteTableEntryCommandCode()
            : base(MethodCode.Get, 21)
        {
        }
    }

    class GetDataListParametersCommandCode : CommonCommandCode
    {
        internal GetDataListParametersCommandCode()
            : base(MethodCode.Get, 24)
        {
        }
    }

    class GetListDataCommandCode : CommonCommandCode
    {
        internal GetListDataCommandCode()
            : base(MethodCode.Get, 25)
        {
        }
    }

    class SetCodeUploadConfigurationExtendedCommandCode : CommonCommandCode
    {
        internal SetCodeUploadConfigurationExtendedCommandCode()
            : base(MethodCode.Set, 30)
        {
        }
    }

    class SetCodeUpdateUpperAddressCommandCode : CommonCommandCode
    {
        internal SetCodeUpdateUpperAddressCommandCode()
            : base(MethodCode.Set, 31)
        {
        }
    }

    class GetDataListParametersExtendedCommandCode : CommonCommandCode
    {
        internal GetDataListParametersExtendedCommandCode()
            : base(MethodCode.Get, 33)
        {
        }
    }

    class GetListDataExtendedCommandCode : CommonCommandCode
    {
        internal GetListDataExtendedCommandCode()
            : base(MethodCode.Get, 34)
        {
        }
    }

    /// <summary>
    /// Get and Set share Variable 41 through this base, so the pair differs only in Method; for
    /// example, the Set form yields (Set, 41, 0xF000).
    /// </summary>
    abstract class AveragingModeCommandCode : CommonCommandCode
    {
        internal AveragingModeCommandCode(MethodCode methodCode) : base(methodCode, 41)
        {
        }
    }
    class SetAveragingModeCommandCode : AveragingModeCommandCode
    {
        internal SetAveragingModeCommandCode() : base(CommandCode.MethodCode.Set)
        {
        }
    }
    class GetAveragingModeCommandCode : AveragingModeCommandCode
    {
        internal GetAveragingModeCommandCode()
            : base(CommandCode.MethodCode.Get)
        {
            
        }
    }
}
