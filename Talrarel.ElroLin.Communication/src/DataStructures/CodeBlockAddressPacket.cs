/*
 * Wraps an address string as a firmware packet and sends it as the code-update upper address for
 * one device. The constructor stores the address as the base Data. Send converts that hex text to
 * bytes and returns the commander's result.
 */
using Talrarel.ElroLin.Communication.Commanders;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.DataStructures
{
    internal class CodeBlockAddressPacket : FirmwarePacket
    {
        private readonly ICommonCommander _commonCommander;
        private readonly uint _deviceAddress;

        internal CodeBlockAddressPacket(string address, ICommonCommander commonCommander, uint deviceAddress)
            :base(address)
        {
            _commonCommander = commonCommander;
            _deviceAddress = deviceAddress;
        }

        internal override bool Send()
        {
            // The hex conversion runs on every Send, so an invalid hex string fails here, not in
            // the constructor.
            return _commonCommander.SetCodeUpdateUpperAddress(_deviceAddress, new HexStringToBytesTransformer().Transform(Data));
        }
    }
}
