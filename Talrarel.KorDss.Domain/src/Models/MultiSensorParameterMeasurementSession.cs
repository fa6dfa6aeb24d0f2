/*
 * Bundles a handheld state, its list of timestamped multi-parameter samples and the source file
 * name, and extracts value series from the samples. GetTimeMeasurements pairs each sample's time
 * with one parameter's value. GetDepthMeasurements first finds which sensor in the state reports
 * the requested depth code, then pairs that depth reading with another parameter's reading in each
 * sample. The returned sequences are lazy LINQ queries. They read the list only when enumerated,
 * and they throw KeyNotFoundException then if a sample lacks a requested parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrarel.Common.Enums;

namespace Talrarel.KorDss.Domain.Models
{
    public class MultiSensorParameterMeasurementSession
    {
        public HandheldState State { get; private set; }
        public IList<MultiSensorParameterMeasurement> MultiSensorParameterMeasurements { get; set; }
        public string SourceFileName { get; private set; }

        public MultiSensorParameterMeasurementSession(HandheldState handheldState,
                                                      IList<MultiSensorParameterMeasurement> multiSensorParameterMeasurements,
                                                      string sourceFileName)
        {
            State = handheldState;
            MultiSensorParameterMeasurements = multiSensorParameterMeasurements;
            SourceFileName = sourceFileName;
        }

        /// <summary>
        /// Starts with an empty list, to be filled through MultiSensorParameterMeasurements.
        /// </summary>
        public MultiSensorParameterMeasurementSession(HandheldState handheldState, string sourceFileName)
            : this(handheldState, new List<MultiSensorParameterMeasurement>(), sourceFileName)
        {

        }

        public IEnumerable<TimeValue> GetTimeMeasurements(SensorParameter sensorParameter)
        {
            return from mspm
                   in MultiSensorParameterMeasurements
                   select new TimeValue(mspm.Time, mspm.SensorParameterMeasurements[sensorParameter]);

        }

        public IEnumerable<DepthValue> GetDepthMeasurements(ParamCode depthParam, SensorParameter otherSensorParameter)
        {
            // Resolved eagerly on the call, so a missing depth sensor throws here rather than
            // during enumeration.
            var depthSensorParam = GetDepthSensorParameter(depthParam);
            return from mspm in MultiSensorParameterMeasurements
                   select mspm.GetDepthMeasurement(depthSensorParam, otherSensorParameter);
        }

        private SensorParameter GetDepthSensorParameter(ParamCode depthParam)
        {
            // First throws InvalidOperationException when no sensor lists depthParam. If several
            // sensors list it, the earliest in SensorStates wins.
            SensorState state = State.SensorStates.First(x => x.Parameters.Contains(depthParam));
            return new SensorParameter(depthParam, state.SerialNumber);
        }
    }
}
