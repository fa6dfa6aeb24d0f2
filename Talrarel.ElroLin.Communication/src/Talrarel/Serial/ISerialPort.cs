using System;

namespace Talrarel.Serial
{
    /// <summary>
    /// A serial port as the serial connections use it: opened once, read and written in byte
    /// blocks, disposed when the device goes away.
    /// </summary>
    public interface ISerialPort : IDisposable
    {
        /// <summary>
        /// The name of the port, such as "COM7".
        /// </summary>
        string PortName { get; }

        /// <summary>
        /// The number of received bytes waiting to be read.
        /// </summary>
        int BytesToRead { get; }

        /// <summary>
        /// Opens the port with the settings it was created with.
        /// </summary>
        void Open();

        /// <summary>
        /// Reads up to count bytes into buffer at offset and returns the number read.
        /// </summary>
        int Read(byte[] buffer, int offset, int count);

        /// <summary>
        /// Writes count bytes of buffer from offset.
        /// </summary>
        void Write(byte[] buffer, int offset, int count);
    }
}
