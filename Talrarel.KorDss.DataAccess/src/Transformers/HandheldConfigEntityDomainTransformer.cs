/*
 * Converts a handheld configuration between its domain model and its NHibernate entity. Plain
 * settings are copied field by field. Sites, site groups and users are passed to their own
 * transformers, which receive the open session so they can match existing rows. Custom user fields
 * are stored as a list of field entities. For each of the two field slots, the index of its
 * selected field within that list is stored as well, and TransformToDomain turns those indices
 * back into names. Writing needs a session, while reading works from the loaded entity alone.
 */
using System.Linq;
using NHibernate;
using NHibernate.Linq;
using Talrarel.KorDss.DataAccess.Entities;
using Talrarel.KorDss.Domain.Models.Config.Handheld;

namespace Talrarel.KorDss.DataAccess.Transformers
{
    public class HandheldConfigEntityDomainTransformer
    {
        private readonly UserEntityDomainTransformer _userTransformer = new UserEntityDomainTransformer();
        private readonly SiteGroupDomainEntityTransformer _siteGroupTransformer = new SiteGroupDomainEntityTransformer();
        private readonly SiteEntityDomainTransformer _siteTransformer = new SiteEntityDomainTransformer();

        public void TransformToEntity(ISession session, HandheldConfig domain, HandheldConfigEntity entity)
        {
            entity.AveragingMode = domain.AveragingMode;
            entity.Name = domain.Name;
            entity.SamplingMode = domain.SamplingMode;
            entity.AutoShutoffInterval = domain.AutoShutoffInterval;
            entity.ClockType = domain.ClockType;
            entity.IsAutoShutoffEnabled = domain.IsAutoShutoffEnabled;
            entity.IsLanguageSyncEnabled = domain.IsLanguageSyncEnabled;
            entity.IsProtectCalEnabled = domain.IsProtectCalEnabled;
            entity.IsStableHoldEnabled = domain.IsStableHoldEnabled;
            entity.Language = domain.Language;
            entity.LoggingInterval = domain.LoggingInterval;
            entity.LoggingType = domain.LoggingType;
            entity.RadixType = domain.RadixType;
            entity.BarometerRecalIntervalDays = domain.BarometerRecalInterval.Days;
            entity.BarometerRecalIntervalEnabled = domain.BarometerRecalInterval.IsEnabled;

            // The included list is emptied and refilled in the domain's order, because the
            // selected-field indices below depend on that order.
            entity.IncludedCustomFields.Clear();
            foreach (var fieldEntity in domain.UserDefinedFields.IncludedFields)
            {
                // Each name is matched to a stored UserFieldEntity with the same FieldName where
                // one exists. This lets repeated saves reuse rows instead of creating a new field
                // entity every time.
                entity.IncludedCustomFields.Add(GetUserFieldEntity(session, fieldEntity));
            }
            entity.CustomField1IsEnabled = domain.UserDefinedFields.Field1.IsEnabled;
            entity.CustomField2IsEnabled = domain.UserDefinedFields.Field2.IsEnabled;
            // The selection is stored as a position, not a name. With included fields ["Depth",
            // "Notes"] and "Notes" selected, 1 is stored. A selected name that is not in the list
            // gives IndexOf's -1, which TransformToDomain reads back as an empty selection.
            entity.CustomField1SelectedFieldIndex = domain.UserDefinedFields.IncludedFields.IndexOf(domain.UserDefinedFields.Field1.SelectedField);
            entity.CustomField2SelectedFieldIndex = domain.UserDefinedFields.IncludedFields.IndexOf(domain.UserDefinedFields.Field2.SelectedField);

            // These three collections are replaced with new lists, not updated in place. Each item
            // is resolved against the session by its own transformer.
            entity.SiteGroups = domain.SiteGroups.Select(d => _siteGroupTransformer.TransformToEntity(session, d)).ToList();
            entity.IndependentSites = domain.IndividualSites.Select(d => _siteTransformer.ToEntity(session, d)).ToList();
            entity.Users = domain.Users.Select(d => _userTransformer.TransformToEntity(session, d)).ToList();

            // Only the brightness number is stored, and TransformToDomain wraps it again in a new
            // LcdBrightness.
            entity.LcdBrightness = domain.LcdBrightness.Value;

            entity.BacklightMode = domain.BacklightMode;
            entity.GpsMode = domain.GpsMode;
            entity.UserSalinity = domain.UserSalinity;
            entity.IsContinuousModeEnabled = domain.IsContinuousModeEnabled;
            entity.IsSampleLoggingEnabled = domain.IsSampleLoggingEnabled;
            entity.SampleCount = domain.SampleCount;
            entity.SamplePeriod = domain.SamplePeriod;
            entity.IsAutoStableAudioEnabled = domain.IsAutoStableAudioEnabled;
        }

