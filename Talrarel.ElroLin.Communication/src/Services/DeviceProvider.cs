/*
 * Keeps a map from manufacturer serial number to attached device and builds handheld objects from
 * it on demand. Scan rebuilds the map by listing attached devices, reading each one's description
 * and recording it under its serial number. CreateConnectedHandheld then looks up a serial found
 * by the latest scan. One lock guards the map, so a scan and a creation never touch it at the same
 * time.
 */
using System;
using System.Collections.Generic;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Services
{
    public class DeviceProvider : IDeviceProvider, IDisposable, IHandheldConnector
    {
        public DeviceProvider(IAttachedDeviceScanner attachedDeviceScanner, DeviceScanner deviceScanner,
            DeviceFactory deviceFactory)
        {
            _attachedDeviceScanner = attachedDeviceScanner;
            _deviceScanner = deviceScanner;
            _deviceFactory = deviceFactory;
        }

        public List<DeviceDescription> Scan()
        {
            var deviceDescriptions = new List<DeviceDescription>();
            lock (mapLock)
            {
                // The map is cleared first, so devices missing from this scan can no longer be
                // connected to.
                _deviceMap.Clear();
                var attachedDevices = _attachedDeviceScanner.Scan();
                foreach (IAttachedDevice attachedDevice in attachedDevices)
                {
                    DeviceDescription deviceDescription = _deviceScanner.Scan(attachedDevice);
                    // Dictionary.Add throws on a serial number that is already present, which ends
                    // the scan with that exception.
                    _deviceMap.Add(deviceDescription.MfgSerialNumber, attachedDevice);
                    deviceDescriptions.Add(deviceDescription);
                }
            }
            return deviceDescriptions;
        }

        public IHandheld CreateConnectedHandheld(string serialNumber)
        {
            // A serial number not found by the last scan makes the indexer throw
            // KeyNotFoundException. That exception and any failure from the factory both return
            // null.
            try
            {
                lock (mapLock)
                {
                    return _deviceFactory.Create(_deviceMap[serialNumber]);
                }
            }
            catch
            {
                return null;
            }
        }

        public void Dispose()
        {
            // Disposing the scanner and clearing the map means later calls to
            // CreateConnectedHandheld return null.
            _attachedDeviceScanner.Dispose();
            _deviceMap.Clear();
        }

        private readonly DeviceScanner _deviceScanner;
        private readonly IAttachedDeviceScanner _attachedDeviceScanner;
        private readonly DeviceFactory _deviceFactory;
        private readonly Dictionary<string, IAttachedDevice> _deviceMap = new Dictionary<string, IAttachedDevice>();
        private readonly object mapLock = new object();
    }
}
