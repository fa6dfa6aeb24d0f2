/*
 * Holds the outcome of a system self-test as a 128-bit error array, per-port fault bytes, separate
 * fault flags and an SD card state, all reset through Clear.
 */
using System.Collections;
using Talrarel.ElroLin.Communication.Enums;

namespace Talrarel.ElroLin.Communication.DataStructures
{
	public class SystemTest
	{
		public SystemTest()
		{
			Clear();
		}
		public BitArray ErrorBitArray { get; set; }

		public byte[] PortStatusFault { get; set; }
		public bool ExternalVoltageFault { get; set; }
		public bool InternalBatteryVoltageFault { get; set; }
		public SdCardStatusType SDCardStatus { get; set; }
		public bool RTCBatteryVoltageFault { get; set; }
		public bool InternalBarometerFault { get; set; }
		public bool BluetoothFault { get; set; }
		public bool SensorAddressFault { get; set; }
		public bool SondeFault { get; set; }

		public void Clear()
		{
			// Four zeroed 32-bit ints give 128 bits, all false.
			ErrorBitArray = new BitArray(new int[4]);
			// Left null rather than empty, so callers must null-check before indexing.
			PortStatusFault = null;
			ExternalVoltageFault = InternalBatteryVoltageFault = RTCBatteryVoltageFault = InternalBarometerFault = BluetoothFault = SensorAddressFault = SondeFault = false;
			SDCardStatus = SdCardStatusType.Unknown;
		}
	}
}
