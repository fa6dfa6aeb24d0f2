/*
 * Builds the message for a failure exception from a device's negative-acknowledgement reply
 * packet. The first data byte selects one of eight fixed descriptions, and the command code's
 * device-or-measurement and variable parts are appended in hexadecimal. The message comes from a
 * static helper because it must exist before the base constructor runs.
 */
using System.Collections.Generic;
using System.Linq;
using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.ElroLin.Communication.Exceptions
{
    public class NakException : CommandFailureException
    {
        public NakException(Packet packet)
            : base(DecodeNakMessage(packet))
        {
        }

        private static readonly Dictionary<int, string> NakMessage = new Dictionary<int, string>
            {
                {1, "Nak Type '1' - Invalid command - not a valid request for this device"},
                {2, "Nak Type '2' - Valid command, but data is invalid due to being under/over range"},
                {3, "Nak Type '3' - Valid command, but missing data"},
                {4, "Nak Type '4' - Valid command, but results of computation are invalid due to being under/over range"},
                {5, "Nak Type '5' - Valid command, but action is not permitted"},
                {6, "Nak Type '6' - Valid command, but  data is invalid due to too much data"},
                {7, "Nak Type '7' - Valid command, but attempt to write to flash may have failed"},
                {8, "Nak Type '8' - Valid command, but data is invalid due to out of order"}
            };

        private static string DecodeNakMessage(Packet packet)
        {
            // An empty data array makes First throw, and a byte outside 1 to 8 makes the
            // dictionary lookup throw, so either fails while the exception is being constructed.
            return NakMessage[packet.Data.First()] + " --- Device ID = 0x" + packet.CommandCode.DeviceOrMeasurement.ToString("X") + " Variable = 0x" + packet.CommandCode.Variable.ToString("X");
        }
    }
}
