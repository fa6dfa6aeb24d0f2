/*
 * Packs the K6 and K7 coefficient strings into an eight-byte array.
 */
using System.Collections.Generic;
using System.Globalization;
using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    class OdoSatTempcoCoefficientsToBytesTransformer : ITransformer<OdoSatTempcoCoefficients, byte[]>
    {
        public byte[] Transform(OdoSatTempcoCoefficients data)
        {
            // K6 comes first, then K7, each read as four hex pairs in text order: K6 "00000001"
            // and K7 "FFFFFFFF" give 00 00 00 01 FF FF FF FF. Each string needs at least eight hex
            // characters, or Substring or byte.Parse throws.
            var bytes = new List<byte>
            {
                byte.Parse(data.K6.Substring(0, 2), NumberStyles.HexNumber),
                byte.Parse(data.K6.Substring(2, 2), NumberStyles.HexNumber),
                byte.Parse(data.K6.Substring(4, 2), NumberStyles.HexNumber),
                byte.Parse(data.K6.Substring(6, 2), NumberStyles.HexNumber),
                byte.Parse(data.K7.Substring(0, 2), NumberStyles.HexNumber),
                byte.Parse(data.K7.Substring(2, 2), NumberStyles.HexNumber),
                byte.Parse(data.K7.Substring(4, 2), NumberStyles.HexNumber),
                byte.Parse(data.K7.Substring(6, 2), NumberStyles.HexNumber)
            };
            return bytes.ToArray();
        }
    }
}
