/*
 * Creates an ISerialPort from a port name string.
 */
using Talrarel.Serial;

namespace Talrarel.ElroLin.Serial {
    public interface ISerialPortFactory {
        ISerialPort Create(string port);
    }
}
