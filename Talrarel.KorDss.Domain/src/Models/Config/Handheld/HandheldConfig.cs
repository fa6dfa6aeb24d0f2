/*
 * Holds the handheld device's settings as plain mutable properties. These cover display and clock
 * options, logging and auto-shutoff intervals, and sampling settings. They also hold the site
 * groups, individual sites and users stored on the device. The constructor creates the three lists
 * and the user-defined field, barometer recalibration and LCD brightness objects, so a new
 * instance can be filled in without null checks. Other scalar settings keep their type defaults,
 * apart from SamplePeriod.
 */
using System;
using System.Collections.Generic;
using Talrarel.KorDss.Domain.Enums;
using Talrarel.KorDss.Domain.Models.Sites;

namespace Talrarel.KorDss.Domain.Models.Config.Handheld
{
    /// <summary>
    /// Responsible for storing information that is relevant to the handheld device.
    /// </summary>
    public class HandheldConfig
    {
        #region Const Members

        /// <summary>
        /// Upper limits for the site and user lists. The list setters below accept any size and do
        /// not check against these.
        /// </summary>
        public const int MaxSiteCount = 100;
        public const int MaxUserCount = 100;

        #endregion

        #region Public Members

        public string Name { get; set; }
        public ClockType ClockType { get; set; }
        public SamplingMode SamplingMode { get; set; }
        public bool IsLanguageSyncEnabled { get; set; }
        public HandheldLanguage Language { get; set; }
        public HandheldLanguage CurrentPCLanguage { get; set; }
        public RadixType RadixType { get; set; }
        public RadixType CurrentPCRadixType { get; set; }
        public bool IsProtectCalEnabled { get; set; }
        public bool IsStableHoldEnabled { get; set; }
        /// <summary>
        /// Stays TimeSpan.Zero until assigned, as does AutoShutoffInterval.
        /// </summary>
        public TimeSpan LoggingInterval { get; set; }
        public LoggingType LoggingType { get; set; }
        public bool IsAutoShutoffEnabled { get; set; }
        public TimeSpan AutoShutoffInterval { get; set; }
        public RecalIntervalConfig BarometerRecalInterval { get; set; }
        public UserDefinedFieldConfig UserDefinedFields { get; set; }
        public BacklightMode BacklightMode { get; set; }
        public GpsMode GpsMode { get; set; }
        public LcdBrightness LcdBrightness { get; set; }
        public AveragingMode AveragingMode { get; set; }
        public float UserSalinity { get; set; }
        public bool IsAutoStableAudioEnabled { get; set; }
        public bool IsContinuousModeEnabled
        {
            get;
            set;
        }
        public bool IsSampleLoggingEnabled
        {
            get;
            set;
        }
        public int SamplePeriod
        {
            get;
            set;
        }
        public int SampleCount
        {
            get;
            set;
        }
        public IList<SiteGroup> SiteGroups { get; set; }
        public IList<Site> IndividualSites { get; set; }
        public IList<InstrumentUser> Users { get; set; }

        #endregion // Public Members


        #region Construction

        public HandheldConfig()
        {
            SiteGroups = new List<SiteGroup>();
            IndividualSites = new List<Site>();
            Users = new List<InstrumentUser>();
            UserDefinedFields = new UserDefinedFieldConfig();
            // Name starts empty rather than null.
            Name = "";
            BarometerRecalInterval = new RecalIntervalConfig();
            LcdBrightness = new LcdBrightness();
            // SamplePeriod starts at 1, while SampleCount stays at 0.
            SamplePeriod = 1;

        }

        #endregion // Construction
    }
}
