// Stand-in for the real handheld: the handheld at the end of the serial line. It reads the frames
// sent to it, answers for itself or for the device behind it that a frame is addressed to, and
// refuses (NAK) what none of them holds. It keeps the unit ID and the files on its SD card.
using System;
using System.Collections.Generic;
using System.Text;
using Talrarel.Common.Enums;
using Talrarel.ElroLin.Communication.Services;

namespace HandheldStandIn
{
    /// <summary>
    /// The handheld: the root of the network and the end of the serial line.
    /// </summary>
    public class StandInHandheld : StandInDevice
    {
        private readonly ICrcCalculator _crcCalculator = new CrcCalculator();
        private readonly List<byte> _received = new List<byte>();
        private readonly object _gate = new object();

        public StandInHandheld(uint address, ProbeType type, string serialNumber)
            : base(address, type, serialNumber)
        {
        }

        /// <summary>
        /// The unit ID the user gave the handheld; null where none was set.
        /// </summary>
        public string UnitId { get; set; }

        /// <summary>
        /// The files on the handheld's SD card.
        /// </summary>
        public StandInFileSystem Files { get; } = new StandInFileSystem();

        /// <summary>
        /// Takes bytes off the line and returns the bytes of the replies to the whole frames among
        /// them. Destination 0 means the handheld itself.
        /// </summary>
        public byte[] Receive(byte[] bytes)
        {
            lock (_gate)
            {
                _received.AddRange(bytes);
                var replies = new List<byte>();
                ElroLinFrame frame;
                while ((frame = ElroLinFrame.Take(_received, _crcCalculator)) != null)
                {
                    var device = frame.Destination == 0 ? this : Find(frame.Destination);
                    replies.AddRange(Answer(device ?? this, frame).ToBytes(_crcCalculator));
                }
                return replies.ToArray();
            }
        }

        /// <summary>
        /// The handheld's own settings and files, then what every device answers.
        /// </summary>
        public override byte[] Get(ushort deviceOrMeasurement, byte variable, byte[] data)
        {
            if (deviceOrMeasurement == HandheldSettings)
            {
                switch (variable)
                {
                    case 204:
                        return Files.GetNext(data, MaxDataSize);
                    case 205:
                        return Files.GetStart(data);
                    case 207:
                        return Files.Entry(data);
                    case 214:
                        if (UnitId != null)
                        {
                            return Encoding.Unicode.GetBytes(UnitId);
                        }
                        break;
                }
            }
            return base.Get(deviceOrMeasurement, variable, data);
        }

        /// <summary>
        /// The handheld's current directory, file writes and deletes and unit ID, then what every
        /// device takes.
        /// </summary>
        public override byte[] Set(ushort deviceOrMeasurement, byte variable, byte[] data)
        {
            if (deviceOrMeasurement == HandheldSettings)
            {
                switch (variable)
                {
                    case 94:
                        Files.ChangeDirectory(data);
                        return new byte[0];
                    case 202:
                        Files.PutNext(data);
                        return new byte[0];
                    case 203:
                        Files.PutStart(data);
                        return new byte[0];
                    case 206:
                        Files.Delete(data);
                        return new byte[0];
                    case 214:
                        UnitId = Encoding.Unicode.GetString(data);
                        return new byte[0];
                }
            }
            return base.Set(deviceOrMeasurement, variable, data);
        }

        private ElroLinFrame Answer(StandInDevice device, ElroLinFrame frame)
        {
            if (device.Address != frame.Destination && frame.Destination != 0)
            {
                return frame.Reply(frame.Destination, ElroLinFrame.Nak, new byte[] { 1 });
            }
            try
            {
                var data = frame.Method == ElroLinFrame.Get ? device.Get(frame.DeviceOrMeasurement, frame.Variable, frame.Data)
                    : frame.Method == ElroLinFrame.Set ? device.Set(frame.DeviceOrMeasurement, frame.Variable, frame.Data) : null;
                return data == null
                    ? frame.Reply(device.Address, ElroLinFrame.Nak, new byte[] { 1 })
                    : frame.Reply(device.Address, ElroLinFrame.Ack, data);
            }
            catch (ArgumentOutOfRangeException)
            {
                return frame.Reply(device.Address, ElroLinFrame.Nak, new byte[] { 2 });
            }
        }
    }
}
