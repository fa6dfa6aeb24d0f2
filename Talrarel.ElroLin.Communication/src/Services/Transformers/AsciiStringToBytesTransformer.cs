/*
 * Converts a string to bytes with the standard .NET ASCII encoding, one byte per character.
 */
using System.Text;

namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    public class AsciiStringToBytesTransformer : ITransformer<string, byte[]>
    {
        public byte[] Transform(string data)
        {
            return Encoding.ASCII.GetBytes(data);
        }
    }
}
