/*
 * Describes one connected device and derives its ProbeType from product code parts and port count.
 * Type is recomputed whenever ModelNumber, Ports or FirmwareVersion is set, so it stays consistent
 * with them. A special case rewrites the product code for one type when it runs firmware 0.0.4.
 * ProductCode is the plain three-part input to that calculation.
 */
using System;
using System.Text;
using Talrarel.Common.Enums;
using Talrarel.Common.Extensions;

namespace Talrarel.ElroLin.Communication.DataStructures
{
    public class ProductCode
    {
        public ProductCode(ushort product, ushort model, ushort subModel)
        {
            Product = product;
            Model = model;
            SubModel = subModel;
        }

        public ushort Product { get; private set; }
        public ushort Model { get; private set; }
        public ushort SubModel { get; private set; }
    }

    public class DeviceDescription
    {
        internal const int MfgSerialNumberLength = 9;
        internal const int PcbSerialNumberLength = 8;
        /// <summary>
        /// These backing fields let the constructor set inputs without triggering a Type
        /// recomputation before all of them exist.
        /// </summary>
        private CodeVersion _firmwareVersion;
        private ProductCode _modelNumber;
        private byte _ports;

        public DeviceDescription(uint address, ProductCode modelNumber, byte ports, CodeVersion firmwareVersion, HardwareVersion hardwareVersion, byte[] mfgSerialNumber,
            byte[] pcbSerialNumber)
        {
            Address = address;
            _modelNumber = modelNumber;
            _ports = ports;
            _firmwareVersion = firmwareVersion;
            HardwareVersion = hardwareVersion;
            // Encoding.ASCII turns bytes above 0x7F into '?', and a null array throws
            // ArgumentNullException.
            MfgSerialNumber = Encoding.ASCII.GetString(mfgSerialNumber);
            // The array reference is stored, not copied.
            PcbSerialNumber = pcbSerialNumber;

            // Runs once every input is assigned, because GetDeviceType reads ModelNumber and Ports
            // and the special case reads FirmwareVersion.
            UpdateDeviceType();
        }

        /// <summary>
        /// FirmwareVersion is dereferenced only when Type equals 1050104, so a null version throws
        /// only for that type.
        /// </summary>
        private void UpdateDeviceType()
        {
            Type = GetDeviceType();

            // Devices of type 1050104 running firmware 0.0.4 report an outdated product code
            if ((int) Type == 1050104 && 
                FirmwareVersion.Major == 0 && FirmwareVersion.Minor == 0 && FirmwareVersion.SubMinor == 4)
            {
                // This goes through the ModelNumber setter, which calls UpdateDeviceType again.
                // The recursion stops because product 3 yields a type of at least 3000000, which
                // never equals 1050104. The product change is permanent, and later reads of
                // ModelNumber see product 3.
                ModelNumber = new ProductCode(3, ModelNumber.Model, ModelNumber.SubModel);
                Type = GetDeviceType();
            }
        }

        private ProbeType GetDeviceType()
        {
            // Each part takes two decimal digits. For example, product 1, model 5, submodel 1 and
            // 4 ports give 1000000 + 50000 + 100 + 4 = 1050104.
            var type = 1000000 * ModelNumber.Product + 10000 * ModelNumber.Model + 100 * ModelNumber.SubModel + Ports;
            // An enum cast accepts any int, even one that is not a named ProbeType member.
            return (ProbeType)type;
        }

        public uint Address { get; set; }
        public string UnitID { get; set; }
        public HardwareVersion HardwareVersion { get; set; }
        public string MfgSerialNumber { get; set; }
        internal byte[] PcbSerialNumber { get; private set; }
        public ProbeType Type { get; private set; }
        public CodeVersion FirmwareVersion
        {
            get { return _firmwareVersion; }
            // Setting this to null throws on the next update only if Type is 1050104.
            set
            {
                _firmwareVersion = value;
                UpdateDeviceType();
            }
        }

        public ProductCode ModelNumber
        {
            get { return _modelNumber; }
            // A null ProductCode throws in GetDeviceType on any update.
            set
            {
                _modelNumber = value;
                UpdateDeviceType();
            }
        }

        public byte Ports
        {
            get { return _ports; }
            // Address, UnitID, HardwareVersion and MfgSerialNumber do not take part in Type, so
            // only these three setters recompute it.
            set
            {
                _ports = value;
                UpdateDeviceType();
            }
        }
    }
}
