/*
 * Contract that parses site record bytes together with a caller-supplied revision number.
 */
using Talrarel.KorDss.ZenteNo.ExoBinaryLog.Records;

namespace Talrarel.KorDss.ZenteNo.ExoBinaryLog.Parsers
{
    public interface ISiteRecordParser
    {
        SiteRecord Parse(byte[] recordBytes, uint revision);
    }
}
