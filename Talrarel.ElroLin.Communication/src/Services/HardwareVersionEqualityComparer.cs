/*
 * Treats two hardware versions as equal when they are the same reference or share both Major and
 * Minor.
 */
using System.Collections.Generic;
using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.ElroLin.Communication.Services
{
    internal class HardwareVersionEqualityComparer : IEqualityComparer<HardwareVersion>
    { 
        public bool Equals(HardwareVersion x, HardwareVersion y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            if (x.Major != y.Major)
            {
                return false;
            }
            if (x.Minor != y.Minor)
            {
                return false;
            }
            return true;
        }

        public int GetHashCode(HardwareVersion obj)
        {
            // Every value hashes to 0, so the hash never contradicts Equals, but hashed
            // collections put all items in one bucket.
            return 0;
        }
    }
}
