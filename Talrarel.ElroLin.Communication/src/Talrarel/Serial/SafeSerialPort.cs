using System;
using System.IO;
using System.IO.Ports;

namespace Talrarel.Serial
{
    /// <summary>
    /// A System.IO.Ports.SerialPort that can be closed after its USB device was pulled: closing a
    /// port whose device is gone throws, and its stream's finalizer would throw again later.
    /// </summary>
    public class SafeSerialPort : ISerialPort
    {
        private readonly SerialPort _serialPort;
        private Stream _baseStream;

        public SafeSerialPort(SerialPortConfig config)
        {
            _serialPort = new SerialPort(config.PortName, config.BaudRate, config.Parity, config.DataBits, config.StopBits)
            {
                Handshake = config.Handshake,
                DtrEnable = config.DtrEnable,
                RtsEnable = config.RtsEnable,
                ReadTimeout = config.ReadTimeout,
                WriteTimeout = config.WriteTimeout
            };
        }

        /// <summary>
        /// The name of the port.
        /// </summary>
        public string PortName
        {
            get { return _serialPort.PortName; }
        }

        /// <summary>
        /// The number of bytes in the receive buffer.
        /// </summary>
        public int BytesToRead
        {
            get { return _serialPort.BytesToRead; }
        }

        /// <summary>
        /// Opens the port; its stream is kept from the finalizer until the port is disposed.
        /// </summary>
        public void Open()
        {
            _serialPort.Open();
            _baseStream = _serialPort.BaseStream;
            GC.SuppressFinalize(_baseStream);
        }

        /// <summary>
        /// Reads from the port.
        /// </summary>
        public int Read(byte[] buffer, int offset, int count)
        {
            return _serialPort.Read(buffer, offset, count);
        }

        /// <summary>
        /// Writes to the port.
        /// </summary>
        public void Write(byte[] buffer, int offset, int count)
        {
            _serialPort.Write(buffer, offset, count);
        }

        /// <summary>
        /// Closes the port, also when its device is already gone.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (_baseStream != null)
                {
                    GC.ReRegisterForFinalize(_baseStream);
                    _baseStream.Close();
                }
                _serialPort.Dispose();
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }
}
