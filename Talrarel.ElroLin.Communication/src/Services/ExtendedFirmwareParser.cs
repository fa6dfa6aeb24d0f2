/*
 * Parses the app code from firmware records that use extended linear addressing into a single code
 * section. The records that match the start and end signatures supply the version and the product
 * code. The first and last extended linear address records supply the upper part of the low and
 * high addresses. Code lines are then collected from the first extended address record up to the
 * end signature record. Each line is prefixed with the extended address in force at that point.
 */
using System.Collections.Generic;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.IntelHex;
using System.Linq;

namespace Talrarel.ElroLin.Communication.Services
{
    internal class ExtendedFirmwareParser
    {
        internal const string AppStart = "D0DDDDDD";
        internal const string AppEnd = "D1DDDDDD";

        public ExoCodeSection Parse(List<IntelHexRecord> records)
        {
            ProductCode productCode = _productCodeParser.Parse(AppStart, records);
            IntelHexRecord appStartRecord = _recordSelector.Select(AppStart, records);
            IntelHexRecord appEndRecord = _recordSelector.Select(AppEnd, records);
            string version = _versionParser.Parse(AppStart, appStartRecord.Data);

            var extendedLinearAddressRecords = GetExtendedLinearAddressRecords(records);
            // First and Last throw InvalidOperationException if the records contain no extended
            // linear address record.
            IntelHexRecord lowAddressRecord = extendedLinearAddressRecords.First();
            IntelHexRecord highAddressRecord = extendedLinearAddressRecords.Last();
            string lowAddress = _lowAddressCalculator.Calculate(AppStart, lowAddressRecord, appStartRecord);
            string highAddress = _highAddressCalculator.Calculate(AppEnd, highAddressRecord, appEndRecord);
            // Collection starts at the first extended address record, not at the start signature
            // record, so any code records lying between those two are included.
            List<Code> linesOfCode = SelectLinesOfCode(lowAddressRecord, appEndRecord, records);

            return new ExoCodeSection(lowAddress, highAddress, version, productCode, linesOfCode);
        }

        private List<IntelHexRecord> GetExtendedLinearAddressRecords(List<IntelHexRecord> records)
        {
            return records.Where(x => x is ExtendedLinearAddressRecord).ToList();
        }

        private List<Code> SelectLinesOfCode(IntelHexRecord lowRecord, IntelHexRecord highRecord,
                                                    List<IntelHexRecord> records)
        {
            int lowIndex = records.IndexOf(lowRecord);
            int highIndex = records.IndexOf(highRecord);

            var linesOfCode = new List<Code>();
            // This starts with the first extended record's data. Each extended record met later
            // replaces it for the lines that follow. For example, after data "0002", a line at
            // "1000" becomes address "00021000".
            string extendedAddress = lowRecord.Data;

            // The end index is inclusive, so the end signature record itself becomes a code line.
            // If the end record comes before the first extended record, the loop does not run and
            // the list is empty.
            for (int index = lowIndex; index <= highIndex; index++)
            {
                IntelHexRecord line = records[index];
                if (line is ExtendedLinearAddressRecord)
                {
                    extendedAddress = line.Data;
                }
                else
                {
                    linesOfCode.Add(new Code(extendedAddress + line.Address, line.Data));
                }
            }
            return linesOfCode;
        }

        private readonly RecordSelector _recordSelector = new RecordSelector();
        private readonly ExtendedProductCodeParser _productCodeParser = new ExtendedProductCodeParser();
        private readonly ExoSensorVersionParser _versionParser = new ExoSensorVersionParser();
        
        private readonly ExtendedAddressCalculator<LowAddressCalculator> _lowAddressCalculator =
            new ExtendedAddressCalculator<LowAddressCalculator>();

        private readonly ExtendedAddressCalculator<HighAddressCalculator> _highAddressCalculator =
            new ExtendedAddressCalculator<HighAddressCalculator>();
    }
}
