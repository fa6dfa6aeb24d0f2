namespace Talrarel.Common.Enums
{
    public enum StatusCode
    {
        /// <summary>
        /// The members carry no explicit values, so they number 0 to 7 in declaration order. OK is
        /// 0, the default. bit2 and bit3 hold positions 2 and 3, so inserting or removing a member
        /// renumbers every member after it.
        /// </summary>
        OK,
        Problem,
        bit2,
        bit3,
        Fault,
        /// <summary>
        /// SDI-12 only
        /// </summary>
        RouteTableEntryChanged,

        NeedNewAppCode,
        NeedNewBootCode,

        Unknown,

        /// <summary>
        /// No status bit is set: the device runs its application code. Same value as OK.
        /// </summary>
        Off = OK,

        /// <summary>
        /// The device is being upgraded (bit 2).
        /// </summary>
        Upgrade = bit2,

        /// <summary>
        /// The device has finished an upgrade (bit 3).
        /// </summary>
        UpgradeComplete = bit3,

        /// <summary>
        /// The device has detected an error that a system test reads out. Same value as Fault.
        /// </summary>
        ErrorDetected = Fault,

        /// <summary>
        /// The attached probes have changed, so the route table is read again. Same value as
        /// RouteTableEntryChanged.
        /// </summary>
        Probes = RouteTableEntryChanged,

        /// <summary>
        /// The device sits in its boot loader, waiting for application code. Same value as
        /// NeedNewAppCode.
        /// </summary>
        OffBoot = NeedNewAppCode,

        /// <summary>
        /// A sensor that restarted after a boot code upload and waits for its application code.
        /// Same value as NeedNewAppCode.
        /// </summary>
        Initialization = NeedNewAppCode,

        /// <summary>
        /// The unit is busy. 9 lies past the eight bits of the first status byte, the only ones
        /// that BytesToStatusCodeTransformer reads.
        /// </summary>
        UnitBusy = 9,

        /// <summary>
        /// No status could be read, for example because the request failed. Same value as
        /// Unknown.
        /// </summary>
        UnknownError = Unknown
    }
}
