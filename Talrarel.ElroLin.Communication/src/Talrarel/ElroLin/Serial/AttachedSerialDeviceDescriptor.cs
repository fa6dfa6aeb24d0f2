/*
 * Describes a serial device by a name, which goes to the base descriptor, and a port string, which
 * is set once in the constructor and is read-only afterwards.
 */
using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.ElroLin.Serial
{
    public class AttachedSerialDeviceDescriptor : AttachedDeviceDescriptor
    {
        #region Constructors
        public AttachedSerialDeviceDescriptor(string name, string port)
            : base(name)
        {
            Port = port;
        } 
        #endregion Constructors

        #region Properties
        public string Port { get; private set; } 
        #endregion Properties
    }
}
