using System.Diagnostics.CodeAnalysis;
using System.IO.Ports;
using Talrarel.Serial;

namespace Talrarel.ElroLin.Serial
{
    /// <summary>
    /// Creates a serial port based on the settings we apply to this factory. Any classes that need to utilize 
    /// serial communication create an instance of the serial port through this class.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SerialPortFactory : ISerialPortFactory
    {
        public ISerialPort Create(string port)
        {
            // Fixed 115200 baud, 8 data bits, one stop bit, no parity and no handshake. Every
            // device on every port uses these settings.
            return new SafeSerialPort( new SerialPortConfig(port, 115200, 8, StopBits.One, Parity.None, Handshake.None, false, true, -1, -1));
        }
    }
}
