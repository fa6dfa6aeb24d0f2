/*
 * Creates an IHandheld from an IAttachedDevice, such as one returned by
 * IAttachedDeviceScanner.Scan.
 */
using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.ElroLin.Communication.Factories {
    public interface IDeviceFactory {
        IHandheld Create(IAttachedDevice attachedDevice);
    }
}
