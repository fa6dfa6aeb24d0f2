/*
 * Turns a status reply into a StatusCode from the position of the lowest set bit in its first
 * byte.
 */
using System;
using System.Collections;
using System.Linq;
using Talrarel.Common.Enums;

namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    class BytesToStatusCodeTransformer : ITransformer<byte[],StatusCode>
    {
        /// <summary>
        /// Translates the data recevied from the device into StatusCode 
        /// </summary>
        /// <param name="data">data from device</param>
        /// <returns>StatusCode</returns>
        public StatusCode Transform(byte[] data)
        {
            // Replies longer than three bytes map straight to status value 8, without any bits
            // being read.
            if (data.Length > 3)
            {
                return (Talrarel.Common.Enums.StatusCode)Enum.ToObject(typeof(Talrarel.Common.Enums.StatusCode), 8);
            }

            // Scans from bit 0 of the first byte upward, so 0x0C gives 2. When none of the eight
            // bits is set, the result is position 0, the same as a set bit 0.
            int bitPosition = 0;
            BitArray ba = new BitArray(data);
            for (int i = 0; i < 8; i++)
            {
                if (ba[i])
                {
                    bitPosition = i;
                    break;
                }
            }
       
            return (Talrarel.Common.Enums.StatusCode)Enum.ToObject(typeof(Talrarel.Common.Enums.StatusCode), bitPosition);

        }
    }
}
