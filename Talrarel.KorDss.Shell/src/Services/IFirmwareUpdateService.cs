using System;
using System.Collections.Generic;
using Talrarel.ElroLin;

namespace Talrarel.KorDss.Shell.Services
{
    /// <summary>
    /// Firmware Update Service.
    /// 
    /// Allows updates to be made to the firmware for a device.
    /// </summary>
    /// <remarks>
    /// This interface extends the IDisposable interface: the implementation class must dispose of any of its used resources to avoid a memory leak
    /// </remarks>
    public interface IFirmwareUpdateService : IDisposable
    {
        /// <summary>
        /// Whether or not a firmware update is in progress.
        /// </summary>
        bool IsUpdateInProgress { get; }

        /// <summary>
        /// The progress of the update, as a percentage.
        /// </summary>
        double UpdateProgressPercentage { get; }

        /// <summary>
        /// How many devices have had their firmware updated.
        /// </summary>
        int DevicesUpdatedCount { get; }

        /// <summary>
        /// How many devices are scheduled to have their firmware updated.
        /// </summary>
        int TotalDevicesToUpdateCount { get; }

        /// <summary>
        /// Attempts to start an asynchronous firmware update.
        /// </summary>
        /// <param name="addressesToUpgrade">A list of the addresses of the instruments connected to the device.</param>
        /// <param name="connectedDevice">The device object from which the instruments are connected.</param>
        void AttemptToStartAsyncUpdate(IList<uint> addressesToUpgrade, IHandheld connectedDevice, bool shouldPromptUser);

        /// <summary>
        /// A delegate notification event for when the update has finished.
        /// </summary>
        /// <example>
        /// firmwareUpdate.FirmwareUpdateFinishedEvent += new FirmwareUpdateFinishedEventHandler(Method);
        /// </example>
        event FirmwareUpdateFinishedEventHandler FirmwareUpdateFinishedEvent;
    }
}
