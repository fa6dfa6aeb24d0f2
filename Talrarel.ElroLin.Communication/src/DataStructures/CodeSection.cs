/*
 * Abstract base for firmware code sections, holding low and high address strings, a version string
 * and the list of Code entries. The list reference is stored as given, so changes the caller makes
 * to that list show through Code.
 */
using System.Collections.Generic;

namespace Talrarel.ElroLin.Communication.DataStructures
{
    internal abstract class CodeSection
    {

        public CodeSection(string lowAddress, string highAddress, string version, List<Code> code)
        {
            LowAddress = lowAddress;
            HighAddress = highAddress;
            Version = version;
            Code = code;
        }
        
        public string LowAddress { get; private set; }
        public string HighAddress { get; private set; }
        /// <summary>
        /// The property setter is private, but the list itself is still mutable.
        /// </summary>
        public List<Code> Code { get; private set; }
        public string Version { get; private set; }
    }
}
