using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Factories
{
    ///<summary> 
    /// We cannot update all devices the same way, different firmware update devices will 
    /// require different implementations. If we create a factory, we can create the 
    /// correct type of updater needed for the device upon update without complex calling logic.
    ///</summary>
    public interface IFirmwareUpdaterFactory
    {
        /// <summary>
        /// Chooses the updater from the device description, so the caller never branches per
        /// device.
        /// </summary>
        IFirmwareUpdater Create(IMessenger messenger, DeviceDescription deviceDescription);
    }
}
