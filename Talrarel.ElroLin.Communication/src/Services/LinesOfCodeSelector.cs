/*
 * Copies the records from the low record to the high record, both included, as Code entries of
 * address and data.
 */
using System.Collections.Generic;
using System.Linq;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.IntelHex;

namespace Talrarel.ElroLin.Communication.Services
{
    internal class LinesOfCodeSelector
    {
        internal List<Code> Select(IntelHexRecord lowRecord, IntelHexRecord highRecord, List<IntelHexRecord> records)
        {
            var lowRecordIndex = records.IndexOf(lowRecord);
            var highRecordIndex = records.IndexOf(highRecord);

            // For example, positions 3 and 7 give 5 records.
            var recordsCount = highRecordIndex - lowRecordIndex + 1;

            return records.Skip(lowRecordIndex).Take(recordsCount).Select(x => new Code(x.Address, x.Data)).ToList();
        }
    }
}
