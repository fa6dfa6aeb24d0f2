/*
 * Generic device lifecycle: it lists descriptors of devices that are not yet connected, turns one
 * descriptor into a connected handheld, and disconnects that handheld again.
 */
using System.Collections.Generic;
using Talrarel.Common.Utilities;

namespace Talrarel.ElroLin
{
    public interface IDeviceProvider<TDevice, TDeviceDescriptor> where TDevice : IHandheld where TDeviceDescriptor : IDeviceDescriptor
    {
        IEnumerable<TDeviceDescriptor> DetectUnconnectedDevices();
        TDevice Connect(TDeviceDescriptor deviceDescriptor);
        void Disconnect(TDevice device);
    }
}
