/*
 * Decides whether two device descriptions match by comparing them field by field and returning
 * false at the first difference. Firmware version, hardware version and model number are checked
 * by their own comparers, and the PCB serial number is compared byte by byte. Plain value checks
 * such as address cover the remaining fields.
 */
using System.Collections.Generic;
using System.Linq;
using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.ElroLin.Communication.Services
{
    internal class DeviceDescriptionEqualityComparer : IEqualityComparer<DeviceDescription>
    {
        public bool Equals(DeviceDescription x, DeviceDescription y)
        {
            // The same reference, including both being null, returns true before any field is
            // read.
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            if (x.Address != y.Address)
            {
                return false;
            }
            if (!new CodeVersionEqualityComparer().Equals(x.FirmwareVersion, y.FirmwareVersion))
            {
                return false;
            }

            if (!new HardwareVersionEqualityComparer().Equals(x.HardwareVersion, y.HardwareVersion))
            {
                return false;
            }

            if (!new ProductCodeEqualityComparer().Equals(x.ModelNumber, y.ModelNumber))
            {
                return false;
            }

            if (x.MfgSerialNumber != y.MfgSerialNumber)
            {
                return false;
            }

            // SequenceEqual compares the arrays element by element, so two separate arrays holding
            // the same bytes count as equal.
            if (!x.PcbSerialNumber.SequenceEqual(y.PcbSerialNumber))
            {
                return false;
            }

            if (x.Ports != y.Ports)
            {
                return false;
            }

            if (x.Type != y.Type)
            {
                return false;
            }
            return true;
        }

        public int GetHashCode(DeviceDescription obj)
        {
            // Every description hashes to 0. This stays consistent with Equals whatever the fields
            // hold, but it puts all items in one bucket of a hashed collection.
            return 0;
        }
    }
}
