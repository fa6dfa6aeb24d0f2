/*
 * Record kinds with explicit codes 0 to 2, and Unknown set to 255.
 */
namespace Talrarel.KorDss.ZenteNo.ExoBinaryLog.Records
{
    public enum RecordType
    {
        DataType = 0,
        Data = 1,
        Site = 2,
        Unknown = 255,
    }
}
