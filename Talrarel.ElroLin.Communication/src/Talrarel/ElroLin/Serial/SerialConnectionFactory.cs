using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Talrarel.Serial;

namespace Talrarel.ElroLin.Serial
{
    /// <summary>
    /// Creates serial connections used to communicate with serial devices (sensors, handhelds, sondes). 
    /// </summary>
    [ExcludeFromCodeCoverage]
    class SerialConnectionFactory:IDisposable
    {
        /// <summary>
        /// Device Map allows for Reconnection if a call is made to create a new connecting on the same port and device.
        /// Allows us to keep the port alive and not miss data.  
        /// </summary>
        private Dictionary<string, Tuple<string, SerialConnection>> _deviceMap = new Dictionary<string, Tuple<string, SerialConnection>>();
        private readonly ISerialPortFactory _serialPortFactory;
        private readonly ISerialDeviceObserver _serialDeviceObserver;

        public SerialConnectionFactory(ISerialPortFactory serialPortFactory, ISerialDeviceObserver serialDeviceObserver)
        {
            _serialPortFactory = serialPortFactory;
            _serialDeviceObserver = serialDeviceObserver;
        }

        /// <summary>
        /// Returns the cached connection when the same device name is already mapped to this port
        /// and its connection is not disposed. Otherwise a new connection is created and recorded
        /// against the port.
        /// </summary>
        internal SerialConnection Create(AttachedSerialDeviceDescriptor descriptor)
        {
            SerialConnection serialConnection;
            // The port alone is not enough to reuse a connection. If a different device name now
            // sits on the same port, the cached entry is not reused.
            if (_deviceMap.ContainsKey(descriptor.Port) && (_deviceMap[descriptor.Port].Item1 == descriptor.Name))
            {
                serialConnection = _deviceMap[descriptor.Port].Item2;
                if (serialConnection.IsDisposed)
                {
                    // Removing the disposed entry before the Add below matters, because
                    // Dictionary.Add throws on a duplicate key.
                    _deviceMap.Remove(descriptor.Port);
                }
                else
                {
                    return serialConnection;
                }
            }

            // If a different device name is mapped to this port, that entry is removed so the
            // Add below does not throw for the duplicate port key.
            _deviceMap.Remove(descriptor.Port);
            var newConnection = new SerialConnection(descriptor, _serialPortFactory, _serialDeviceObserver);
            _deviceMap.Add(descriptor.Port, new Tuple<string, SerialConnection>(descriptor.Name, newConnection));

            return newConnection;
        }

        public void Dispose()
        {
            // Only forgets the cached connections. It does not dispose them, so their owners keep
            // them open.
            _deviceMap.Clear();
        }
    }
}

namespace Talrarel.ElroLin.Serial
{
    /// <summary>
    /// The Serial Device Attached Event Watcher uses WMI commands
    /// to monitor the state of the serial devices and registers when a device is attached.
    /// </summary>
    public class SerialDeviceAttachedEventWatcher : IAttachedEventWatcher
    {
        private readonly System.Management.ManagementEventWatcher _eventWatcher = new System.Management.ManagementEventWatcher();

        public SerialDeviceAttachedEventWatcher()
        {
            // The WMI provider is polled every 2 seconds, so attach notifications can lag by up to
            // that interval.
            _eventWatcher.Query = new System.Management.WqlEventQuery("SELECT * FROM __InstanceCreationEvent WITHIN 2 WHERE TargetInstance ISA 'Win32_SerialPort'");
            _eventWatcher.EventArrived += (sender, e) =>
            {
                // The event carries no device details. Subscribers must rescan to find out which
                // port appeared.
                if(Attached != null) 
                    Attached(this, new AttachedEvent());
            };
            _eventWatcher.Start();
        }

        public event Action<object, AttachedEvent> Attached;

        public void Dispose()
        {
            _eventWatcher.Stop();
        }
    }
}
