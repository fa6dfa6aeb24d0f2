/*
 * Declares the FluentNHibernate mapping for a handheld configuration. Scalar settings become
 * columns named after their properties, and two tick-count members are mapped by name. Custom
 * fields, site groups, sites and users are linked through join tables and load together with the
 * configuration.
 */
namespace Talrarel.KorDss.DataAccess.Mappings
{
    using FluentNHibernate;
    using FluentNHibernate.Mapping;
    using Talrarel.KorDss.DataAccess.Entities;

    public class HandheldConfigEntityMap : ClassMap<HandheldConfigEntity>
    {
        public HandheldConfigEntityMap()
        {
            Id(x => x.Id);
            Map(x => x.Name);

            Map(x => x.SamplingMode);
            Map(x => x.AveragingMode);
            Map(x => x.ClockType);
            Map(x => x.Language);
            Map(x => x.RadixType);
            Map(x => x.IsProtectCalEnabled);
            Map(x => x.IsStableHoldEnabled);
            // Reveal.Member maps a member that the lambda form cannot reach. The string must match
            // the member name exactly, because the compiler does not check it.
            Map(Reveal.Member<HandheldConfigEntity>("LoggingIntervalTicks"));
            Map(x => x.LoggingType);
            Map(x => x.IsSiteSelectionRequired);
            Map(Reveal.Member<HandheldConfigEntity>("AutoShutoffIntervalTicks"));
            Map(x => x.IsAutoShutoffEnabled);
            Map(x => x.IsLanguageSyncEnabled);
            Map(x => x.IsLoggingEnabled);

            Map(x => x.BarometerRecalIntervalEnabled);
            Map(x => x.BarometerRecalIntervalDays);

            // Cascade.All also deletes the linked custom fields when a configuration is deleted.
            // The SaveUpdate links below only save and update.
            HasManyToMany(x => x.IncludedCustomFields).Cascade.All().Not.LazyLoad();
            Map(x => x.CustomField1IsEnabled);
            Map(x => x.CustomField2IsEnabled);
            Map(x => x.CustomField1SelectedFieldIndex);
            Map(x => x.CustomField2SelectedFieldIndex);

            HasManyToMany(x => x.SiteGroups).Cascade.SaveUpdate().Not.LazyLoad();
            // Only this link names its join table; the other links use the default name.
            HasManyToMany(x => x.IndependentSites).Table("SiteToHandheldConfig").Cascade.SaveUpdate().Not.LazyLoad();
            HasManyToMany(x => x.Users).Cascade.SaveUpdate().Not.LazyLoad();

            Map(x => x.LcdBrightness);
            Map(x => x.BacklightMode);
            Map(x => x.GpsMode);
            Map(x => x.UserSalinity);
            Map(x => x.IsAutoStableAudioEnabled);
            Map(x => x.IsContinuousModeEnabled);
            Map(x => x.IsSampleLoggingEnabled);
            Map(x => x.SampleCount);
            Map(x => x.SamplePeriod);
        }
    }
}
