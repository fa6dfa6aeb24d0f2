/*
 * Turns Intel HEX text into a firmware description with a boot section and an application section.
 * The text is parsed into records once. Both section parsers then search that same list, each for
 * its own start and end signatures.
 */
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.IntelHex;

namespace Talrarel.ElroLin.Communication.Services
{
    internal class ProOdoSensorFirmwareParser : ISensorFirmwareParser<ProOdoSensorFirmware, ProOdoCodeSection>
    {
        private readonly IntelHexParser _intelHexParser = new IntelHexParser();
        private readonly ProOdoSensorBootRecordsParser _bootRecordsParser = new ProOdoSensorBootRecordsParser();
        private readonly ProOdoSensorAppRecordsParser _appRecordsParser = new ProOdoSensorAppRecordsParser();

        public ProOdoSensorFirmware Parse(string file)
        {
            var records = _intelHexParser.Parse(file);

            var bootRecordsCode = _bootRecordsParser.Parse(records);

            var appRecordsCode = _appRecordsParser.Parse(records);

            return new ProOdoSensorFirmware(bootRecordsCode, appRecordsCode);
        }
    }
}
