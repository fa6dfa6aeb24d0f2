using System.IO.Ports;

namespace Talrarel.Serial
{
    /// <summary>
    /// The settings a serial port is opened with.
    /// </summary>
    public class SerialPortConfig
    {
        /// <summary>
        /// Timeouts are in milliseconds; -1 waits without limit.
        /// </summary>
        public SerialPortConfig(string portName, int baudRate, int dataBits, StopBits stopBits, Parity parity,
            Handshake handshake, bool dtrEnable, bool rtsEnable, int readTimeout, int writeTimeout)
        {
            PortName = portName;
            BaudRate = baudRate;
            DataBits = dataBits;
            StopBits = stopBits;
            Parity = parity;
            Handshake = handshake;
            DtrEnable = dtrEnable;
            RtsEnable = rtsEnable;
            ReadTimeout = readTimeout;
            WriteTimeout = writeTimeout;
        }

        /// <summary>
        /// The port name, such as "COM7".
        /// </summary>
        public string PortName { get; private set; }

        /// <summary>
        /// The baud rate.
        /// </summary>
        public int BaudRate { get; private set; }

        /// <summary>
        /// The data bits per byte.
        /// </summary>
        public int DataBits { get; private set; }

        /// <summary>
        /// The stop bits.
        /// </summary>
        public StopBits StopBits { get; private set; }

        /// <summary>
        /// The parity.
        /// </summary>
        public Parity Parity { get; private set; }

        /// <summary>
        /// The handshake.
        /// </summary>
        public Handshake Handshake { get; private set; }

        /// <summary>
        /// Whether Data Terminal Ready is raised.
        /// </summary>
        public bool DtrEnable { get; private set; }

        /// <summary>
        /// Whether Request To Send is raised.
        /// </summary>
        public bool RtsEnable { get; private set; }

        /// <summary>
        /// The read timeout in milliseconds.
        /// </summary>
        public int ReadTimeout { get; private set; }

        /// <summary>
        /// The write timeout in milliseconds.
        /// </summary>
        public int WriteTimeout { get; private set; }
    }
}
