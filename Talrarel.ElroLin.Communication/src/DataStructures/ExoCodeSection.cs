/*
 * A CodeSection that also carries the ProductCode it applies to; everything else comes from the
 * base.
 */
using System.Collections.Generic;

namespace Talrarel.ElroLin.Communication.DataStructures
{
    internal class ExoCodeSection : CodeSection
    {
        public ExoCodeSection(string lowAddress, string highAddress, string version, ProductCode productCode, List<Code> code)
            : base(lowAddress, highAddress, version, code)
        {
            ProductCode = productCode;
        }

        public ProductCode ProductCode { get; private set; }
    }
}
