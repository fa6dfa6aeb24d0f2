/*
 * Turns an Intel HEX firmware file for the sensor into a boot code section and an app code
 * section. The file is parsed into records once, and the same record list goes to two parsers.
 * These share one base routine and differ only in the signature strings that mark the start and
 * end of their section. For each section, the base routine finds the start and end records and
 * derives the section's low and high addresses from them. It reads a version from just after the
 * start signature and collects the code between the two records. It also reads a product code
 * using a fixed signature.
 */
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.IntelHex;
using System.Collections.Generic;
using System.Linq;

namespace Talrarel.ElroLin.Communication.Services
{
    internal class ExoSensorFirmwareParser : ISensorFirmwareParser<ExoSensorFirmware, ExoCodeSection>
    {
        public ExoSensorFirmware Parse(string file)
        {
            var records = _intelHexParser.Parse(file);
            ExoCodeSection bootCode = _bootRecordsParser.Parse(records);
            ExoCodeSection appCode = _appRecordsParser.Parse(records);
            return new ExoSensorFirmware(bootCode, appCode);
        }

        private readonly IntelHexParser _intelHexParser = new IntelHexParser();
        private readonly ExoSensorBootRecordsParser _bootRecordsParser = new ExoSensorBootRecordsParser();
        private readonly ExoSensorAppRecordsParser _appRecordsParser = new ExoSensorAppRecordsParser();
    }

    internal abstract class ExoSensorRecordsParser
    {
        /// <summary>
        /// Both sections search for the product code with this same signature, so the boot and app
        /// sections are built with product codes parsed from the same records.
        /// </summary>
        public const string ProductCodeSignature = "78563412";
        private readonly string _sectionStart;
        private readonly string _sectionEnd;

        public ExoSensorRecordsParser(string sectionStart, string sectionEnd)
        {
            _sectionStart = sectionStart;
            _sectionEnd = sectionEnd;
        }

        internal ExoCodeSection Parse(List<IntelHexRecord> records)
        {
            // The record the selector picks for the start signature gives both the low address
            // and, from its data, the version.
            IntelHexRecord lowRecord = _recordSelector.Select(_sectionStart, records);
            string lowAddress = _lowAddressCalculator.Calculate(_sectionStart, lowRecord);
            string version = _versionParser.Parse(_sectionStart, lowRecord.Data);

            IntelHexRecord highRecord = _recordSelector.Select(_sectionEnd, records);
            string highAddress = _highAddressCalculator.Calculate(_sectionEnd, highRecord);

            // The code lines are chosen from the records bounded by the start and end records
            // found above.
            List<Code> code = _linesOfCodeSelector.Select(lowRecord, highRecord, records);

            ProductCode productCode = _productCodeParser.Parse(ProductCodeSignature, records);

            return new ExoCodeSection(lowAddress, highAddress, version, productCode, code);
        }

        private readonly ExoSensorVersionParser _versionParser = new ExoSensorVersionParser();
        private readonly RecordSelector _recordSelector = new RecordSelector();
        private readonly LowAddressCalculator _lowAddressCalculator = new LowAddressCalculator();
        private readonly HighAddressCalculator _highAddressCalculator = new HighAddressCalculator();
        private readonly LinesOfCodeSelector _linesOfCodeSelector = new LinesOfCodeSelector();
        private readonly ProductCodeParser _productCodeParser = new ProductCodeParser();
    }

    internal class ExoSensorVersionParser : IVersionParser
    {
        public string Parse(string signature, string data)
        {
            // Takes the 12 hex characters that follow the signature in the record data. For
            // example, an 8-character signature found at index 4 gives the characters from index
            // 12 to 23.
            byte[] versionBytes =
                _hexStringToBytesTransformer.Transform(data.Substring(data.IndexOf(signature) + signature.Length, 12));
            // The six bytes are read as three two-byte values and formatted as major.minor.build.
            // The app-code updater later compares this string with the device's reported version.
            ushort major = versionBytes.Take(2).ToUshort();
            ushort minor = versionBytes.Skip(2).ToUshort();
            ushort build = versionBytes.Skip(4).ToUshort();
            return string.Format("{0}.{1}.{2}", major, minor, build);
        }

        private readonly HexStringToBytesTransformer _hexStringToBytesTransformer = new HexStringToBytesTransformer();
    }

    internal class ExoSensorBootRecordsParser : ExoSensorRecordsParser
    {
        /// <summary>
        /// These marker strings are passed to the base class as the boot section's start and end
        /// signatures.
        /// </summary>
        public const string SectionStart = "E0EEEEEE";
        public const string SectionEnd = "E1EEEEEE";

        public ExoSensorBootRecordsParser() : base(SectionStart, SectionEnd)
        {
        }
    }

    internal class ExoSensorAppRecordsParser : ExoSensorRecordsParser
    {
        /// <summary>
        /// These marker strings are passed to the base class as the app section's start and end
        /// signatures.
        /// </summary>
        public const string SectionStart = "D0DDDDDD";
        public const string SectionEnd = "D1DDDDDD";

        public ExoSensorAppRecordsParser() : base(SectionStart, SectionEnd)
        {
        }
    }
}
