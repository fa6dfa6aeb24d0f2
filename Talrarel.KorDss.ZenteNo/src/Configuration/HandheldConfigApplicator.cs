/*
 * Writes a whole handheld configuration to the device as a fixed sequence of setter calls,
 * converting domain enums through Conversions first. When language sync is enabled, the language
 * and radix come from the PC's current settings instead of the configuration. The site list on the
 * device is replaced: it is cleared and then refilled from the configuration's grouped and
 * individual sites. Apart from a rejected averaging mode, an exception from any setter stops the
 * sequence and leaves the later settings unapplied.
 */
using System;
using System.Linq;
using Talrarel.KorDss.Common.Extensions;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Domain.Models.Config;
using Talrarel.KorDss.Domain.Models.Config.Handheld;
using Talrarel.ElroLin;
using Talrarel.ElroLin.Communication.Exceptions;
using Site = Talrarel.KorDss.Domain.Models.Sites.Site;

namespace Talrarel.KorDss.ZenteNo.Configuration
{
    class HandheldConfigApplicator : IConfigApplicator<HandheldConfig>
    {
        private readonly IHandheld _device;
        private readonly IPcSettings _pcSettings;


        internal HandheldConfigApplicator(IHandheld device, IPcSettings pcSettings)
        {
            _device = device;
            _pcSettings = pcSettings;
        }

        public void ApplyConfig(HandheldConfig config)
        {
            // Shutoff is sent in whole minutes, with 0 when it is disabled; the int cast
            // truncates, so 90 seconds becomes 1.
            _device.SetAutoShutoff(config.IsAutoShutoffEnabled ? (int)config.AutoShutoffInterval.TotalMinutes : 0);

            _device.SetUserDefinedFields(config.UserDefinedFields.IncludedFields);

            _device.SetTimeFormat(Conversions.Convert(config.ClockType));

            _device.SetUsers(config.Users.Select(user => user.Name));

            // With sync enabled, the PC's current language is sent and config.Language is ignored.
            _device.SetLanguage(config.IsLanguageSyncEnabled?Conversions.Convert(_pcSettings.CurrentLanguage):Conversions.Convert(config.Language));

            // The interval is converted to seconds as a float and then clamped; for example, 100
            // ms becomes 0.1 and then 0.25, and 2 days becomes 172800 and then 86400.
            var loggingInterval = (float)config.LoggingInterval.TotalMilliseconds / 1000;
            loggingInterval = Math.Max(loggingInterval, 0.25f); // smallest interval allowed on the MDS is 250 ms
            loggingInterval = Math.Min(loggingInterval, 86400); // Max logging interval is 1 day
            _device.SetLoggingInterval(loggingInterval);

            _device.SetLoggingContinuous(Conversions.Convert(config.LoggingType));

            _device.SetPasswordProtectCalibration(config.IsProtectCalEnabled);

            _device.SetName(config.Name);

            _device.SetBaromRecalibrationPrompt(config.BarometerRecalInterval.IsEnabled
                ? config.BarometerRecalInterval.Days
                : 0);

            // The same sync rule applies here: while sync is enabled, the PC's radix takes the
            // place of the configured one.
            _device.SetRadixPoint(config.IsLanguageSyncEnabled?Conversions.Convert(_pcSettings.CurrentRadixType):Conversions.Convert(config.RadixType));

            // A NakException from this single call is swallowed, so the remaining settings are
            // still applied.
            try
            {
                _device.SetAveragingMode(Conversions.Convert(config.AveragingMode));
            }
            catch (NakException) { }

            _device.SetSamplingMode(Conversions.Convert(config.SamplingMode));

            //when setting new handheld configuration and erase site list in device take side list from device
            var sitesFromConfigGroups = config.SiteGroups.Select(group => group.Sites).SelectMany(x => x);
            var sitesFromDeviceConfiguration = config.IndividualSites;

            // Group sites are enumerated before individual sites, and the combined sequence is
            // then reduced by Name with DistinctBy.
            var sitesToSet = sitesFromConfigGroups.Union(sitesFromDeviceConfiguration).DistinctBy(x => x.Name);

            // Clearing before saving makes the device list match sitesToSet rather than merging
            // with what was already there; if a save throws, the sites saved before it remain on
            // the device.
            _device.ClearAllSites();
            foreach (Site site in sitesToSet)
            {
                _device.SaveSite(Conversions.Convert(site));
            }

            _device.SetAutoStableHoldAllReadings(config.IsStableHoldEnabled);

            _device.SetLcdBrightness(config.LcdBrightness.Value);

            _device.SetBacklightMode(Conversions.Convert(config.BacklightMode));

            _device.SetGpsMode(Conversions.Convert(config.GpsMode));

            _device.SetUserSalinity(config.UserSalinity);

            _device.SetAutoStableAudioEnabled(config.IsAutoStableAudioEnabled);

            _device.SetContinuousMode(config.IsContinuousModeEnabled);

            _device.SetSampleLoggingEnabled(config.IsSampleLoggingEnabled);

            _device.SetSamplePeriod(config.SamplePeriod);

            _device.SetSampleCount(config.SampleCount);
        }
    }
}
