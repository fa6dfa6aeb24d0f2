using System;
using Talrarel.Common.Enums;

namespace Talrarel.KorDss.Modules.Instrument.Models
{
    /// <summary>
    /// One calibratable parameter of a device in the map: its last calibration date and QC score.
    /// </summary>
    public class ParamInfo
    {
        /// <summary>
        /// The calibrated parameter.
        /// </summary>
        public ParamCode CalParm { get; set; }

        /// <summary>
        /// When the parameter was last calibrated; null when no record is known.
        /// </summary>
        public DateTime? LastCalibrationDate { get; set; }

        /// <summary>
        /// The parameter's QC score.
        /// </summary>
        public QcScore SmartQCScore { get; set; }
    }
}
