/*
 * Produces the %XX form of a file name: ASCII letters and digits are kept, and every other
 * character is replaced by its UTF-8 bytes. Each byte is written as '%' and two uppercase hex
 * digits, so 'é' becomes %C3%A9 and '.' becomes %2E.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Talrarel.ElroLin.Communication.Services
{
    internal class AsciiEncodedUtf8FileNameEncoder : IAsciiEncodedUtf8FileNameEncoder
    {
        public string Encode(string input)
        {
            return input.Select(Encode).SelectMany(x => x).MakeString();
        }

        private static IEnumerable<char> Encode(char ch)
        {
            if (IsAlphaNumericAscii(ch))
            {
                return new[] { ch };
            }
            var bytes = Encoding.UTF8.GetBytes(new[] { ch });
            var hexBytes = bytes.Select(b => b.ToString("X2").ToArray()).SelectMany(x => x).ToList();

            var encodedStringBytes = new List<char>();

            // Each byte gives one pair of hex digits, so stepping by two emits one %XX group per
            // byte.
            for (var i = 0; i < hexBytes.Count - 1; i += 2)
            {
                encodedStringBytes.Add('%');
                encodedStringBytes.AddRange(hexBytes.Skip(i).Take(2));
            }

            return encodedStringBytes;
        }

        private static bool IsAlphaNumericAscii(char ch)
        {
            // The round trip through bytes yields the UTF-16 code unit, which is checked against
            // the ASCII ranges for A–Z, a–z and 0–9.
            var bytes = BitConverter.GetBytes(ch);
            var ch16 = BitConverter.ToUInt16(bytes, 0);

            if ((ch16 >= 65) && (ch16 <= 90)
                || (ch16 >= 97) && (ch16 <= 122)
                || (ch16 >= 48) && (ch16 <= 57))
            {
                return true;
            }
            return false;
        }
    }
}
