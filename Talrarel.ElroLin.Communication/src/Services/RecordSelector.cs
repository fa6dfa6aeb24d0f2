/*
 * Returns the first record whose data contains the signature; First throws
 * InvalidOperationException if none does.
 */
using System.Collections.Generic;
using System.Linq;
using Talrarel.ElroLin.IntelHex;

namespace Talrarel.ElroLin.Communication.Services
{
    internal class RecordSelector
    {
        internal IntelHexRecord Select(string signature, List<IntelHexRecord> records)
        {
            return records.Where(x => x.Data.Contains(signature)).First();
        }
    }
}
