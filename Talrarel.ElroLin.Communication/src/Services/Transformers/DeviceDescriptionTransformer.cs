/*
 * Converts a device description to and from a fixed 38-byte record in the same layout both ways.
 * Product, model and sub-model take two bytes each at offsets 0 to 5, and the port count sits at
 * 6. Firmware major, minor and sub-minor take 7 to 12, and hardware major and minor take 13 to 16.
 * The manufacturing serial takes 17 to 25, the address 26 to 29 and the PCB serial 30 to 37.
 * Multi-byte numbers are big-endian, reversed around the host-order conversions in ByteExtensions.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    internal class DeviceDescriptionTransformer : ITransformer<byte[], DeviceDescription>, ITransformer<DeviceDescription, byte[]>
    {
        public DeviceDescription Transform(byte[] data)
        {
            // Any other length gives null rather than an exception, so callers must check the
            // result.
            if (data.Length != 38)
            {
                return null;
            }

            var modelNumber = GetModelNumber(data);
            var ports = GetPorts(data);
            var firmwareVersion = GetFirmwareVersion(data);
            var hardwareVersion = GetHardwareVersion(data);
            var mfgSerialNumber = GetMfgSerialNumber(data);
            var address = GetAddress(data);
            var serialNumber = GetPcbSerialNumber(data);

            return new DeviceDescription(address, modelNumber, ports, firmwareVersion, hardwareVersion, mfgSerialNumber, serialNumber);
        }

        private static byte[] GetPcbSerialNumber(byte[] data)
        {
            return data.Skip(30).Take(8).ToArray();
        }

        private static uint GetAddress(byte[] data)
        {
            // For example, the bytes 00 00 01 2C at offsets 26 to 29 give address 300.
            return data.Skip(26).Take(4).Reverse().ToUint();
        }

        private static byte[] GetMfgSerialNumber(byte[] data)
        {
            // These nine bytes are taken as they stand, with no byte-order reversal.
            return data.Skip(17).Take(9).ToArray();
        }

        private static byte GetPorts(byte[] data)
        {
            return data[6];
        }

        private static HardwareVersion GetHardwareVersion(byte[] data)
        {
            var major = data.Skip(13).Take(2).Reverse().ToUshort();
            var minor = data.Skip(15).Take(2).Reverse().ToUshort();
            return new HardwareVersion(major, minor);
        }

        private static CodeVersion GetFirmwareVersion(byte[] data)
        {
            var major = data.Skip(7).Take(2).Reverse().ToUshort();
            var minor = data.Skip(9).Take(2).Reverse().ToUshort();
            var subMinor = data.Skip(11).Take(2).Reverse().ToUshort();
            return new CodeVersion(major, minor, subMinor);
        }

        private static ProductCode GetModelNumber(byte[] data)
        {
            // For example, the first two bytes FE 4C give product 0xFE4C, which is 65100.
            var product = data.Take(2).Reverse().ToUshort();
            var model = data.Skip(2).Take(2).Reverse().ToUshort();
            var subModel = data.Skip(4).Take(2).Reverse().ToUshort();
            return new ProductCode(product, model, subModel);
        }

        public byte[] Transform(DeviceDescription desc)
        {
            var bytes = new List<byte>();

            bytes.AddRange(desc.ModelNumber.Product.ToBytes().Reverse());
            bytes.AddRange(desc.ModelNumber.Model.ToBytes().Reverse());
            bytes.AddRange(desc.ModelNumber.SubModel.ToBytes().Reverse());
            bytes.Add(desc.Ports);
            bytes.AddRange(desc.FirmwareVersion.Major.ToBytes().Reverse());
            bytes.AddRange(desc.FirmwareVersion.Minor.ToBytes().Reverse());
            bytes.AddRange(desc.FirmwareVersion.SubMinor.ToBytes().Reverse());
            bytes.AddRange(desc.HardwareVersion.Major.ToBytes().Reverse());
            bytes.AddRange(desc.HardwareVersion.Minor.ToBytes().Reverse());
            // The serial must encode to exactly nine ASCII bytes for the address and PCB serial to
            // land at offsets 26 and 30.
            bytes.AddRange(Encoding.ASCII.GetBytes(desc.MfgSerialNumber)); //dont reverse
            bytes.AddRange(desc.Address.ToBytes().Reverse());
            bytes.AddRange(desc.PcbSerialNumber);
            // Zero bytes fill the record up to 38. If the fields already exceed 38 bytes, the size
            // is negative and the array allocation throws an OverflowException.
            bytes.AddRange(new byte[38 - bytes.Count]);

            return bytes.ToArray();

        }
    }
}
