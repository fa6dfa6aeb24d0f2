/*
 * Holds one handheld's stored settings: display, language, sampling, averaging, logging and
 * auto-shutoff options, a barometer recalibration interval, custom-field choices, and lists of
 * site groups, independent sites and users. The constructor gives every list an empty instance, so
 * AddSiteGroup and AddUser can append straight away. The two TimeSpan properties are views over
 * protected tick fields, and those tick fields hold the actual values.
 */
using System;
using System.Collections.Generic;
using Talrarel.KorDss.Domain.Entities;
using Talrarel.KorDss.Domain.Enums;

namespace Talrarel.KorDss.DataAccess.Entities
{
    /// <summary />
    public class HandheldConfigEntity
    {
        /// <summary>
        /// Both selected-field indexes start at -1, which lies outside any zero-based list index,
        /// rather than at 0, which would point at a first entry.
        /// </summary>
        public HandheldConfigEntity()
        {
            SiteGroups = new List<SiteGroupEntity>();
            IndependentSites = new List<SiteEntity>();
            Users = new List<UserEntity>();
            IncludedCustomFields = new List<UserFieldEntity>();
            CustomField1SelectedFieldIndex = -1;
            CustomField2SelectedFieldIndex = -1;
        }

        public virtual int Id { get; protected set; }
        public virtual string Name { get; set; }
        public virtual SamplingMode SamplingMode { get; set; }
        public virtual ClockType ClockType { get; set; }
        public virtual HandheldLanguage Language { get; set; }
        public virtual RadixType RadixType { get; set; }
        public virtual bool IsProtectCalEnabled { get; set; }
        public virtual bool IsStableHoldEnabled { get; set; }
        public virtual LoggingType LoggingType { get; set; }
        public virtual bool IsSiteSelectionRequired { get; set; }
        public virtual bool IsAutoShutoffEnabled { get; set; }
        public virtual bool IsLanguageSyncEnabled { get; set; }
        public virtual bool IsLoggingEnabled { get; set; }
        public virtual AveragingMode AveragingMode { get; set; }
        /// <summary>
        /// LoggingInterval reads and writes this as TimeSpan ticks of 100 ns each. For example, 30
        /// seconds is kept as 300,000,000, and the conversion is exact in both directions.
        /// </summary>
        protected virtual long LoggingIntervalTicks { get; set; }

        public virtual TimeSpan LoggingInterval
        {
            get { return new TimeSpan(LoggingIntervalTicks); }
            set { LoggingIntervalTicks = value.Ticks; }
        }

        /// <summary>
        /// Uses the same tick storage as LoggingIntervalTicks, so 15 minutes is kept as
        /// 9,000,000,000 ticks.
        /// </summary>
        protected virtual long AutoShutoffIntervalTicks { get; set; }

        public virtual TimeSpan AutoShutoffInterval
        {
            get { return new TimeSpan(AutoShutoffIntervalTicks); }
            set { AutoShutoffIntervalTicks = value.Ticks; }
        }

        public virtual IList<SiteGroupEntity> SiteGroups { get; set; }
        public virtual IList<SiteEntity> IndependentSites { get; set; }
        public virtual IList<UserEntity> Users { get; set; }

        public virtual bool BarometerRecalIntervalEnabled { get; set; }
        public virtual int BarometerRecalIntervalDays { get; set; }
        public virtual IList<UserFieldEntity> IncludedCustomFields { get; set; }
        public virtual bool CustomField1IsEnabled { get; set; }
        public virtual bool CustomField2IsEnabled { get; set; }
        public virtual int CustomField1SelectedFieldIndex { get; set; }
        public virtual int CustomField2SelectedFieldIndex { get; set; }

        /// <summary>
        /// Appends with no duplicate or null check, so the same group can appear twice. It throws
        /// if SiteGroups has been set to null.
        /// </summary>
        public virtual void AddSiteGroup(SiteGroupEntity siteGroupEntity)
        {
            SiteGroups.Add(siteGroupEntity);
        }

        /// <summary>
        /// Follows the same rule as AddSiteGroup: there is no duplicate check, and a null Users
        /// list makes this throw.
        /// </summary>
        public virtual void AddUser(UserEntity userEntity)
        {
            Users.Add(userEntity);
        }

        public virtual int LcdBrightness { get; set; }
        public virtual BacklightMode BacklightMode { get; set; }
        public virtual GpsMode GpsMode { get; set; }
        public virtual float UserSalinity { get; set; }

        // Continuous mode
        public virtual bool IsContinuousModeEnabled { get; set; }

        // Sample Mode
        public virtual bool IsSampleLoggingEnabled { get; set; }
        public virtual int SampleCount { get; set; }
        public virtual int SamplePeriod { get; set; }

        // Auto Stable Audio
        public virtual bool IsAutoStableAudioEnabled { get; set; }
    }
}
