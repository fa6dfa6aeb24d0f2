/*
 * Copies a string's UTF-16 code units raw, two bytes per char in machine byte order, with no
 * encoding step; on little-endian hardware "AB" gives 41 00 42 00.
 */
using System;

namespace Talrarel.KorDss.Common.Extensions
{
    public static class StringExtensions
    {
        public static byte[] GetBytes(this string str)
        {
            byte[] bytes = new byte[str.Length*sizeof (char)];
            System.Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }
    }
}
