using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.ElroLin.Communication.Services {
    ///<summary>
    /// Firmware is very different based on device. this interface should account for
    /// these differences in implementation.
    ///</summary>
    public interface IFirmwareUpdater {
        /// <summary>
        /// Returns whether the update succeeded; progress is readable during it.
        /// </summary>
        bool Update(string firmwareFilePath);
        double Progress { get; }
    }
}