        private UserFieldEntity GetUserFieldEntity(ISession session, string name)
        {
            // The field name acts as the key. If no stored row has this name, a new entity is
            // returned; it is not saved here.
            var userFieldEntity = session.QueryOver<UserFieldEntity>().Where(p => p.FieldName == name).SingleOrDefault();
            if (userFieldEntity == null)
            {
                userFieldEntity = new UserFieldEntity {FieldName = name};
            }

            return userFieldEntity;
        }

        public HandheldConfig TransformToDomain(HandheldConfigEntity entity)
        {
            // Each stored field index is checked against the included list before use. A -1, or a
            // stale index past the end (for example 2 when only two fields are included), gives ""
            // instead of letting ElementAt throw.
            var domain = new HandheldConfig
                         {
                             AveragingMode = entity.AveragingMode,
							 Name = entity.Name,
                             SamplingMode = entity.SamplingMode,
                             AutoShutoffInterval = entity.AutoShutoffInterval,
                             ClockType = entity.ClockType,
                             IsAutoShutoffEnabled = entity.IsAutoShutoffEnabled,
                             IsLanguageSyncEnabled = entity.IsLanguageSyncEnabled,
                             IsProtectCalEnabled = entity.IsProtectCalEnabled,
                             IsStableHoldEnabled = entity.IsStableHoldEnabled,
                             Language = entity.Language,
                             LoggingInterval = entity.LoggingInterval,
                             LoggingType = entity.LoggingType,
                             RadixType = entity.RadixType,
                             IndividualSites = entity.IndependentSites.Select(_siteTransformer.ConvertToDomain).ToList(),
                             BarometerRecalInterval = new Domain.Models.Config.RecalIntervalConfig {Days = entity.BarometerRecalIntervalDays, IsEnabled = entity.BarometerRecalIntervalEnabled},
                             UserDefinedFields = new UserDefinedFieldConfig
                                                 {
                                                     IncludedFields = entity.IncludedCustomFields.Select(x => x.FieldName).ToList(),
                                                     Field1 = new UserDefinedFieldOption {
                                                         IsEnabled = entity.CustomField1IsEnabled,
                                                         SelectedField = entity.CustomField1SelectedFieldIndex >= 0 && entity.CustomField1SelectedFieldIndex < entity.IncludedCustomFields.Count
                                                                             ? entity.IncludedCustomFields.ElementAt(entity.CustomField1SelectedFieldIndex).FieldName
                                                                             : ""},
                                                     Field2 = new UserDefinedFieldOption
                                                                             {
                                                                                 IsEnabled = entity.CustomField2IsEnabled,
                                                                                 SelectedField = entity.CustomField2SelectedFieldIndex >= 0 && entity.CustomField2SelectedFieldIndex < entity.IncludedCustomFields.Count
                                                                                     ? entity.IncludedCustomFields.ElementAt(entity.CustomField2SelectedFieldIndex).FieldName
                                                                                     : ""
                                                                             },
                                                 },
                         };

            // Site groups and users are added to collections the new HandheldConfig already holds.
            // By contrast, IndividualSites is assigned a new list in the initializer above.
            entity.SiteGroups.ToList().ForEach(siteGroup => domain.SiteGroups.Add(_siteGroupTransformer.TransformToDomain(siteGroup)));
            entity.Users.ToList().ForEach(user => domain.Users.Add(_userTransformer.TransformToDomain(user)));

            domain.LcdBrightness = new Domain.Models.Config.LcdBrightness {Value = entity.LcdBrightness};
            domain.BacklightMode = entity.BacklightMode;
            domain.GpsMode = entity.GpsMode;
            domain.UserSalinity = entity.UserSalinity;
            domain.IsContinuousModeEnabled = entity.IsContinuousModeEnabled;
            domain.IsSampleLoggingEnabled = entity.IsSampleLoggingEnabled;
            domain.SampleCount = entity.SampleCount;
            domain.SamplePeriod = entity.SamplePeriod;
            domain.IsAutoStableAudioEnabled = entity.IsAutoStableAudioEnabled;

            return domain;
        }
    }
}
