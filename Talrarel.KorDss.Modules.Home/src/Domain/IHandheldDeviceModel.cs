using System.ComponentModel;

namespace Talrarel.KorDss.Modules.Home.Domain
{
    /// <summary>
    /// Things we need to expose for a handheld device model
    /// </summary>
    public interface IHandheldDeviceModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Gets the Unit ID
        /// </summary>
        string UnitID { get; }

        /// <summary>
        /// Gets the Serial Number
        /// </summary>
        string SerialNumber { get;  }

        /// <summary>
        /// Gets the Firmware Version
        /// </summary>
        string FirmwareVersion { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is connected.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is connected; otherwise, <c>false</c>.
        /// </value>
        bool IsConnected { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is connecting.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is connecting; otherwise, <c>false</c>.
        /// </value>
        bool IsConnecting { get; }

        /// <summary>
        /// Gets the sync state of the object.
        /// </summary>
        /// <value>The state of the sync.</value>
        HandheldSyncingState SyncState { get; }

        /// <summary>
        /// Creates the connection between the K3 and the PC
        /// </summary>
        void Connect();

        /// <summary>
        /// Disconnects from the handheld device
        /// </summary>
        void Disconnect();

        /// <summary>
        /// Queues up an asynchronous task to download the data
        /// </summary>
        void DownloadDataAsync();

        /// <summary>
        /// Cancels the process of downloading data asynchronously
        /// </summary>
        void CancelDownloadDataAsync();
    }
}
