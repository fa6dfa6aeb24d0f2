/*
 * Holds one handheld device's fixed identity (serial number, unit ID) alongside its changing
 * firmware version and connection state. The connection flags can only change through the three
 * Mark methods, which keep IsConnected and IsConnecting consistent. Every changeable property goes
 * through SetField, so bound views see updates.
 */
using Talrarel.KorDss.Common.Utilities;

namespace Talrarel.KorDss.Modules.Home.Domain
{
    public class HandheldDevice : NotifyPropertyChangedBase, IHandheldDevice
    {
        public string SerialNumber { get; private set; }
        private bool _isConnecting;
        /// <summary>
        /// IsConnecting raises a change notification whenever its value changes.
        /// </summary>
        public bool IsConnecting
        {
            get { return _isConnecting; }
            private set { SetField(ref _isConnecting, value, () => IsConnecting); }
        }
        private string _firmwareVersion;
        public string FirmwareVersion
        {
            get { return _firmwareVersion; }
            // This is the only property callers can set directly after construction.
            set { SetField(ref _firmwareVersion, value, () => FirmwareVersion); }
        }
        public string UnitID { get; private set; }
        private bool _isConnected;

        public bool IsConnected
        {
            get { return _isConnected; }
            private set { SetField(ref _isConnected, value, () => IsConnected); }
        }

        /// <summary>
        /// Both connection flags start false, so a new device reads as idle until a Mark method
        /// runs.
        /// </summary>
        public HandheldDevice(string serialNumber, string firmwareVersion, string unitID)
        {
            SerialNumber = serialNumber;
            FirmwareVersion = firmwareVersion;
            UnitID = unitID;
        }

        /// <summary>
        /// MarkConnected and MarkDisconnected both clear IsConnecting, so the connecting state ends
        /// whichever way the attempt finishes.
        /// </summary>
        public void MarkConnected()
        {
            IsConnected = true;
            IsConnecting = false;
        }

        public void MarkConnecting()
        {
            // IsConnected is left untouched, so a connected device reports both flags true until
            // MarkConnected or MarkDisconnected runs.
            IsConnecting = true;
        }

        public void MarkDisconnected()
        {
            IsConnected = false;
            IsConnecting = false;
        }
    }
}
