using System;
using System.Management;

namespace Talrarel.ElroLin.Serial
{
    /// <summary>
    /// The Serial Device Detached Event Watcher uses WMI commands
    /// to monitor the state of the serial devices and registers when a device is detached.
    /// </summary>
    public class SerialDeviceDetachedEventWatcher : IDetachedEventWatcher
    {
        private readonly ManagementEventWatcher _eventWatcher = new ManagementEventWatcher();

        public SerialDeviceDetachedEventWatcher()
        {
            // Polled every 2 seconds. The event does not say which port was removed.
            _eventWatcher.Query = new WqlEventQuery("SELECT * FROM __InstanceDeletionEvent WITHIN 2 WHERE TargetInstance ISA 'Win32_SerialPort'");
            _eventWatcher.EventArrived += (sender, e) =>
            {
                if (Detached != null)
                    Detached(this, new DetachedEvent());
            };
            _eventWatcher.Start();
        }

        public event Action<object, DetachedEvent> Detached;

        public void Dispose()
        {
            _eventWatcher.Stop();
        }
    }
}
