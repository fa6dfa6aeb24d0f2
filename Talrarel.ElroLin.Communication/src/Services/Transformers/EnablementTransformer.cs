/*
 * Converts an enablement value to a single byte holding its enum value, and back by casting the
 * first byte of the array.
 */
using Talrarel.ElroLin.Communication.Commands;
namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    internal class EnablementTransformer : ITransformer<Enablement, byte[]>, ITransformer<byte[], Enablement>
    {
        public byte[] Transform(Enablement data)
        {
            return new[] {(byte) data};
        }

        public Enablement Transform(byte[] data)
        {
            return (Enablement) data[0];
        }
    }
}
