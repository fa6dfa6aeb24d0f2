/*
 * Contract that builds a DataTypeRecord from one record's raw bytes.
 */
using Talrarel.KorDss.ZenteNo.ExoBinaryLog.Records;

namespace Talrarel.KorDss.ZenteNo.ExoBinaryLog.Parsers
{
    public interface IDataTypeRecordParser
    {
        DataTypeRecord Parse(byte[] binaryDataTypeRecord);
    }
}
