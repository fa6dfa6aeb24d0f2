/*
 * Supplies the start and end signatures that mark the boot section to the shared records parser.
 */
namespace Talrarel.ElroLin.Communication.Services
{
    internal class ProOdoSensorBootRecordsParser : ProOdoSensorRecordsParser
    {
        public const string SectionStart = "E0EEEEEE";
        public const string SectionEnd = "E1EEEEEE";

        public ProOdoSensorBootRecordsParser() : base(SectionStart, SectionEnd)
        {
        }
    }
}
