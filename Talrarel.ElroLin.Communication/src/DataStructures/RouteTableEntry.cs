/*
 * A mutable struct, so reading an entry from a collection yields a copy, and setting its
 * properties leaves the stored entry unchanged.
 */
namespace Talrarel.ElroLin.Communication.DataStructures
{
    internal struct RouteTableEntry
    {
        public uint Address { get; set; }
        public uint ParentAddress { get; set; }
        public byte Port { get; set; }
        public byte Hops { get; set; }
    }
}
