/*
 * Round-trips an InstrumentConfig through the rig's handheld. ConfigToInstrumentExporter writes it
 * and InstrumentToConfigImporter reads it back, and the two are compared as lines of text from
 * Describe. The test class also serves as the IPcSettings handed to the exporter, which supplies
 * the PC's language and radix. The first test checks site handling and every setting. The second
 * checks that language sync sends the PC's values instead of the config's.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using KorDss.TestSupport;
using Talrarel.KorDss.Domain.Enums;
using Talrarel.KorDss.Domain.Enums.Units;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Domain.Models.Config;
using Talrarel.KorDss.Domain.Models.Sites;
using Talrarel.KorDss.ZenteNo.Services;
using Xunit;

namespace Talrarel.KorDss.ZenteNo.Tests
{
    public class InstrumentConfigTests : IPcSettings
    {
        /// <summary>
        /// Italian and Period differ from the German and Comma set in NewConfig, so the sync test
        /// can tell which pair reached the handheld.
        /// </summary>
        public HandheldLanguage CurrentLanguage { get { return HandheldLanguage.Italian; } }
        public RadixType CurrentRadixType { get { return RadixType.Period; } }

        [Fact]
        public void ExportThenImport_ReadsTheSameConfigurationBack_WithGroupSitesWinningAndOldSitesErased()
        {
            using (var rig = new HandheldRig())
            {
                var config = NewConfig();
                // The grouped site and the first individual site share a name but differ in
                // description. The test expects the grouped one to win.
                config.Handheld.SiteGroups.Add(new SiteGroup("Harbour") { Sites = { NewSite("North Pier", "Jetty") } });
                config.Handheld.IndividualSites.Add(NewSite("North Pier", "Old jetty"));
                config.Handheld.IndividualSites.Add(NewSite("South Dock", "Crane"));
                // A site file already on the handheld. Its absence after import shows that export
                // erases existing sites.
                rig.Handheld.Files.Write(@"a:\sites", "Old.site", new byte[] { 0xFF, 0xFE });

                DeviceJob.Within(() => { new ConfigToInstrumentExporter(this).Export(config, rig.ConnectedDevice); return 0; });
                var read = DeviceJob.Within(() => new InstrumentToConfigImporter().Import(rig.ConnectedDevice));

                // Builds the expected result: the conflicting individual site is replaced by the
                // group's site, leaving the group's site followed by the other individual site.
                config.Handheld.IndividualSites.RemoveAt(0);
                config.Handheld.IndividualSites.Insert(0, config.Handheld.SiteGroups[0].Sites[0]);
                // Comparing lists of lines shows the first differing setting when the test fails.
                Assert.Equal(Describe(config), Describe(read));
            }
        }

        [Fact]
        public void Export_WithLanguageSync_SendsThePcsLanguageAndRadix()
        {
            using (var rig = new HandheldRig())
            {
                var config = NewConfig();
                // With sync on, the exporter takes language and radix from IPcSettings, not from
                // the config's German and Comma.
                config.Handheld.IsLanguageSyncEnabled = true;

                DeviceJob.Within(() => { new ConfigToInstrumentExporter(this).Export(config, rig.ConnectedDevice); return 0; });
                var read = DeviceJob.Within(() => new InstrumentToConfigImporter().Import(rig.ConnectedDevice)).Handheld;

                // An object array lets two different enum types be compared in one assertion.
                Assert.Equal(new object[] { HandheldLanguage.Italian, RadixType.Period }, new object[] { read.Language, read.RadixType });
            }
        }

        private static InstrumentConfig NewConfig()
        {
            var config = new InstrumentConfig();
            var handheld = config.Handheld;
            handheld.Name = "Bay kit";
            handheld.ClockType = ClockType.MilitaryTime;
            handheld.SamplingMode = SamplingMode.Grab;
            handheld.Language = HandheldLanguage.German;
            handheld.RadixType = RadixType.Comma;
            handheld.IsProtectCalEnabled = true;
            handheld.IsStableHoldEnabled = true;
            handheld.LoggingInterval = TimeSpan.FromSeconds(15);
            handheld.LoggingType = LoggingType.Continuous;
            handheld.IsAutoShutoffEnabled = true;
            handheld.AutoShutoffInterval = TimeSpan.FromMinutes(30);
            handheld.BarometerRecalInterval.IsEnabled = true;
            handheld.BarometerRecalInterval.Days = 7;
            handheld.UserDefinedFields.IncludedFields = new List<string> { "Weather", "Tide" };
            handheld.BacklightMode = BacklightMode.Manual;
            handheld.GpsMode = GpsMode.Off;
            handheld.LcdBrightness.Value = 60;
            handheld.AveragingMode = AveragingMode.TimeAveraged;
            handheld.UserSalinity = 1.5f;
            handheld.IsAutoStableAudioEnabled = true;
            handheld.IsContinuousModeEnabled = true;
            handheld.IsSampleLoggingEnabled = true;
            handheld.SamplePeriod = 10;
            handheld.SampleCount = 3;
            handheld.Users.Add(new InstrumentUser { Name = "Ann" });
            handheld.Users.Add(new InstrumentUser { Name = "Bob" });
            // Each of the eight sensor settings gets values that depend on its index, so crossing
            // two sensors on export or import changes the description.
            var sensors = new[] { config.CT.Conductivity, config.PhOrp.Ph, config.PhOrp.Orp, config.Odo, config.Turbidity, config.Ammonium, config.Nitrate, config.Chloride };
            for (var i = 0; i < sensors.Length; i++)
            {
                // Even indexes get auto-stable on with Absolute, odd indexes get Relative. For
                // example, conductivity at index 0 gets 0.5, Absolute, recal on, 2 days.
                sensors[i].IsAutoStableEnabled = i % 2 == 0;
                sensors[i].StabilityValue = 0.5f + i;
                sensors[i].StabilityValueType = i % 2 == 0 ? StabilityValueType.Absolute : StabilityValueType.Relative;
                // Only index 3, the ODO, has its recal interval off. Describe then writes 0 days,
                // so those 5 days are not expected back.
                sensors[i].RecalInterval.IsEnabled = i != 3;
                sensors[i].RecalInterval.Days = i + 2;
            }
            config.CT.Temperature.IsAutoStableEnabled = true;
            config.CT.Temperature.StabilityValue = 0.2f;
            config.CT.Temperature.StabilityValueType = StabilityValueType.Absolute;
            config.PhOrp.Ph.BufferType = PhBufferType.Classic;
            config.Depth.RecalInterval.IsEnabled = true;
            config.Depth.RecalInterval.Days = 12;
            return config;
        }

        private static Site NewSite(string name, string description)
        {
            // Every site gets the same coordinates and one custom field, so sites differ only by
            // name and description.
            return new Site { Name = name, Description = description, GpsCoordinate = new GpsCoordinate(44.25f, -71.5f), SiteFields = { new SiteField(1, "Buoy") } };
        }

        /// <summary>
        /// The settings a handheld holds, one line each.
        /// </summary>
        private static IList<string> Describe(InstrumentConfig config)
        {
            // One line per group of handheld settings, then one per individual site, then one per
            // sensor.
            var h = config.Handheld;
            var lines = new List<string>
            {
                string.Join(" ", h.Name, h.ClockType, h.SamplingMode, h.Language, h.RadixType, h.IsProtectCalEnabled, h.IsStableHoldEnabled, h.LoggingInterval, h.LoggingType),
                string.Join(" ", h.IsAutoShutoffEnabled, h.AutoShutoffInterval, h.BarometerRecalInterval.IsEnabled, h.BarometerRecalInterval.Days, h.BacklightMode, h.GpsMode, h.LcdBrightness.Value, h.AveragingMode),
                string.Join(" ", h.UserSalinity, h.IsAutoStableAudioEnabled, h.IsContinuousModeEnabled, h.IsSampleLoggingEnabled, h.SamplePeriod, h.SampleCount),
                "users " + string.Join(",", h.Users.Select(u => u.Name)) + " fields " + string.Join(",", h.UserDefinedFields.IncludedFields),
                "temperature " + string.Join(" ", config.CT.Temperature.IsAutoStableEnabled, config.CT.Temperature.StabilityValue, config.CT.Temperature.StabilityValueType),
                "ph buffer " + config.PhOrp.Ph.BufferType + ", depth " + config.Depth.RecalInterval.IsEnabled + " " + config.Depth.RecalInterval.Days
            };
            // Only individual sites are described, in order. Site groups are left out of the
            // comparison.
            lines.AddRange(h.IndividualSites.Select(s => string.Join(" ", s.Name, s.Description, s.GpsCoordinate.Latitude, s.GpsCoordinate.Longitude, string.Join(",", s.SiteFields.Select(f => f.Id + "=" + f.Text)))));
            lines.AddRange(new[] { config.CT.Conductivity, config.PhOrp.Ph, config.PhOrp.Orp, config.Odo, config.Turbidity, config.Ammonium, config.Nitrate, config.Chloride }
                .Select(s => string.Join(" ", s.IsAutoStableEnabled, s.StabilityValue, s.StabilityValueType, s.RecalInterval.IsEnabled, s.RecalInterval.IsEnabled ? s.RecalInterval.Days : 0)));
            return lines;
        }
    }
}
