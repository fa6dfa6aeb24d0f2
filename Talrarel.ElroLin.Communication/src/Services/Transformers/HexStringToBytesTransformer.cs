/*
 * Reads each pair of characters as a base-16 byte, so "C3A9" gives {0xC3, 0xA9}. An odd length
 * throws on the final single character.
 */
using System.Linq;
namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    public class HexStringToBytesTransformer : ITransformer<string, byte[]>
    {
        public byte[] Transform(string input)
        {
            return Enumerable.Range(0, input.Length).Where(x => 0 == x % 2).Select(x => System.Convert.ToByte(input.Substring(x, 2), 16)).ToArray();
        }
    }
}
