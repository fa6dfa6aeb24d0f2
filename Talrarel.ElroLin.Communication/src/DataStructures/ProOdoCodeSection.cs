/*
 * A concrete CodeSection that adds nothing to the base fields.
 */
using System.Collections.Generic;

namespace Talrarel.ElroLin.Communication.DataStructures
{
    internal class ProOdoCodeSection : CodeSection
    {
        public ProOdoCodeSection(string lowAddress, string highAddress, string version, List<Code> code) : base(lowAddress, highAddress, version, code)
        {
        }
    }
}
