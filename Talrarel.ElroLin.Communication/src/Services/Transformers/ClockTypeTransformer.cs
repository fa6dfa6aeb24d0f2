/*
 * Converts a clock type to a single byte holding its enum value, and back by casting the first
 * byte of the array.
 */
using Talrarel.ElroLin.Communication.Commands;
namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    internal class ClockTypeTransformer : ITransformer<ClockType, byte[]>, ITransformer<byte[], ClockType>
    {
        public byte[] Transform(ClockType data)
        {
            return new[]
            {
                (byte) data
            };
        }

        public ClockType Transform(byte[] data)
        {
            return (ClockType) data[0];
        }
    }
}
