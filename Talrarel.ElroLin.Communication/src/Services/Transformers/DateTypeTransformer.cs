/*
 * Converts a date type to a single byte holding its enum value, and back by casting the first byte
 * of the array.
 */
using System;
using Talrarel.ElroLin.Communication.Commands;

namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    internal class DateTypeTransformer : ITransformer<DateType, byte[]>, ITransformer<byte[], DateType>
    {
        public byte[] Transform(DateType data)
        {
            return new[] { (Byte)data };
        }

        public DateType Transform(byte[] data)
        {
            return (DateType)data[0];
        }
    }
}
