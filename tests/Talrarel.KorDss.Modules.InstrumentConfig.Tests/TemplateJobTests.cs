using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using GalaSoft.MvvmLight.Messaging;
using KorDss.TestSupport;
using Microsoft.Win32;
using Talrarel.KorDss.Domain.Enums;
using Talrarel.KorDss.Domain.MessageObjects;
using Talrarel.KorDss.Domain.Models.Config.Handheld;
using Talrarel.KorDss.Domain.Models.Sites;
using Talrarel.KorDss.Modules.InstrumentConfig.Services;
using Talrarel.KorDss.Modules.InstrumentConfig.ViewModels;
using Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.DeviceConfigPages;
using Talrarel.KorDss.ZenteNo.Services;
using Unity;
using Xunit;

// Each rig's repositories raise their change events through the program's static ones.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Talrarel.KorDss.Modules.InstrumentConfig.Tests
{
    using Talrarel.KorDss.Domain.Models.Config;

    public class TemplateJobTests
    {
        [Fact]
        public void ATemplateBuiltOnItsPages_SavesListsReopensWithTheSameValuesAndDeletes()
        {
            using (var rig = new TemplateRig())
            {
                var config = BuildTemplate(rig);
                rig.Configurations.Save(config);

                Assert.Contains("Bay kit", rig.Configurations.GetAll().Select(x => new ConfigurationViewModel { Configuration = x }.Name));
                var read = rig.Configurations.GetByName("Bay kit");
                var page1 = new HandheldConfigPage1ViewModel(new HandheldConfig(), rig.Users, rig.Configurations, rig.Translations, rig);
                var page2 = Page2(rig);
                page1.SetModel(read.Handheld);
                page2.SetModel(read.Handheld);
                Assert.Equal(new[] { "Ann", "Bob" }, page1.SelectedUserNames);
                Assert.Equal(new[] { "Weather" }, page2.IncludedUserDefinedFields);
                Assert.Equal(new[] { "Lake", "River" }, page2.SiteConfigControl.IncludedIndividualSiteNames);
                Assert.Equal(Describe(config), Describe(read));

                rig.Configurations.Delete(read);
                Assert.DoesNotContain("Bay kit", rig.Configurations.GetAllNames());
            }
        }

        [Fact]
        public void SendingATemplate_LeavesTheHandheldWithItsSettingsUsersAndSites_AndSavesIt()
        {
            using (var shell = new ModuleRig())
            {
                var rig = shell.Rig;
                var connection = shell.Connect();

                shell.Container.Resolve<ISendAndSaveInstrumentConfigProcess>().ExecuteAsync(BuildTemplate(rig));

                Assert.Equal(rig.Translations.InstrumentConfigurationSettingsSent, rig.NextMessage().Split(':')[0]);
                var handheld = DeviceJob.Within(() => new InstrumentToConfigImporter().Import(connection.ConnectedDevice)).Handheld;
                Assert.Equal(new object[] { "Unit 7", SamplingMode.Grab, TimeSpan.FromSeconds(15), "Ann,Bob", "Weather", "Lake,River" },
                    new object[] { handheld.Name, handheld.SamplingMode, handheld.LoggingInterval, string.Join(",", handheld.Users.Select(x => x.Name)),
                        string.Join(",", handheld.UserDefinedFields.IncludedFields), string.Join(",", handheld.IndividualSites.Select(x => x.Name).OrderBy(x => x)) });
                Assert.Contains("Bay kit", rig.Configurations.GetAllNames());
            }
        }

        [Fact]
        public void ASendWithNoHandheldConnected_IsReportedAsAnError_NotAsSent()
        {
            using (var shell = new ModuleRig())
            {
                shell.Container.Resolve<ISendAndSaveInstrumentConfigProcess>().ExecuteAsync(new InstrumentConfig { Name = "Bay kit" });

                Assert.Equal(shell.Rig.Translations.AnErrorOccuredWhenSendingTheInstrumentConfiguration, shell.Rig.NextMessage().Split(':')[0]);
            }
        }

        [Fact]
        public void AnExportedCxml_ImportedIntoAnEmptyDatabase_GivesTheSameTemplate()
        {
            using (var rig = new TemplateRig())
            using (var empty = new ModuleRig())
            {
                var config = BuildTemplate(rig);
                var file = Path.Combine(rig.Folder, "Bay kit.cxml");
                new InstrumentConfigXmlPorter().Export(config, file);

                empty.Container.Resolve<IMessenger>().Send(new ImportConfigurationFromXmlMessage(new List<string> { file }, progress => { }));

                Assert.Equal(Describe(config), Describe(empty.Rig.Configurations.GetByName("Bay kit")));
            }
        }

        [WpfFact(AnswersSaveDialogs = true)]
        public void TheCsvExport_ListsEverySetting()
        {
            using (var shell = new ModuleRig())
            {
                var file = Path.Combine(shell.Rig.Folder, "Bay kit.csv");
                typeof(SaveFileDialog).GetProperty("NextFileName").SetValue(null, file);

                // No program opens .csv files under Mono here, so opening the written file fails.
                var opening = Record.Exception(() => shell.Container.Resolve<IConfigExporter>().Export(BuildTemplate(shell.Rig)));

                Assert.True(opening == null || opening is Win32Exception);
                var lines = File.ReadAllLines(file);
                Assert.Equal(new[]
                {
                    "HANDHELD NAME:,Unit 7", "SAMPLING MODE:," + SamplingMode.Grab, "AVERAGING MODE:,Rapid", "USERS:,Ann,Bob", "TIME FORMAT:," + ClockType.TwelveHour,
                    "USE PC LANGUAGE SETTINGS:,SimplifiedChinese", "LANGUAGE RADIX:,Period", "PROTECT CALIBRATION:,False", "STABLE HOLD:,False", "AUTO STABLE AUDIO:,False",
                    "CONTINUOUS MODE:,False", "LOG SAMPLES:,False", "SAMPLE PERIOD:,1", "SAMPLE CUONT:,0", "LOGGING INTERVAL:,00:15", "LOGGING TYPE:,Single",
                    "USER DEFINED FIELDS:,Weather", "USER DEFINED FIELD 1:,", "USER DEFINED FIELD 1 ENABLED:,False", "USER DEFINED FIELD 2:,", "USER DEFINED FIELD 2 ENABLED:,False",
                    "ENABLE AUTO SHUTOFF:,True", "AUTO SHUTOFF INTERVAL:,00:30", "INDIVIDUAL SITE:", ",Lake", ",River", "SELECTED SITE GROUPS:"
                }, lines.Skip(8).Take(27));
                Assert.Equal(new[] { "CONDUCTIVITY", "TEMPERATURE", "PH", "ORP", "ODO", "TURBIDITY", "AMMONIUM", "NITRATE", "CHLORIDE", "DEPTH" },
                    lines.Where(x => x.EndsWith(" CONFIGURATION SETTINGS")).Skip(1).Select(x => x.Replace(" CONFIGURATION SETTINGS", "")));
                Assert.Equal(new[] { "AUTOMATIC STABLE:,False", "STABILITY:,0.4", "STABILITY TYPE:,Percent" }, lines.SkipWhile(x => !x.StartsWith("TEMPERATURE")).Skip(2).Take(3));
                Assert.Equal("RECALIBRATION INTERVAL DAYS:,12", lines[lines.Length - 3]);
            }
        }

        /// <summary>
        /// A template named "Bay kit" built on the handheld pages and the sensor view models as
        /// the template screen shows them: two users, a user field, two sites and some settings.
        /// </summary>
        private static InstrumentConfig BuildTemplate(TemplateRig rig)
        {
            rig.Sites.Save(new Site { Name = "Lake", Description = "north", GpsCoordinate = new GpsCoordinate(44.25f, -71.5f) });
            rig.Sites.Save(new Site { Name = "River", Description = "ford", GpsCoordinate = new GpsCoordinate(44.5f, -71.25f) });
            var config = new InstrumentConfig { Name = "Bay kit" };
            var page1 = new HandheldConfigPage1ViewModel(config.Handheld, rig.Users, rig.Configurations, rig.Translations, rig);
            var page2 = Page2(rig);
            page2.SetModel(config.Handheld);
            foreach (var user in new[] { "Ann", "Bob" })
            {
                rig.TypedTexts.Enqueue(user);
                page1.AddNewUserCmd.Execute(null);
                page1.MoveUserRightCmd.Execute(page1.AvailableUserNames.IndexOf(user));
            }
            rig.TypedTexts.Enqueue("Weather");
            page2.AddUserDefinedFieldCmd.Execute(null);
            page2.MoveUserDefinedFieldRightCmd.Execute(page2.AvailableUserDefinedFields.IndexOf("Weather"));
            foreach (var site in new[] { "Lake", "River" })
            {
                page2.SiteConfigControl.IncludeIndividualSite(page2.SiteConfigControl.AvailableIndividualSiteNames.ToList().IndexOf(site));
            }
            page1.HandheldName = "Unit 7";
            page1.CurrentSamplingMode = SamplingMode.Grab;
            page1.CurrentAveragingMode = AveragingMode.Rapid;
            page1.LanguageOptionsSelectedIndex = page1.LanguageOptionsSource.Count() - 1;
            page2.LoggingInterval = TimeSpan.FromSeconds(15);
            page2.IsAutoShutoffEnabled = true;
            page2.AutoShutoffIntervalDateTime = DateTime.Today.AddMinutes(30);
            var temperature = new CtSensorConfigViewModel(config.CT).TemperatureDataContext;
            temperature.UsePercent = true;
            temperature.Model.StabilityValue = 0.4f;
            new PhOrpSensorConfigViewModel(config.PhOrp).SelectedBufferType = PhBufferType.Nist;
            new DepthSensorConfigViewModel(config.Depth, rig.Translations).RecalPromptIntervalConfigControlViewModel.RecalIntervalDays = 12;
            config.Handheld = page2.GetModel();
            return config;
        }

        private static HandheldConfigPage2ViewModel Page2(TemplateRig rig)
        {
            return new HandheldConfigPage2ViewModel(new HandheldConfig(), new SiteConfigControlModel(rig.SiteGroups, rig.Sites), rig.Configurations, rig.UserFields, rig, rig.Translations);
        }

        /// <summary>
        /// The settings of a template, one line each.
        /// </summary>
        private static IList<string> Describe(InstrumentConfig config)
        {
            var h = config.Handheld;
            var sensors = new[] { config.CT.Conductivity, config.PhOrp.Ph, config.PhOrp.Orp, config.Odo, config.Turbidity, config.Ammonium, config.Nitrate, config.Chloride };
            var lines = new List<string>
            {
                string.Join(" ", config.Name, h.Name, h.ClockType, h.SamplingMode, h.AveragingMode, h.Language, h.RadixType, h.LoggingInterval, h.LoggingType, h.IsAutoShutoffEnabled, h.AutoShutoffInterval),
                "users " + string.Join(",", h.Users.Select(u => u.Name)) + " fields " + string.Join(",", h.UserDefinedFields.IncludedFields),
                "sites " + string.Join(",", h.IndividualSites.Select(s => s.Name + " " + s.Description + " " + s.GpsCoordinate.Latitude + " " + s.GpsCoordinate.Longitude)),
                "temperature " + string.Join(" ", config.CT.Temperature.IsAutoStableEnabled, config.CT.Temperature.StabilityValue, config.CT.Temperature.StabilityValueType),
                "ph buffer " + config.PhOrp.Ph.BufferType + ", depth " + config.Depth.RecalInterval.IsEnabled + " " + config.Depth.RecalInterval.Days
            };
            lines.AddRange(sensors.Select(s => string.Join(" ", s.IsAutoStableEnabled, s.StabilityValue, s.StabilityValueType, s.RecalInterval.IsEnabled, s.RecalInterval.Days)));
            return lines;
        }
    }
}
