namespace Talrarel.KorDss.Modules.Home.Domain
{
    /// <summary>
    /// Adds attached devices to the device hub and removes detached ones; resolving it starts the
    /// watch.
    /// </summary>
    public interface IDeviceAttachmentHandler
    {
    }
}
