/*
 * Handler type for a device connection, given its serial number.
 */
namespace Talrarel.KorDss.Domain.Services
{
    public delegate void DeviceConnectedEventHandler(string serialNumber);
}
