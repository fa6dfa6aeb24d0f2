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

        Unknown
    }
}
