using System;
using System.Collections.Generic;
using System.Linq;
using Talrarel.Common.Enums;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Domain.Models.Sites;

namespace Talrarel.KorDss.Domain.Models
{
    /// <summary>
    /// A mapping analog of Elrolin.HandheldState.
    /// </summary>
    /// <remarks>
    /// Have created a custom object in preparation to support multi-location data collection down the 
    /// road. In hindsight we should have used the IHandheld interface as the mapping analog.
    /// </remarks>
    public class HandheldState
    {
        public string SondeSerialNumber { get; set; }
        public IList<SensorState> SensorStates { get; set; }
        public DateTime RecordCreationDate { get; set; }
        public Site Site { get; set; }
        public DateTime SessionStartDate { get; set; }
        public string TechnicanName { get; set; }
        public string SessionName { get; set; }
        public string FolderTag { get; set; }
        public int DataSetSize { get; set; }

        public HandheldState()
        {
            SensorStates = new List<SensorState>();
            RecordCreationDate = DateTime.Now;
        }

        /// <summary>
        /// Every sensor parameter whose code is DEPTH_METERS or DEPTH_FEET, across all sensors;
        /// empty when no depth sensor is present.
        /// </summary>
        public IEnumerable<SensorParameter> DepthSensorParameters
        {
            get
            {
                return from x in SensorStates.SelectMany(x => x.ToSensorParameters)
                       where DepthParamCodes.Contains(x.Parameter)
                       select x;
            }
        }

        private static IEnumerable<ParamCode> DepthParamCodes
        {
            get
            {
                return new ParamCode[] { ParamCode.DEPTH_METERS, ParamCode.DEPTH_FEET };
            }
        }

        /// <summary>
        /// Matches on both parameter code and sensor serial number, so the same parameter on a
        /// different sensor does not count.
        /// </summary>
        public bool HasSensorState(SensorParameter sensorParam)
        {
            return SensorStates.Any(x =>
                                    x.Parameters.Contains(sensorParam.Parameter) &&
                                    x.SerialNumber == sensorParam.SensorSerialNumber);
        }
    }
}
