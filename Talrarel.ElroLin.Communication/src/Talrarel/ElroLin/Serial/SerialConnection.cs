/*
 * Gives byte-level access to the serial port named by a device descriptor, opening it on first use
 * and closing or reopening it as the device comes and goes. Observer events matched by descriptor
 * name, plus system suspend and resume, drive Disconnect and Reconnect. Read, Write and the
 * properties open the port lazily through CurrentPort. Port changes and port use all take the same
 * lock, so the port cannot be swapped out during a call. Dispose ends the event subscription and
 * closes the port.
 */
using System;
using System.Linq;
using System.IO;
using System.Threading;
using System.Reactive.Linq;
using System.Management;
using Microsoft.Win32;

using Talrarel.Common.Utilities;
using Talrarel.Serial;


namespace Talrarel.ElroLin.Serial
{
    class SerialConnection : IConnection, IDisposable
    {
        readonly ISerialPortFactory _serialPortFactory;
        readonly AttachedSerialDeviceDescriptor _descriptor;
        /// <summary>
        /// Cancelled in Dispose; the Subscribe overload that takes this token ends the device-event
        /// subscription on cancellation.
        /// </summary>
        CancellationTokenSource _cts = new CancellationTokenSource();
        /// <summary>
        /// Holds either no port or one opened port; IsConnected tests which, and Single relies on
        /// there being exactly one.
        /// </summary>
        Maybe<ISerialPort> _currentPort = new Maybe<ISerialPort>();
        bool _isDisposed;
        public bool IsDisposed { get { return _isDisposed; } }

        readonly object _gate = new object();


        public SerialConnection(AttachedSerialDeviceDescriptor descriptor, 
            ISerialPortFactory serialPortFactory,
            ISerialDeviceObserver deviceObserver)
        {
            _descriptor = descriptor;
            _serialPortFactory = serialPortFactory;

            // Connect to the device when it arrives and disconnect when it is removed
            deviceObserver.Events.
                Where(ev => ev.DeviceId == _descriptor.Name).
                Subscribe(ev =>
                {
                    lock (_gate)
                    {
                    if (ev.IsAttached == false)
                        Disconnect();
                    else
                        Reconnect();
                    }
                }, _cts.Token);

            RegisterForResumeFromSleep();
        }

        ~SerialConnection()
        {
            SystemEvents.PowerModeChanged -= SystemEvents_PowerModeChanged;
            Dispose();
        }

        void RegisterForResumeFromSleep()
        {
            SystemEvents.PowerModeChanged += SystemEvents_PowerModeChanged;
        }

        void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            // The power handler stays attached after Dispose, so this check keeps a disposed
            // connection from reopening its port on resume.
            if (IsDisposed)
            {
                return;
            }

            switch(e.Mode)
            {
                case PowerModes.Suspend:
                    // Free up the serial port so another application can use it
                    Disconnect();
                    break;
                case PowerModes.Resume:
                    Reconnect();
                    break;
            }
        }

        ISerialPort CurrentPort
        {
            get
            {
                // Makes one open attempt per access. If Open fails, the exception from CreatePort
                // reaches the caller of Read, Write or the property.
                if (IsConnected == false)
                {
                    CreatePort();
                }

                if (IsConnected == false)
                {
                    throw new IOException("Cannot establish a connection");
                }

                return _currentPort.Single();
            }
        }

        void CreatePort()
        {
            // Read, Write and the properties already hold _gate when they get here; C# locks are
            // re-entrant on the same thread, so taking it again does not deadlock.
            lock (_gate)
            {
                var port = _serialPortFactory.Create(_descriptor.Port);
                try
                {
                    port.Open();
                }
                catch
                {
                    port.Dispose();
                    throw;
                }
                _currentPort = port.ToMaybe();
            }
        }

        void Reconnect()
        {
            // Closing first releases any open port before another is opened for the same
            // descriptor port.
            Disconnect();
            CreatePort();
        }

        void Disconnect()
        {
            lock (_gate)
            {
                DestroyPort();
            }
        }

        void DestroyPort()
        {
            // Every caller holds _gate here. The method does nothing when no port is open, so
            // repeated Disconnect or Dispose calls have no further effect.
            if (IsConnected == false)
                return;

            _currentPort.Single().Dispose();
            _currentPort = Maybe<ISerialPort>.None;
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            int bytesRead;
            // Holding the lock for the whole read keeps a detach or suspend event from disposing
            // the port while it is in use.
            lock (_gate)
            {
                bytesRead = CurrentPort.Read(buffer, offset, count);
            }
            return bytesRead;

        }

        public void Write(byte[] buffer, int offset, int count)
        {
            lock (_gate)
            {
                CurrentPort.Write(buffer, offset, count);
            }

        }

        public int BytesToRead
        {
            get
            {
                int bytesToRead;
                lock (_gate)
                {
                    bytesToRead = CurrentPort.BytesToRead;
                }
                return bytesToRead;
            }
        }

        public string PortName
        {
            get
            {
                string portName;
                lock (_gate)
                {
                    portName = CurrentPort.PortName;
                }
                return portName;
            }
        }

        public bool IsConnected
        {
            get { return _currentPort.Any(); }
        }

        public void Dispose()
        {
            lock (_gate)
            {
                // Later calls return here, so the token is cancelled and the port destroyed only
                // once.
                if (_isDisposed)
                    return;

                _cts.Cancel();
                DestroyPort();

                _isDisposed = true;
            }
        }
    }
}
