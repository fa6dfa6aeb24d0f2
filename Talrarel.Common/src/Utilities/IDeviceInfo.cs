namespace Talrarel.Common.Utilities
{
    using Talrarel.Common.Enums;
    using Talrarel.Common.Models;

    /// <summary>
    /// Extends IDeviceDescriptor with settable identity and configuration fields; Address,
    /// MfgSerialNumber and FirmwareVersion stay read-only even here.
    /// </summary>
    public interface IDeviceInfo : IDeviceDescriptor
    {
        /// <summary>
        /// Product code.
        /// </summary>
        ushort Product { get; set; }

        /// <summary>
        /// Model code.
        /// </summary>
        ushort Model { get; set; }

        /// <summary>
        /// Submodel code.
        /// </summary>
        ushort SubModel { get; set; }

        /// <summary>
        /// Software version major.
        /// </summary>
        ushort SWMajor { get; set; }

        /// <summary>
        /// Software version minor.
        /// </summary>
        ushort SWMinor { get; set; }

        /// <summary>
        /// Software version subminor.
        /// </summary>
        ushort SWSubMinor { get; set; }

        /// <summary>
        /// Hardware version major.
        /// </summary>
        ushort HWMajor { get; set; }

        /// <summary>
        /// Hardware version minor.
        /// </summary>
        ushort HWMinor { get; set; }

        /// <summary>
        /// Printed Circuit Board serial number bytes from EEPROM.
        /// </summary>
        byte[] PcbSerialNumberBytes { get; set; }

        /// <summary>
        /// The name of the device as displayed in the Sonde.
        /// <para>Serves as a unique identifier for the instrument
        /// on which it's being run.</para>
        /// </summary>
        string SondeName { get; set; }

        /// <summary>
        /// Ports is a byte, so a count above 255 cannot be stored.
        /// </summary>
        byte Ports { get; set; }

        /// <summary>
        /// DeviceType has only a getter, unlike most members here, so it cannot be set through this
        /// interface.
        /// </summary>
        ProbeType DeviceType { get; }

        /// <summary>
        /// ShouldUpdateDeviceUsingSondeFWProcess is read-only through this interface.
        /// </summary>
        bool ShouldUpdateDeviceUsingSondeFWProcess { get; }

        /// <summary>
        /// DeviceStatus is settable and holds a single StatusCode value.
        /// </summary>
        StatusCode DeviceStatus { get; set; }

        /// <summary>
        /// These three configuration models are reference types and may be null; there is no
        /// non-null guarantee in this interface.
        /// </summary>
        OdoMembraneConfigModel ODOMembraneConfig { get; set; }
        DepthConfigModel DepthConfig { get; set; }
        CTConfigModel CTConfig { get; set; }

        /// <summary>
        /// ParentAddress is nullable, so null is a separate state from any address value, including
        /// 0.
        /// </summary>
        uint? ParentAddress { get; set; }
    }
}
