/*
 * Converts a GPS mode to a single byte holding its enum value, and back by casting the first byte
 * of the array.
 */
using Talrarel.ElroLin.Communication.Commands;

namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    internal class GpsModeTransformer : ITransformer<byte[], GpsMode>, ITransformer<GpsMode, byte[]>
    {
        public GpsMode Transform(byte[] data)
        {
            return (GpsMode)data[0];
        }

        public byte[] Transform(GpsMode data)
        {
            return new[] { (byte)data };
        }
    }
}
