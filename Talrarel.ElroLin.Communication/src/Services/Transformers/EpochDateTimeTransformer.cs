/*
 * Encodes a time as the whole number of seconds since DateTimeConsts.DefaultTime, in reversed byte
 * order. Fractions of a second are dropped by the int cast. Decoding reverses the bytes back and
 * adds the unsigned seconds to that base.
 */
using System;
using System.Linq;
using Talrarel.ElroLin.Communication.Extensions;

namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    internal class EpochDateTimeTransformer : ITransformer<DateTime, byte[]>,
                                              ITransformer<byte[], DateTime>
    {
        public byte[] Transform(DateTime time)
        {
            var diff = (int)(time - DateTimeConsts.DefaultTime).TotalSeconds;
            return diff.ToBytes().Reverse().ToArray();
        }

        public DateTime Transform(byte[] data)
        {
            var x = data.Reverse().ToUint();
            return DateTimeConsts.DefaultTime.AddSeconds(x);
        }
    }
}
