/*
 * Flat data holder for a handheld device's printable settings. Choice-type settings such as modes,
 * language, radix and time format are stored as strings. Counts, periods and brightness stay
 * integers, and intervals are TimeSpans. User-defined fields appear twice: once as a list of
 * strings and once as two separate field entries that carry an enabled flag.
 */
using System;
using System.Collections.Generic;

namespace Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.Printing
{
    public class HandheldConfigViewModel
    {
        public String Name { get; set; }
        public String AveragingMode { get; set; }
        public String SamplingMode { get; set; }
        /// <summary>
        /// User IDs, site groups and user-defined fields are plain sequences that may be lazily
        /// evaluated.
        /// </summary>
        public IEnumerable<string> UserIds { get; set; }
        public String Language { get; set; }
        public String Radix { get; set; }
        public String TimeFormat { get; set; }
        public bool IsCalibrationProtected { get; set; }
        public bool IsAutoStableHoldEnabled { get; set; }
        public bool IsAutoStableAudioEnabled { get; set; }
        public bool IsContinuousModeEnabled { get; set; }
        public bool IsSampleLoggingEnabled { get; set; }
        public int SamplePeriod { get; set; }
        public int SampleCount { get; set; }
        public bool IsRecalibrationPromptEnabled { get; set; }
        public int RecalibrationPromptInterval { get; set; }
        public TimeSpan LoggingInterval { get; set; }
        public String LoggingType { get; set; }
        public IEnumerable<string> SiteGroups { get; set; }
        public IEnumerable<string> UserDefinedFields { get; set; }
        /// <summary>
        /// The two numbered entries pair text with an enabled flag, which the UserDefinedFields
        /// list cannot express.
        /// </summary>
        public UserDefinedFieldViewModel UserDefinedField1 { get; set; }
        public UserDefinedFieldViewModel UserDefinedField2 { get; set; }
        public bool IsPowerSavingEnabled { get; set; }
        public TimeSpan AutoShutoffInterval { get; set; }
        public float UserSalinity { get; set; }
        public int LcdBrightness { get; set; }
        public String BacklightMode { get; set; }
        public String GpsMode { get; set; }
    }
}
