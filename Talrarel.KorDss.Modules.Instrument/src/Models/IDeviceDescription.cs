namespace Talrarel.KorDss.Modules.Instrument.Models
{
    /// <summary>
    /// This interface is used to define the device descriptions used in this viewmodel.
    /// </summary>
    public interface IDeviceDescription
    {
        /// <summary>
        /// Just an address.
        /// </summary>
        uint Address { get; set; }

        /// <summary>
        /// Firmware version.
        /// </summary>
        string FirmwareVersion { get; set; }
    }
}
