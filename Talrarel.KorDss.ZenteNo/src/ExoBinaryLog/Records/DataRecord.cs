/*
 * Holds one decoded data sample: its ids, counters, fault status, a split seconds-and-milliseconds
 * timestamp, and float values.
 */
using System;
using System.Collections.Generic;

namespace Talrarel.KorDss.ZenteNo.ExoBinaryLog.Records
{
    public class DataRecord
    {
        public uint UniqueId { get; set; }
        public uint SampleCount { get; set; }
        public uint SondeFaultStatus { get; set; }
        public ushort Timestamp_ms { get; set; }
        public uint Timestamp_sec { get; set; }
        public IList<float> Values { get; set; }

        public DateTime Timestamp
        {
            get
            {
                // Counts from the 1970 epoch tagged Local rather than UTC. For example, sec 86400
                // and ms 500 give one day and half a second past it.
                return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Local).AddSeconds(Timestamp_sec).AddMilliseconds(Timestamp_ms);
            }
        }

        public DataRecord()
        {
            Values = new List<float>();
        }
    }
}
