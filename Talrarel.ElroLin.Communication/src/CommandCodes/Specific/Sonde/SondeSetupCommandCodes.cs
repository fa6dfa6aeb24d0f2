/*
 * Builds sonde command codes on CommandCode, with SondeCommandCode supplying 1,
 * DeviceIndexCode.Default and StatusCode.Ok so each class chooses only a MethodCode and a byte.
 * Most classes here are one-way and hard-code both values. The ID string follows the abstract-base
 * pattern, with separate Get and Set subclasses. Several class names match handheld ones but use
 * different bytes, such as SetDateTimeCommandCode on 249 here versus 193 there.
 */
namespace Talrarel.ElroLin.Communication.CommandCodes.Specific.Sonde
{
    /// <summary>
    /// Fixes the third CommandCode argument at 1 for every sonde code. Its protected constructor
    /// lets only subclasses choose the method and byte.
    /// </summary>
    abstract class SondeCommandCode : CommandCode
    {
        protected SondeCommandCode(MethodCode methodCode, byte code)
            : base(methodCode, code, 1, DeviceIndexCode.Default, StatusCode.Ok)
        { }
    }

    /// <summary>
    /// Fixes MethodCode.Set with code 249. It shares its name with the handheld class on 193 and is
    /// distinguished only by namespace.
    /// </summary>
    class SetDateTimeCommandCode : SondeCommandCode
    {
        internal SetDateTimeCommandCode()
            : base(MethodCode.Set, 249)
        { }
    }

    class GetSondeFaultsCommandCode : SondeCommandCode
    {
        internal GetSondeFaultsCommandCode()
            : base(MethodCode.Get, 212)
        { }
    }


    class GetSDCardStatusCommandCode : SondeCommandCode
    {
        internal GetSDCardStatusCommandCode()
            : base(MethodCode.Get, 232)
        { }
    }


    /// <summary>
    /// File transfer here uses bytes 237 to 242: put steps and delete are Set, while get steps and
    /// directory are Get, the same split as the handheld codes 202 to 207.
    /// </summary>
    class SetFilePutNextCommandCode : SondeCommandCode
    {
        internal SetFilePutNextCommandCode()
            : base(MethodCode.Set, 237)
        { }
    }


    class SetFilePutStartCommandCode : SondeCommandCode
    {
        internal SetFilePutStartCommandCode()
            : base(MethodCode.Set, 238)
        { }
    }


    class GetFileGetNextCommandCode : SondeCommandCode
    {
        internal GetFileGetNextCommandCode()
            : base(MethodCode.Get, 239)
        { }
    }


    class GetFileGetStartCommandCode : SondeCommandCode
    {
        internal GetFileGetStartCommandCode()
            : base(MethodCode.Get, 240)
        { }
    }


    class SetFileDeleteCommandCode : SondeCommandCode
    {
        internal SetFileDeleteCommandCode()
            : base(MethodCode.Set, 241)
        { }
    }


    class GetFileDirectoryCommandCode : SondeCommandCode
    {
        internal GetFileDirectoryCommandCode()
            : base(MethodCode.Get, 242)
        { }
    }


    class GetBatteryCapacityRemainingCommandCode : SondeCommandCode
    {
        internal GetBatteryCapacityRemainingCommandCode()
            : base(MethodCode.Get, 244)
        { }
    }


    class GetLoggingSpaceRemainingCommandCode : SondeCommandCode
    {
        internal GetLoggingSpaceRemainingCommandCode()
            : base(MethodCode.Get, 246)
        { }
    }



    /// <summary>
    /// Base for code 253. Both GetIdStringCommandCode and SetIdStringCommandCode reach
    /// SondeCommandCode with this byte.
    /// </summary>
    abstract class IdStringCommandCode : SondeCommandCode
    {
        internal IdStringCommandCode(MethodCode method)
            : base(method, 253)
        { }
    }
    class GetIdStringCommandCode : IdStringCommandCode
    {
        internal GetIdStringCommandCode()
            : base(MethodCode.Get)
        { }
    }
    class SetIdStringCommandCode : IdStringCommandCode
    {
        internal SetIdStringCommandCode()
            : base(MethodCode.Set)
        { }
    }


    /// <summary>
    /// Set-only code 250. It derives straight from SondeCommandCode because no Get class shares its
    /// byte.
    /// </summary>
    class SetSondeOperatingModeCommandCode : SondeCommandCode
    {
        internal SetSondeOperatingModeCommandCode()
            : base(MethodCode.Set, 250)
        { }
    }
}
