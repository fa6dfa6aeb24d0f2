/*
 * Writes each byte as a decimal number followed by a colon, so {1, 20} gives "1:20:".
 */
using System.Linq;

namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    internal class BytesToColonSeparatedStringTransformer : ITransformer<byte[], string>
    {
        public string Transform(byte[] data)
        {
            return string.Concat(data.Select(x => x.ToString() + ':'));
        }
    }
}
