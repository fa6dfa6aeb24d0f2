/*
 * Contract that builds a DataRecord from one record's raw bytes.
 */
using Talrarel.KorDss.ZenteNo.ExoBinaryLog.Records;

namespace Talrarel.KorDss.ZenteNo.ExoBinaryLog.Parsers
{
    public interface IDataRecordParser
    {
        DataRecord Parse(byte[] binaryDataRecord);
    }
}
