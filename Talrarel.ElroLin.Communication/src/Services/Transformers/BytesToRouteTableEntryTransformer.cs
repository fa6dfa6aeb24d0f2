/*
 * Decodes a 14-byte route table entry. Bytes 0–3 hold the address and bytes 4–7 the parent
 * address, each reversed before conversion; byte 8 is the port and byte 9 the hop count. Bytes
 * 10–13 are required by the length check but not read.
 */
using System;
using System.Linq;
using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    internal class BytesToRouteTableEntryTransformer : ITransformer<byte[], RouteTableEntry>
    {
        private const int Address_ByteCount = 4;
        private const int ParentAddress_ByteIndex = 4;
        private const int ParentAddress_ByteCount = 4;
        private const int Port_ByteIndex = 8;
        private const int Hops_ByteIndex = 9;

        public RouteTableEntry Transform(byte[] data)
        {
            // A null or wrong-length array is rejected first, so the fixed offsets below stay in
            // range.
            if ((data == null) || (data.Length != 14))
            {
                throw new ArgumentException("data does not contain 14 bytes", "data");
            }
            return new RouteTableEntry
            {
                Address       = data.Take(Address_ByteCount).Reverse().ToUint(),
                ParentAddress = data.Skip(ParentAddress_ByteIndex).Take(ParentAddress_ByteCount).Reverse().ToUint(),
                Port          = data[Port_ByteIndex],
                Hops          = data[Hops_ByteIndex]
            };
        }
    }
}
