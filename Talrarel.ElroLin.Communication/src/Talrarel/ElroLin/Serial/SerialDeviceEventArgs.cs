/*
 * Event data holding a device ID and whether the device attached; the constructor's isConnected
 * argument becomes IsAttached, and false means detached.
 */
using System;

namespace Talrarel.ElroLin.Serial
{
    public class SerialDeviceEventArgs : EventArgs
    {
        public SerialDeviceEventArgs(string deviceId, bool isConnected)
        {
            DeviceId = deviceId;
            IsAttached = isConnected;
        }

        public string DeviceId { get; private set; }

        public bool IsAttached { get; private set; }
    }
}
