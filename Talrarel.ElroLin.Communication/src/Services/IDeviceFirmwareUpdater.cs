/*
 * Updates an IHandheld at an address from a file path and reports progress as a double percentage.
 */
using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.ElroLin.Communication.Services {
    public interface IDeviceFirmwareUpdater {
        bool Update(IHandheld device, uint address, string filePath);
        double CurrentFirmwareUpdatePercentage { get; }
    }
}
