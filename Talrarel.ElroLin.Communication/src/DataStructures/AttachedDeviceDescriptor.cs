/*
 * Holds an attached device's name, set by the constructor; outside code can only read it.
 */
namespace Talrarel.ElroLin.Communication.DataStructures
{
    public class AttachedDeviceDescriptor
    {
        public AttachedDeviceDescriptor(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
