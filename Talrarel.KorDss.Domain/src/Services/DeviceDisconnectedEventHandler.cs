/*
 * Parameterless handler type for a device disconnection; it carries no data.
 */
namespace Talrarel.KorDss.Domain.Services
{
    public delegate void DeviceDisconnectedEventHandler();
}
