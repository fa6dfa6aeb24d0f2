/*
 * Holds everything parsed from one log file: its name plus its data-type, data and site records.
 * The constructor starts all three lists empty, so they are never null unless a setter replaces
 * them.
 */
using System.Collections.Generic;

namespace Talrarel.KorDss.ZenteNo.ExoBinaryLog.Records
{
    public class MasterRecord
    {
        public string DeviceFileName { get; private set; }
        public IList<DataTypeRecord> DataTypeRecords { get; set; }
        public IList<DataRecord> DataRecords { get; set; }
        public IList<SiteRecord> SiteRecords { get; set; }

        public MasterRecord(string deviceFileName)
        {
            DeviceFileName = deviceFileName;
            DataTypeRecords = new List<DataTypeRecord>();
            DataRecords = new List<DataRecord>();
            SiteRecords = new List<SiteRecord>();
        }
    }
}
