/*
 * Declares one Scan method that returns a List of AttachedSerialDeviceDescriptor values.
 */
using System.Collections.Generic;
using Microsoft.Win32;
using System.Management;
using System.IO.Ports;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Serial;
using Talrarel.Serial;

namespace Talrarel.ElroLin.Serial {
    public interface IAttachedSerialDeviceDescriptorScanner {
        List<AttachedSerialDeviceDescriptor> Scan();
    }
}
