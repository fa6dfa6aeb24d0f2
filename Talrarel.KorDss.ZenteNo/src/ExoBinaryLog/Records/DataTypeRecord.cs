/*
 * Groups per-port device info and parameter records under a unique id and a revision.
 */
using System.Collections.Generic;

namespace Talrarel.KorDss.ZenteNo.ExoBinaryLog.Records
{
    public class DataTypeRecord
    {
        public uint UniqueId { get; set; }
        public IEnumerable<PortDeviceInfoRecord> PortDeviceInfoRecords { get; set; }
        public IEnumerable<PortParamRecord> PortParams { get; set; }
        public uint Revision { get; set; }

        /// <summary>
        /// Both collections start as empty lists, so they can be enumerated without null checks.
        /// </summary>
        public DataTypeRecord()
        {
            PortDeviceInfoRecords = new List<PortDeviceInfoRecord>();
            PortParams = new List<PortParamRecord>();
        }
    }
}
