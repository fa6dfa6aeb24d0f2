/*
 * Holds one chunk of firmware code together with its starting address, and sends both as a single
 * upload packet to one device. Callers can grow the chunk with AppendCode and check Size before
 * sending. Each Send prefixes the starting address to the current code.
 */
using Talrarel.ElroLin.Communication.Commanders;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.DataStructures
{
    internal class CodeChunkPacket : FirmwarePacket
    {
        private readonly string _startingAddress;
        private readonly ICommonCommander _commonCommander;
        private readonly uint _deviceAddress;

        internal CodeChunkPacket(string startingAddress, string code, ICommonCommander commonCommander, uint deviceAddress)
            : base(code)
        {
            _startingAddress = startingAddress;
            _commonCommander = commonCommander;
            _deviceAddress = deviceAddress;
        }

        internal override bool Send()
        {
            // The address always comes first. For example, a starting address "0100" with code
            // "ABCD" is converted as "0100ABCD".
            return _commonCommander.SetCodeUploadPacket(_deviceAddress, new HexStringToBytesTransformer().Transform(_startingAddress + Data));
        }

        /// <summary>
        /// AppendCode is the public way to grow a chunk, because the Data setter in FirmwarePacket
        /// is protected.
        /// </summary>
        internal void AppendCode(string code)
        {
            Data += code;
        }

        /// <summary>
        /// Size counts characters of the combined string, including the address, not bytes. With
        /// "0100" and "ABCD" it is 8.
        /// </summary>
        internal int Size => (_startingAddress + Data).Length;
    }
}
