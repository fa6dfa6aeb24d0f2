/*
 * Reads a status from a byte array. Status value 7 is returned only for a single byte whose high
 * bit is set (BitArray index 7, mask 0x80); every other input yields 8.
 */
using System.Collections;
using Talrarel.ElroLin.Communication.Enums;

namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    internal class BytesToCalibrationDataStatusTransformer : ITransformer<byte[], CalibrationDataStatus>
    {
        public CalibrationDataStatus Transform(byte[] data)
        {
            var base10 = 8;
            var bits = new BitArray(data);
            if ((bits.Length == 8) && bits[7])
            {
                base10 = 7;
            }
            return (CalibrationDataStatus) base10;
        }
    }
}
