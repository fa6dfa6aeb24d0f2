/*
 * Converts between strings and UTF-16 little-endian bytes through Encoding.Unicode, using two
 * bytes for each basic-range character, so "A" becomes 0x41, 0x00.
 */
using System.Text;

namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    class UnicodeStringTransformer : ITransformer<string, byte[]>, ITransformer<byte[], string>
    {
        public byte[] Transform(string data)
        {
            return Encoding.Unicode.GetBytes(data);
        }

        public string Transform(byte[] data)
        {
            return Encoding.Unicode.GetString(data);
        }
    }
}
