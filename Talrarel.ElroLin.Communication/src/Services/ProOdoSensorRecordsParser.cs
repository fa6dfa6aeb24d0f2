/*
 * Pulls one code section out of a list of Intel HEX records, bounded by a start signature and an
 * end signature given by the subclass. The first record holding the start signature yields the low
 * address and the version, which is read from just after that signature. The first record holding
 * the end signature yields the high address. Every record between the two, both included, becomes
 * the section's code.
 */
using System.Collections.Generic;
using System.Linq;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.IntelHex;

namespace Talrarel.ElroLin.Communication.Services
{
    internal abstract class ProOdoSensorRecordsParser
    {
        private readonly string _sectionStart;
        private readonly string _sectionEnd;
        private readonly ProOdoSensorVersionParser _versionParser = new ProOdoSensorVersionParser();
        private readonly RecordSelector _recordSelector = new RecordSelector();
        private readonly LowAddressCalculator _lowAddressCalculator = new LowAddressCalculator();
        private readonly HighAddressCalculator _highAddressCalculator = new HighAddressCalculator();
        private readonly LinesOfCodeSelector _linesOfCodeSelector = new LinesOfCodeSelector();

        public ProOdoSensorRecordsParser(string sectionStart, string sectionEnd)
        {
            _sectionStart = sectionStart;
            _sectionEnd = sectionEnd;
        }

        internal ProOdoCodeSection Parse(List<IntelHexRecord> records)
        {
            // First throws InvalidOperationException if no record holds the signature.
            var lowSectionRecord = _recordSelector.Select(_sectionStart, records);

            var lowAddress = _lowAddressCalculator.Calculate(_sectionStart, lowSectionRecord);

            var version = _versionParser.Parse(_sectionStart, lowSectionRecord.Data);

            var highSectionRecord = _recordSelector.Select(_sectionEnd, records);

            var highAddress = _highAddressCalculator.Calculate(_sectionEnd, highSectionRecord);

            var linesOfCode = _linesOfCodeSelector.Select(lowSectionRecord, highSectionRecord, records);

            return new ProOdoCodeSection(lowAddress, highAddress, version, linesOfCode);
        }
    }
}
