/*
 * Updates the firmware of one device reached through a handheld. It builds an updater for the
 * device's address through the factory, then stops status monitoring, sets the operating mode to
 * Off and disables communication while the updater runs. Afterwards it puts each of these back as
 * it was. The updater is kept in a field so the progress property can report on it during and
 * after the update.
 */
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Services
{
    public class DeviceFirmwareUpdater : IDeviceFirmwareUpdater
    {
        public DeviceFirmwareUpdater(IFirmwareUpdaterFactory firmwareUpdaterFactory)
        {
            _firmwareUpdaterFactory = firmwareUpdaterFactory;
        }

        public bool Update(IHandheld device, uint address, string filePath)
        {
            _currentFirmwareUpdater = _firmwareUpdaterFactory.Create(device.Messenger, device.GetDescription(address));

            // This remembers whether monitoring was on, so that monitoring is restarted afterwards
            // only if it had been running.
            bool isMonitoringStatus = device.IsStatusBeingMonitored;
            if (isMonitoringStatus)
            {
                device.StopMonitorStatusChange();
            }
            // The current mode is saved before switching to Off so it can be restored after the
            // update.
            Enums.OperatingMode operatingMode = device.GetOperatingMode();
            device.SetOperatingMode(Enums.OperatingMode.Off);
            device.DisableCommunication();

            // DoUpdate never throws, so the restore steps below run whether the update succeeds or
            // fails.
            bool success = DoUpdate(filePath);

            device.EnableCommunication();
            device.SetOperatingMode(operatingMode);
            if (isMonitoringStatus)
            {
                device.StartMonitorStatusChange();
            }

            return success;
        }

        private bool DoUpdate(string filePath)
        {
            try
            {
                return _currentFirmwareUpdater.Update(filePath);
            }
            catch
            {
                // Any exception from the updater is reported as a failed update instead of
                // reaching the caller.
                return false;
            }
        }

        public double CurrentFirmwareUpdatePercentage
        {
            get
            {
                // Before the first Update call there is no updater, so progress reads 0.
                if (_currentFirmwareUpdater == null)
                {
                    return 0.0;
                }
                return _currentFirmwareUpdater.Progress;
            }
        }

        private IFirmwareUpdaterFactory _firmwareUpdaterFactory;
        private IFirmwareUpdater _currentFirmwareUpdater;
    }
}
