/*
 * Decodes a byte array into a string with the standard .NET ASCII encoding.
 */
using System.Text;

namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    internal class BytesToAsciiStringTransformer : ITransformer<byte[], string>
    {
        public string Transform(byte[] data)
        {
            return Encoding.ASCII.GetString(data);
        }
    }
}
