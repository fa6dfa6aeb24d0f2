/*
 * Builds a MasterRecord from the parsed frames of a binary log. Frames that fail their CRC check
 * are dropped first, and the rest are routed by RecordType to one of three injected parsers.
 * Data-type records are parsed first because the revision of the first one decides how every site
 * record is parsed. If there are none, the result holds only the file name and empty site and data
 * lists.
 */
#region

using System.Collections.Generic;
using System.Linq;
using Talrarel.KorDss.Common.Extensions;
using Talrarel.KorDss.ZenteNo.ExoBinaryLog.Parsers;
using Talrarel.KorDss.ZenteNo.ExoBinaryLog.Records;

#endregion

namespace Talrarel.KorDss.ZenteNo.ExoBinaryLog
{
    /// <summary>
    /// This class is used to transform a list of FrameRecords to an ExoMasterRecord.
    /// </summary>
    public class FrameRecordsToMasterRecordTransformer : IFrameRecordsToMasterRecordTransformer
    {
        private readonly IDataTypeRecordParser _dataTypeRecordParser;
        private readonly IDataRecordParser _dataRecordParser;
        private readonly ISiteRecordParser _siteRecordParser;

        public FrameRecordsToMasterRecordTransformer(IDataTypeRecordParser dataTypeRecordParser,
            IDataRecordParser dataRecordParser, ISiteRecordParser siteRecordParser)
        {
            _dataTypeRecordParser = dataTypeRecordParser;
            _dataRecordParser = dataRecordParser;
            _siteRecordParser = siteRecordParser;
        }

        public MasterRecord Transform(IEnumerable<FrameRecord> frameRecords, string fileName)
        {
            // Materialised once, so the three passes below filter the same list instead of
            // re-enumerating the caller's sequence.
            var validFrame = frameRecords.Where(x => x.IsCrcValid).ToList();

            var exoMasterRecord = new MasterRecord(fileName);
            var dataTypeRecords = ParseDataTypeRecords(validFrame).ToList();
            foreach (var dataTypeRecord in dataTypeRecords)
            {
                exoMasterRecord.DataTypeRecords.Add(dataTypeRecord);
            }

            // Without a data-type record there is no revision, so site and data frames are skipped
            // entirely and left out of the result.
            if (!dataTypeRecords.Any())
            {
                return exoMasterRecord;
            }

            var revision = dataTypeRecords.First().Revision;

            var siteRecords = ParseSiteRecords(validFrame, revision).ToList();
            foreach (var siteRecord in siteRecords)
            {
                exoMasterRecord.SiteRecords.Add(siteRecord);
            }

            var dataRecords = ParseDataRecords(validFrame).ToList();
            foreach (var dataRecord in dataRecords)
            {
                exoMasterRecord.DataRecords.Add(dataRecord);
            }

            return exoMasterRecord;
        }

        private IEnumerable<SiteRecord> ParseSiteRecords(
            IEnumerable<FrameRecord> frameRecords, uint revision)
        {
            return frameRecords.Where(record => record.RecordType == RecordType.Site)
                .Select(record => _siteRecordParser.Parse(record.Data, revision));
        }

        /// <summary>
        /// Data frames are parsed without a revision. Their UniqueId is later matched against the
        /// data-type records when StreamParser counts failures.
        /// </summary>
        private IEnumerable<DataRecord> ParseDataRecords(IEnumerable<FrameRecord> frameRecords)
        {
            return frameRecords.Where(record => record.RecordType == RecordType.Data)
                .Select(record => _dataRecordParser.Parse(record.Data));
        }

        /// <summary>
        /// Duplicate data-type frames collapse to one record per UniqueId, so a repeated frame does
        /// not add a second entry.
        /// </summary>
        private IEnumerable<DataTypeRecord> ParseDataTypeRecords(IEnumerable<FrameRecord> frameRecords)
        {
            return frameRecords.Where(record => record.RecordType == RecordType.DataType)
                .Select(record => _dataTypeRecordParser.Parse(record.Data)).DistinctBy(p => p.UniqueId);
        }
    }
}
