/*
 * Holds one protocol packet: sequence number, destination and source addresses, command code and
 * payload, plus constants for header length (17) and CRC length (2).
 */
using Talrarel.ElroLin.Communication.CommandCodes;

namespace Talrarel.ElroLin.Communication.DataStructures
{
	public class Packet
	{
		internal static int CRC_LENGTH = 2;
		internal const int HEADER_LENGTH = 17;

		/// <summary>
		/// Parameterless so that subclasses can build a packet without the internal constructor.
		/// </summary>
		protected Packet()
		{
		}

		/// <summary>
		/// The sequence defaults to 1 when none is given.
		/// </summary>
		internal Packet(uint destination, uint source, CommandCode commandCode, byte[] data = null, byte sequence = 0x1)
		{
			Source = source;
			Sequence = sequence;
			Destination = destination;
			CommandCode = commandCode;
			// A null payload becomes an empty array, so Data is never null.
			Data = (data != null) ? data : new byte[0];
		}

		public byte Sequence { get; private set; }
		public uint Destination { get; private set; }
		public uint Source { get; private set; }
		public CommandCode CommandCode { get; private set; }
		public byte[] Data { get; private set; }
	}
}
