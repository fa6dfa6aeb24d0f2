/*
 * Supplies the start and end signatures that mark the application section to the shared records
 * parser.
 */
namespace Talrarel.ElroLin.Communication.Services
{
    internal class ProOdoSensorAppRecordsParser : ProOdoSensorRecordsParser
    {
        public const string SectionStart = "D0DDDDDD";
        public const string SectionEnd = "D1DDDDDD";

        public ProOdoSensorAppRecordsParser() : base(SectionStart, SectionEnd)
        {
        }
    }
}
