/*
 * Compares code versions on Major, Minor and SubMinor only, and treats the same reference as equal
 * without checking further. Every version hashes to 0, which keeps equal versions hashing alike.
 */
using System.Collections.Generic;
using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.ElroLin.Communication.Services
{
    internal class CodeVersionEqualityComparer : IEqualityComparer<CodeVersion>
    {
        public bool Equals(CodeVersion x, CodeVersion y)
        {
            if (object.ReferenceEquals(x, y))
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

            if (x.SubMinor != y.SubMinor)
            {
                return false;
            }

            return true;
        }

        public int GetHashCode(CodeVersion obj)
        {
            // A constant hash means hashed sets and dictionaries depend entirely on Equals.
            return 0;
        }
    }
}
