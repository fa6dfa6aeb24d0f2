/*
 * One timestamped sample holding a reading per sensor parameter. Readings are keyed by
 * SensorParameter, so equal code and serial-number pairs find the same entry. The depth helpers
 * read straight from that dictionary.
 */
using System;
using System.Collections.Generic;
using Talrarel.Common.Enums;

namespace Talrarel.KorDss.Domain.Models
{
    public class MultiSensorParameterMeasurement
    {
        public DateTime Time { get; set; }
        public uint ErrorCode { get; set; } 

        public IDictionary<SensorParameter, double> SensorParameterMeasurements { get; set; }

        public MultiSensorParameterMeasurement()
        {
            SensorParameterMeasurements = new Dictionary<SensorParameter, double>();
        }

        public bool HasDepth(SensorParameter depthSensorParameter)
        {
            return SensorParameterMeasurements.ContainsKey(depthSensorParameter);
        }

        /// <summary>
        /// Both indexer lookups throw KeyNotFoundException if the key is absent. HasDepth checks
        /// only the depth key.
        /// </summary>
        public DepthValue GetDepthMeasurement(SensorParameter depthSensorParam, SensorParameter otherSensorParameter)
        {
            var depthValue = new DepthValue(SensorParameterMeasurements[depthSensorParam],
                                            SensorParameterMeasurements[otherSensorParameter]);

            return depthValue;
        }
    }
}
