/*
 * Holds one parsed frame: its record type, its data, and whether its CRC matched.
 */
namespace Talrarel.KorDss.ZenteNo.ExoBinaryLog.Records
{
    public class FrameRecord
    {
        public RecordType RecordType { get; set; }
        public byte[] Data { get; set; }
        public bool IsCrcValid { get; set; }
    }
}
