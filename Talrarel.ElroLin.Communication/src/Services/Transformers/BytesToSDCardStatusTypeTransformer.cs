/*
 * Reverses the bytes and reads the first four of the result as an Int32, so only the last four
 * input bytes count. Fewer than four bytes throw.
 */
using System;
using System.Linq;
using Talrarel.ElroLin.Communication.Enums;

namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    internal class BytesToSDCardStatusTypeTransformer : ITransformer<byte[], SdCardStatusType>
    {
        public SdCardStatusType Transform(byte[] data)
        {
            return (SdCardStatusType)BitConverter.ToInt32(data.Reverse().ToArray(), 0);
        }
    }
}
