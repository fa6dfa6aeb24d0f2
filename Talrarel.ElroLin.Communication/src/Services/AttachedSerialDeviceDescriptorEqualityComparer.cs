/*
 * Treats two serial device descriptors as equal when both Port and Name match. Every descriptor
 * hashes to 0, so hashed collections that use this comparer fall back to Equals for each lookup.
 */
using System.Collections.Generic;
using Talrarel.ElroLin.Serial;

namespace Talrarel.ElroLin.Communication.Services
{
    internal class AttachedSerialDeviceDescriptorEqualityComparer : IEqualityComparer<AttachedSerialDeviceDescriptor>
    {
        public bool Equals(AttachedSerialDeviceDescriptor x, AttachedSerialDeviceDescriptor y)
        {
            
            if (x.Port != y.Port)
            {
                return false;
            }

            if (x.Name != y.Name)
            {
                return false;
            }

            return true;
        }

        public int GetHashCode(AttachedSerialDeviceDescriptor obj)
        {
            return 0;
        }
    }
}
