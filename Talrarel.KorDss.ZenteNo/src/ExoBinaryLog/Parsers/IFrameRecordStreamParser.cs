/*
 * Contract that reads from a BinaryReader and yields frame records as a sequence, not a single
 * record.
 */
using System.Collections.Generic;
using System.IO;
using Talrarel.KorDss.ZenteNo.ExoBinaryLog.Records;

namespace Talrarel.KorDss.ZenteNo.ExoBinaryLog.Parsers
{
    public interface IFrameRecordStreamParser
    {
        IEnumerable<FrameRecord> Parse(BinaryReader reader);
    }
}
