/*
 * Runs the binary log pipeline over an in-memory stream. Frames are read from the stream,
 * assembled into a MasterRecord, turned into measurement sessions, and extended with derived
 * parameter codes. Progress is reported at fixed steps of 33, 66 and 100. Alongside the sessions
 * it returns a failure log counting site and data records that could not be used.
 */
#region

using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Domain.Models;
using Talrarel.KorDss.ZenteNo.ExoBinaryLog.Records;
using Talrarel.KorDss.ZenteNo.Services;

#endregion

namespace Talrarel.KorDss.ZenteNo.ExoBinaryLog.Parsers
{
    public class StreamParser : IExoBinaryLogStreamParser
    {
        private readonly IFrameRecordStreamParser _frameRecordStreamParser;
        private readonly IFrameRecordsToMasterRecordTransformer _frameRecordsToMasterRecordTransformer;
        private readonly IMasterRecordToSessionTransformer _masterRecordToSessionTransformer;
        private readonly IDerivedParamCodeUtility _derivedParamCodeUtility;

        public StreamParser(IFrameRecordStreamParser frameRecordStreamParser,
            IFrameRecordsToMasterRecordTransformer frameRecordsToMasterRecordTransformer,
            IMasterRecordToSessionTransformer masterRecordToSessionTransformer,
            IDerivedParamCodeUtility derivedParamCodeUtility)
        {
            _frameRecordStreamParser = frameRecordStreamParser;
            _frameRecordsToMasterRecordTransformer = frameRecordsToMasterRecordTransformer;
            _masterRecordToSessionTransformer = masterRecordToSessionTransformer;
            _derivedParamCodeUtility = derivedParamCodeUtility;
        }

        public IEnumerable<MultiSensorParameterMeasurementSession> Parse(MemoryStream stream, string fileName,
            out FailureLog failLog)
        {
            List<FrameRecord> frameRecords;
            // Disposing the BinaryReader also closes the MemoryStream passed in, so that stream
            // cannot be reused afterwards. ToList reads all frames before the reader is disposed.
            using (var streamPositionRecorder = new BinaryReader(stream))
            {
                frameRecords = _frameRecordStreamParser.Parse(streamPositionRecorder).ToList();
            }

            CurrentProgress = 33;

            var exoMasterRecord = _frameRecordsToMasterRecordTransformer.Transform(frameRecords, fileName);

            CurrentProgress = 66;

            // Built from the full frame list, including the CRC-invalid frames that the
            // transformer has already dropped.
            failLog = CreateFailureLog(frameRecords, exoMasterRecord);

            var sessions = _masterRecordToSessionTransformer.Transform(exoMasterRecord);

            var sessionsWithMonitoringParams = _derivedParamCodeUtility.AddDerviedCodeParams(sessions);

            CurrentProgress = 100;

            return sessionsWithMonitoringParams;
        }

        public FailureLog CreateFailureLog(IEnumerable<FrameRecord> frameRecords,
            MasterRecord masterRecord)
        {
            // Only frames that failed their CRC check count here. Invalid data-type frames are not
            // counted in either total.
            var invalidFrameRecords = frameRecords.Where(x => !x.IsCrcValid).ToList();

            var invalidSiteRecordCount = invalidFrameRecords.Count(x => x.RecordType == RecordType.Site);

            var invalidDataRecordCount = invalidFrameRecords.Count(x => x.RecordType == RecordType.Data);

            var dataTypeUniqueIds = masterRecord.DataTypeRecords.Select(x => x.UniqueId);
            // Data records that passed the CRC but whose UniqueId matches no parsed data-type
            // record also count as invalid data. Example: 2 CRC-failed data frames plus 3 data
            // records with unknown ids give 5.
            invalidDataRecordCount += masterRecord.DataRecords.Count(dataRecord =>
                !dataTypeUniqueIds.Contains(dataRecord.UniqueId));

            return new FailureLog(invalidSiteRecordCount, invalidDataRecordCount);
        }

        #region IProgressReporter region

        public event ProgressChangedEventHandler ProgressChangedEvent;

        private int _currentProgress;

        /// <summary>
        /// The value is not reset at the start of Parse, so after a completed run it stays at 100
        /// until the next run sets it to 33.
        /// </summary>
        public int CurrentProgress
        {
            get { return _currentProgress; }
            private set
            {
                // Setting the same value twice raises no event.
                if (value == _currentProgress)
                {
                    return;
                }

                _currentProgress = value;

                if (ProgressChangedEvent != null)
                {
                    ProgressChangedEvent(this, new ProgressChangedEventArgs(CurrentProgress, null));
                }
            }
        }

        #endregion
    }
}
