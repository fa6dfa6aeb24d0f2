/*
 * Contract for managing the handheld connection: connecting by device description, disconnecting,
 * checking and updating firmware, and starting or cancelling sync. Events report connection
 * changes, route tables, probes being added or removed, and firmware completion. The interface
 * extends IDisposable, so whoever owns an instance should dispose it.
 */
namespace Talrarel.KorDss.Domain.Services
{
    using System;

    using Talrarel.Common.Enums;
    using Talrarel.ElroLin;
    using Talrarel.ElroLin.Communication.DataStructures;

    public interface IConnectionManager : IDisposable
    {
        ErrorParamDelegate NewErrorNotification { get; set; }

        bool FwUpdateInProgress { get; }
        bool IsConnected { get; }
        IHandheld ConnectedDevice { get; }
        bool DevicesNeedFirmwareUpdate { get; }
        void ConnectToDevice(DeviceDescription deviceDescription);
        void DisconnectCurrentDevice();
        /// <summary>
        /// The flag only chooses whether an optional upgrade prompts the user.
        /// </summary>
        void EnsureAllFirmwareIsUpToDate(bool promptUserIfOptionalUpgradeExists);
        string GetCurrentlyConnectedSerialNumber();

        event DeviceConnectedEventHandler DeviceConnectedEvent;
        event DeviceDisconnectedEventHandler DeviceDisconnectedEvent;
        /// <summary>
        /// This event uses the same parameterless handler type as the ordinary disconnect event, so
        /// subscribers tell the two apart only by which event they attach to.
        /// </summary>
        event DeviceDisconnectedEventHandler DeviceUnexpectedlyDisconnectedEvent;
        event NewRouteTableEventHandler NewRouteTableEvent;
        event ProbeTypesEventHandler DeviceProbesAddedEvent;
        event ProbeTypesEventHandler DeviceProbesRemovedEvent;
        event FirmwareUpdateCompleteEventHandler FirmwareUpdateCompleteEvent;

        bool StartSync();

        void CancelSync();
    }
}
