/*
 * Holds the identification and configuration data read from or assigned to a device. From that
 * data it derives a firmware version string, a probe type, and whether the device is updated
 * through the sonde firmware process. The probe type is recomputed from Product, Model, SubModel
 * and Ports on every read, so it tracks later changes to those properties.
 */
using Talrarel.Common.Enums;
using Talrarel.Common.Factories;
using Talrarel.Common.Models;

namespace Talrarel.Common.Utilities
{
    public class DeviceInfo : IDeviceInfo, IDeviceDescriptor
    {
        private readonly ProbeTypeFactory _probeTypeFactory = new ProbeTypeFactory();

        /// <summary>
        /// Starts as eight zero bytes; the setter stores the given array reference with no length
        /// check, so callers may replace it with an array of any size, or null.
        /// </summary>
        private byte[] m_PcbSerialNumberBytes = new byte[8];

        public ushort Product { get; set; }

        public ushort Model { get; set; }

        public ushort SubModel { get; set; }

        public ushort SWMajor { get; set; }

        public ushort SWMinor { get; set; }

        public ushort SWSubMinor { get; set; }

        public ushort HWMajor { get; set; }

        public ushort HWMinor { get; set; }

        public string MfgSerialNumber { get; set; }

        public OdoMembraneConfigModel ODOMembraneConfig { get; set; }

        public DepthConfigModel DepthConfig { get; set; }

        public CTConfigModel CTConfig { get; set; }

        public byte[] PcbSerialNumberBytes
        {
            get
            {
                return m_PcbSerialNumberBytes;
            }

            set
            {
                m_PcbSerialNumberBytes = value;
            }
        }

        public uint Address { get; set; }

        public uint? ParentAddress { get; set; }

        public string SondeName { get; set; }

        public string FirmwareVersion
        {
            get
            {
                // Joins the three software numbers with dots with no zero padding, e.g. 2, 1 and
                // 15 give "2.1.15".
                return SWMajor + "." + SWMinor + "." + SWSubMinor;
            }
        }

        public byte Ports { get; set; }

        public ProbeType DeviceType
        {
            get
            {
                // Not cached: each read calls the factory again.
                return _probeTypeFactory.Create(Product, Model, SubModel, Ports);
            }
        }

        public bool ShouldUpdateDeviceUsingSondeFWProcess
        {
            get
            {
                // True for the six sonde types in TypeOfDevice.IsSonde, the three L3 handheld
                // types and the six bulkhead types; unlike TypeOfDevice.IsHandheld it leaves out
                // Handheld_Exo. Each comparison reads DeviceType, so one call may run the factory
                // up to fifteen times.
                return DeviceType == ProbeType.Exo1_Exo
                       || DeviceType == ProbeType.Exo2_Exo
                       || DeviceType == ProbeType.Exo3_Exo
                       || DeviceType == ProbeType.Generic_Exo1_Exo
                       || DeviceType == ProbeType.Generic_Exo2_Exo
                       || DeviceType == ProbeType.Generic_Exo3_Exo
                       || DeviceType == ProbeType.Handheld_GPS_L3
                       || DeviceType == ProbeType.Handheld_No_GPS_L3
                       || DeviceType == ProbeType.Generic_Handheld_L3
                       || DeviceType == ProbeType.Bulkhead_2Port_L3
                       || DeviceType == ProbeType.Bulkhead_4Port_L3
                       || DeviceType == ProbeType.Bulkhead_5Port_L3
                       || DeviceType == ProbeType.Generic_Bulkhead_2Port_L3
                       || DeviceType == ProbeType.Generic_Bulkhead_4Port_L3
                       || DeviceType == ProbeType.Generic_Bulkhead_5Port_L3;
            }
        }

        public StatusCode DeviceStatus { get; set; }
    }
}
