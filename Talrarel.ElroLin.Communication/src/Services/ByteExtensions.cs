/*
 * Converts between bytes and numbers, floats and bit lists. Numeric conversions go through
 * BitConverter, so they use the host's byte order, which is little-endian on common hardware. The
 * transformers reverse the bytes to read or write big-endian fields. Bit lists put bit 0, the
 * least significant bit, at index 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Talrarel.ElroLin.Communication.Services
{
	public static class ByteExtensions
	{
		public static uint ToUint(this IEnumerable<byte> source)
		{
			// Reads only the first four bytes and ignores any after them; fewer than four throws.
			return BitConverter.ToUInt32(source.ToArray(), 0);
		}

		public static ushort ToUshort(this IEnumerable<byte> source)
		{
		    return BitConverter.ToUInt16(source.ToArray(), 0);
		}

		public static byte[] ToBytes(this uint source)
		{
			return BitConverter.GetBytes(source);
		}

		public static byte[] ToBytes(this ushort source)
		{
			return BitConverter.GetBytes(source);
		}

        public static bool GetBitAt(this byte source, int index)
        {
            if (index < 0 || index > 8)
                throw new ArgumentOutOfRangeException("index",index.ToString());
            // Index 0 is the least significant bit, so 0x04 with index 2 gives true.
            return ((source & (1 << index)) != 0);
        }

        public static byte ToByte(this BitArray source)
        {
            var bytes = new byte[1];
            // A BitArray longer than eight bits does not fit the one-byte array, and CopyTo
            // throws; shorter arrays leave the upper bits zero.
            source.CopyTo(bytes, 0);
            return bytes[0];
        }

        public static bool[] ToBits(this byte source)
        {
            // Always gives eight entries, least significant first: 0x05 gives true, false, true,
            // then five false.
            return new BitArray(new[] { source }).Cast<bool>().ToArray();
        }

        public static byte ToByte(this IEnumerable<bool> source)
        {
            return new BitArray(source.ToArray()).ToByte();
        }

        public static byte[] ToBytes(this float source)
        {
            return BitConverter.GetBytes(source);
        }

        public static float ToFloat(this IEnumerable<byte> source)
        {
            return BitConverter.ToSingle(source.ToArray(),0);
        }

        public static byte[] ToBytes(this int source)
        {
            return BitConverter.GetBytes(source);
        }

        public static int ToInt(this IEnumerable<byte> source)
        {
            return BitConverter.ToInt32(source.ToArray(), 0);
        }
    }
}
