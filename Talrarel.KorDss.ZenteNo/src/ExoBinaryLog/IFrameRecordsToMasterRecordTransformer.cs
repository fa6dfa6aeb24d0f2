/*
 * Contract that combines a sequence of frame records and a file name into a single master record.
 */
using System.Collections.Generic;
using Talrarel.KorDss.ZenteNo.ExoBinaryLog.Records;

namespace Talrarel.KorDss.ZenteNo.ExoBinaryLog
{
    public interface IFrameRecordsToMasterRecordTransformer
    {
        MasterRecord Transform(IEnumerable<FrameRecord> frameRecords,
                               string fileName);
    }
}
