// Stand-in for the real handheld: one device of its ElroLin network (the handheld itself, a sonde
// or a sensor) with the state it answers from: identity, versions, status byte, the devices on
// its ports (its route table), the parameters it measures and the settings it holds. A SET writes
// the setting it names, so a GET of the same device or measurement number and variable answers
// it; the common code upload SETs go to the boot loader instead.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Talrarel.Common.Enums;

namespace HandheldStandIn
{
    /// <summary>
    /// One device on the network. What it does not hold it refuses (NAK).
    /// </summary>
    public class StandInDevice
    {
        /// <summary>
        /// Device number of the common commands and of the handheld's own settings.
        /// </summary>
        protected const ushort Common = 0xF000, HandheldSettings = 0xFF00, Sonde = 0x0001;

        private readonly SortedDictionary<byte, StandInDevice> _ports = new SortedDictionary<byte, StandInDevice>();
        private readonly List<StandInParameter> _parameters = new List<StandInParameter>();
        private readonly Dictionary<int, byte[]> _settings = new Dictionary<int, byte[]>();
        private byte[] _lastParameterList = new byte[0];
        private byte _parameterListSequence;
        private readonly StandInCodeUpload _codeUpload = new StandInCodeUpload();

        /// <summary>
        /// The type is split into the product code fields it is built from (product, model,
        /// sub-model, ports); serialNumber is the nine-character manufacturing serial number.
        /// </summary>
        public StandInDevice(uint address, ProbeType type, string serialNumber)
        {
            var code = (int)type;
            Address = address;
            Product = (ushort)(code / 1000000);
            Model = (ushort)(code / 10000 % 100);
            SubModel = (ushort)(code / 100 % 100);
            PortCount = (byte)(code % 100);
            SerialNumber = serialNumber;
        }

        public uint Address { get; private set; }
        public ushort Product { get; private set; }
        public ushort Model { get; private set; }
        public ushort SubModel { get; private set; }
        public byte PortCount { get; private set; }
        public string SerialNumber { get; private set; }
        public ushort[] FirmwareVersion { get; set; } = { 1, 0, 0 };
        public ushort[] HardwareVersion { get; set; } = { 1, 0 };
        public byte[] PcbSerialNumber { get; } = new byte[8];

        /// <summary>
        /// The status byte: each set bit is one status, bit n meaning StatusCode n.
        /// </summary>
        public byte StatusByte { get; set; }

        /// <summary>
        /// The most data bytes the device takes or gives in one frame (a file chunk, a code packet).
        /// </summary>
        public ushort MaxDataSize { get; set; } = 64;

        /// <summary>
        /// The sonde's name (its ID string); null where the device keeps none.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The device's own parameters.
        /// </summary>
        public IList<StandInParameter> Parameters
        {
            get { return _parameters; }
        }

        /// <summary>
        /// Holds a setting: the bytes a GET of that device or measurement number and variable
        /// answers.
        /// </summary>
        public void Hold(ushort deviceOrMeasurement, byte variable, byte[] value)
        {
            _settings[(deviceOrMeasurement << 8) | variable] = value;
        }

