// Stand-in for the real handheld: the USB side of the PC as WMI reports it (which TALRAREL serial
// devices are attached on which COM ports, and when one arrives or leaves), and the opening of
// their ports.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrarel.ElroLin;
using Talrarel.ElroLin.Serial;
using Talrarel.Serial;

namespace HandheldStandIn
{
    /// <summary>
    /// The stand-in handhelds plugged into this PC, by COM port.
    /// </summary>
    public class StandInSerialBus : ISerialPortFactory, IAttachedSerialDeviceDescriptorScanner, IAttachedEventWatcher, IDetachedEventWatcher
    {
        private readonly Dictionary<string, StandInHandheld> _plugged = new Dictionary<string, StandInHandheld>();

        public event Action<object, AttachedEvent> Attached;

        public event Action<object, DetachedEvent> Detached;

        /// <summary>
        /// Plugs a handheld in on a COM port.
        /// </summary>
        public void Plug(string port, StandInHandheld handheld)
        {
            lock (_plugged)
            {
                _plugged[port] = handheld;
            }
            var attached = Attached;
            if (attached != null)
            {
                attached(this, new AttachedEvent());
            }
        }

        /// <summary>
        /// Pulls the handheld out of a COM port: its port is gone and WMI tells of a removal.
        /// </summary>
        public void Unplug(string port)
        {
            lock (_plugged)
            {
                _plugged.Remove(port);
            }
            var detached = Detached;
            if (detached != null)
            {
                detached(this, new DetachedEvent());
            }
        }

        /// <summary>
        /// The attached handhelds, named by device ID as WMI names them.
        /// </summary>
        public List<AttachedSerialDeviceDescriptor> Scan()
        {
            lock (_plugged)
            {
                return _plugged.Select(p => new AttachedSerialDeviceDescriptor("USB\\VID_TALRAREL\\" + p.Value.SerialNumber, p.Key)).ToList();
            }
        }

        /// <summary>
        /// A port to the handheld on the COM port; IOException where none is plugged in.
        /// </summary>
        public ISerialPort Create(string port)
        {
            lock (_plugged)
            {
                StandInHandheld handheld;
                if (!_plugged.TryGetValue(port, out handheld))
                {
                    throw new IOException("The port '" + port + "' does not exist.");
                }
                return new StandInSerialPort(port, handheld);
            }
        }

        public void Dispose()
        {
        }
    }
}
