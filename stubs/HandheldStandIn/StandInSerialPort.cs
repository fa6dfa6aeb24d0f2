// Stand-in for the real handheld: the USB serial port it shows up as. What the program writes goes
// to the stand-in handheld, and its replies wait to be read.
using System;
using System.Collections.Generic;
using System.Linq;
using Talrarel.Serial;

namespace HandheldStandIn
{
    /// <summary>
    /// A serial port wired to a stand-in handheld.
    /// </summary>
    public class StandInSerialPort : ISerialPort
    {
        private readonly StandInHandheld _handheld;
        private readonly Queue<byte> _toRead = new Queue<byte>();
        private readonly object _gate = new object();
        private bool _isOpen;

        public StandInSerialPort(string portName, StandInHandheld handheld)
        {
            PortName = portName;
            _handheld = handheld;
        }

        public string PortName { get; private set; }

        public int BytesToRead
        {
            get
            {
                lock (_gate)
                {
                    return _toRead.Count;
                }
            }
        }

        public void Open()
        {
            _isOpen = true;
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            lock (_gate)
            {
                CheckOpen();
                var read = Math.Min(count, _toRead.Count);
                for (var i = 0; i < read; i++)
                {
                    buffer[offset + i] = _toRead.Dequeue();
                }
                return read;
            }
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            lock (_gate)
            {
                CheckOpen();
                foreach (var b in _handheld.Receive(buffer.Skip(offset).Take(count).ToArray()))
                {
                    _toRead.Enqueue(b);
                }
            }
        }

        public void Dispose()
        {
            _isOpen = false;
        }

        private void CheckOpen()
        {
            if (!_isOpen)
            {
                throw new InvalidOperationException("The port is closed.");
            }
        }
    }
}