        /// <summary>
        /// Records a calibration of a measurement: the time of the user calibration (seconds since
        /// 1970, UTC), whether the calibration data is stable (top bit of the status byte) and the
        /// QC score.
        /// </summary>
        public void Calibrate(ushort measurement, DateTime time, bool stable, QcScore score)
        {
            Hold(measurement, 4, ElroLinFrame.BigEndian((uint)(time.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds, 4));
            Hold(measurement, 19, new[] { (byte)(stable ? 0x80 : 0) });
            Hold(measurement, 20, new[] { (byte)score });
        }

        /// <summary>
        /// Puts a device on one of this device's ports.
        /// </summary>
        public StandInDevice Attach(byte port, StandInDevice device)
        {
            _ports[port] = device;
            return device;
        }

        /// <summary>
        /// Takes the device off a port, as when a probe is unplugged.
        /// </summary>
        public void Detach(byte port)
        {
            _ports.Remove(port);
        }

        /// <summary>
        /// This device or one behind it, by address; null when none has it.
        /// </summary>
        public StandInDevice Find(uint address)
        {
            return address == Address ? this : _ports.Values.Select(d => d.Find(address)).FirstOrDefault(d => d != null);
        }

        /// <summary>
        /// The data answering a GET; null refuses it (NAK type 1), an ArgumentOutOfRangeException
        /// refuses its data (NAK type 2).
        /// </summary>
        public virtual byte[] Get(ushort deviceOrMeasurement, byte variable, byte[] data)
        {
            if (deviceOrMeasurement == Common)
            {
                switch (variable)
                {
                    case 0:
                        return new[] { StatusByte };
                    case 1:
                        return DeviceInfo();
                    case 9:
                        return ElroLinFrame.BigEndian(MaxDataSize, 2);
                    case 21:
                        return RouteTableEntry(data);
                    case 24:
                        return ParameterList().SelectMany(Descriptor).ToArray();
                    case 25:
                        return ParameterList().SelectMany(p => ElroLinFrame.BigEndian(p.Item2.Value)).ToArray();
                    case 33:
                        return new[] { ParameterListSequence() }.Concat(ParameterList().SelectMany(Descriptor)).ToArray();
                    case 34:
                        return new[] { ParameterListSequence() }.Concat(ParameterList().SelectMany(p => ElroLinFrame.BigEndian(p.Item2.Value))).ToArray();
                }
            }
            if (deviceOrMeasurement == Sonde && variable == 253 && Name != null)
            {
                return Encoding.Unicode.GetBytes(Name);
            }
            byte[] setting;
            return _settings.TryGetValue((deviceOrMeasurement << 8) | variable, out setting) ? setting : null;
        }

        /// <summary>
        /// The answer to a SET (no data); an ArgumentOutOfRangeException refuses its data (NAK
        /// type 2).
        /// </summary>
        public virtual byte[] Set(ushort deviceOrMeasurement, byte variable, byte[] data)
        {
            if (deviceOrMeasurement == Common)
            {
                switch (variable)
                {
                    case 13:
                        _codeUpload.Write(data);
                        return new byte[0];
                    case 14:
                        return InitiateCodeUpload(data);
                    case 12:
                    case 30:
                        _codeUpload.Configure(data);
                        return new byte[0];
                    case 31:
                        _codeUpload.SetUpperAddress(data);
                        return new byte[0];
                }
            }
            Hold(deviceOrMeasurement, variable, data);
            return new byte[0];
        }

        /// <summary>
        /// Initiate code upload, its last byte the upload type. Starting an application upload
        /// while the application runs reboots into the boot loader (status OffBoot); in the boot
        /// loader it begins the upload. A boot code upload (a sensor's) begins at once. Stopping
        /// runs the new code when it has a header: new application code (status Off) with its
        /// version; new boot code restarts into the boot loader, which waits for the application
        /// (status Initialization, the same bit as OffBoot).
        /// </summary>
        private byte[] InitiateCodeUpload(byte[] data)
        {
            const byte offBoot = 1 << (int)StatusCode.OffBoot;
            switch (data.Length == 0 ? -1 : data[data.Length - 1])
            {
                case 0x00:
                    _codeUpload.Begin(bootCode: true);
                    return new byte[0];
                case 0x01:
                    if (StatusByte != offBoot)
                    {
                        StatusByte = offBoot;
                    }
                    else
                    {
                        _codeUpload.Begin();
                    }
                    return new byte[0];
                case 0xFF:
                    var bootCode = _codeUpload.IsBootCode;
                    var version = _codeUpload.End();
                    if (version != null && bootCode)
                    {
                        StatusByte = offBoot;
                    }
                    else if (version != null)
                    {
                        FirmwareVersion = version;
                        StatusByte = 0;
                    }
                    return new byte[0];
            }
            throw new ArgumentOutOfRangeException("data", "no such upload type");
        }

        /// <summary>
        /// The 38-byte device information block.
        /// </summary>
        private byte[] DeviceInfo()
        {
            var bytes = new List<byte>();
            bytes.AddRange(ElroLinFrame.BigEndian(Product, 2));
            bytes.AddRange(ElroLinFrame.BigEndian(Model, 2));
            bytes.AddRange(ElroLinFrame.BigEndian(SubModel, 2));
            bytes.Add(PortCount);
            bytes.AddRange(FirmwareVersion.SelectMany(v => ElroLinFrame.BigEndian(v, 2)));
            bytes.AddRange(HardwareVersion.SelectMany(v => ElroLinFrame.BigEndian(v, 2)));
            bytes.AddRange(Encoding.ASCII.GetBytes(SerialNumber.PadRight(9).Substring(0, 9)));
            bytes.AddRange(ElroLinFrame.BigEndian(Address, 4));
            bytes.AddRange(PcbSerialNumber.Take(8));
            return bytes.ToArray();
        }

        /// <summary>
        /// Entry n of the route table: address, parent, port, hops and four spare bytes; the table
        /// holds the devices on this device's ports.
        /// </summary>
        private byte[] RouteTableEntry(byte[] data)
        {
            var index = data.Length == 2 ? (data[0] << 8) | data[1] : -1;
            if (index < 0 || index >= _ports.Count)
            {
                throw new ArgumentOutOfRangeException("data", "no route table entry " + index);
            }
            var entry = _ports.ElementAt(index);
            return ElroLinFrame.BigEndian(entry.Value.Address, 4)
                .Concat(ElroLinFrame.BigEndian(Address, 4))
                .Concat(new byte[] { entry.Key, 1, 0, 0, 0, 0 })
                .ToArray();
        }

        /// <summary>
        /// The parameters this device reports: its own on port 0, then those of the devices behind
        /// it, each on the port of the device that measures it.
        /// </summary>
        private List<Tuple<byte, StandInParameter>> ParameterList()
        {
            return _parameters.Select(p => Tuple.Create((byte)0, p))
                .Concat(_ports.SelectMany(port => port.Value.ParameterList().Select(p => Tuple.Create(p.Item1 == 0 ? port.Key : p.Item1, p.Item2))))
                .ToList();
        }

        /// <summary>
        /// The number of the parameter list, changed whenever the list changes.
        /// </summary>
        private byte ParameterListSequence()
        {
            var list = ParameterList().SelectMany(Descriptor).ToArray();
            if (!list.SequenceEqual(_lastParameterList))
            {
                _lastParameterList = list;
                _parameterListSequence++;
            }
            return _parameterListSequence;
        }

        private static IEnumerable<byte> Descriptor(Tuple<byte, StandInParameter> parameter)
        {
            return new[] { parameter.Item1 }.Concat(ElroLinFrame.BigEndian((ushort)parameter.Item2.Code, 2));
        }
    }
}
