/*
 * Packs a CommandCode into four bytes and unpacks it again. Byte 0 holds the status in bit 7, the
 * method in bits 6 to 4 and the device index in bits 3 to 0. Bytes 1 and 2 hold
 * DeviceOrMeasurement big-endian, and byte 3 holds Variable. The bit lists from ByteExtensions run
 * least significant first, so the code reverses them to place fields from the top bit down.
 */
using System.Collections.Generic;
using System.Linq;
using Talrarel.ElroLin.Communication.CommandCodes;

namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    internal class CommandCodeTransformer : ITransformer<CommandCode, byte[]>, ITransformer<byte[], CommandCode>
    {
        internal const int DeviceIndex_BitIndex = 4;
        internal const int DeviceIndex_BitCount = 4;
        internal const int Status_BitIndex = 0;
        internal const int Status_BitCount = 1;
        internal const int Method_BitIndex = 1;
        internal const int Method_BitCount = 3;
        internal const int DeviceOrMEasurement_ByteIndex = 1;
        internal const int DeviceOrMeasurement_ByteCount = 2;
        internal const int Variable_ByteIndex = 3;

        public byte[] Transform(CommandCode commandCode)
        {
            var list = new List<byte>();
            var tmp = new List<bool>
            {
                commandCode.Status == 0x0 ? false : true
            };

            // Only the low three method bits and the low four device-index bits are kept; any
            // higher bits are dropped.
            tmp.AddRange(((byte) commandCode.Method).ToBits().Take(Method_BitCount).Reverse());
            tmp.AddRange(((byte)commandCode.DeviceIndex).ToBits().Take(DeviceIndex_BitCount));
            // Worked example: status 1, method 2 and device index 1 give the list [1, 0,1,0,
            // 1,0,0,0]. Reversed and packed least significant first, this becomes 0xA8. The device
            // index lands bit-reversed, with its bit 0 at bit 3.
            tmp.Reverse();

            list.Add(tmp.ToByte());
            list.AddRange(commandCode.DeviceOrMeasurement.ToBytes().Reverse());
            list.Add(commandCode.Variable);

            return list.ToArray();
        }

        public CommandCode Transform(byte[] commandCode)
        {
            // After the reversal, the bits run from bit 7 down and index 0 is the status bit.
            // Decoding mirrors the encoding, so 0xA8 gives back status 1, method 2 and device
            // index 1.
            var bits = commandCode.First().ToBits().Reverse();
            var statusCode = (CommandCode.StatusCode)(bits.ElementAt(Status_BitIndex) ? 1 : 0);
            var methodCode = bits.Skip(Method_BitIndex).Take(Method_BitCount).Reverse().ToByte();
            var deviceIndexCode = bits.Skip(DeviceIndex_BitIndex).ToByte();
            // Needs at least four bytes; bytes after index 3 are ignored.
            var deviceOrMeasurement = commandCode.Skip(DeviceOrMEasurement_ByteIndex).Take(DeviceOrMeasurement_ByteCount).Reverse().ToUshort();
            var variable = commandCode[Variable_ByteIndex];

            return new CommandCode((CommandCode.MethodCode) methodCode, variable, deviceOrMeasurement,
                (CommandCode.DeviceIndexCode) deviceIndexCode, statusCode);
        }
    }
}
