/*
 * Creates firmware upload packets bound to one device. Every packet gets the common commander and
 * device address fixed at construction, so callers pass only a hex address, or a starting address
 * plus a code string.
 */
using Talrarel.ElroLin.Communication.Commanders;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Factories
{
    class FirmwarePacketFactory
    {
        private readonly ICommonCommander _commonCommander;
        private readonly uint _deviceAddress;

        internal FirmwarePacketFactory(ICommonCommander commonCommander, uint deviceAddress)
        {
            _commonCommander = commonCommander;
            _deviceAddress = deviceAddress;
        }

        internal CodeBlockAddressPacket Create(string address)
        {
            return new CodeBlockAddressPacket(address, _commonCommander, _deviceAddress);
        }

        /// <summary>
        /// Given a code string, this overload yields a CodeChunkPacket; the address-only overload
        /// yields a CodeBlockAddressPacket.
        /// </summary>
        internal CodeChunkPacket Create(string startingAddress, string code)
        {
            return new CodeChunkPacket(startingAddress, code, _commonCommander, _deviceAddress);
        }
    }
}
