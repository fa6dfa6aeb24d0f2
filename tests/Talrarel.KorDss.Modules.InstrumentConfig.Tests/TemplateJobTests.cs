using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using KorDss.TestSupport;
using Talrarel.KorDss.Domain.Enums;
using Talrarel.KorDss.Domain.Interfaces.Repositories;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Domain.Models.Config.Handheld;
using Talrarel.KorDss.Domain.Models.Sites;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Domain.Services.Progress;
using Talrarel.KorDss.Modules.InstrumentConfig.Messaging;
using Talrarel.KorDss.Modules.InstrumentConfig.Services;
using Talrarel.KorDss.Modules.InstrumentConfig.ViewModels;
using Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.DeviceConfigPages;
using Unity;
using Unity.Resolution;
using Xunit;

// The repositories raise their change events through the program's static ones, and each rig
// points the program's data folder at its own.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Talrarel.KorDss.Modules.InstrumentConfig.Tests
{
    using Talrarel.KorDss.Domain.Models.Config;

    /// <summary>
    /// The template jobs: build, save, open and delete a template on its pages, send it to the
    /// handheld, export and import it, print it. The template screen, its ribbon and the template
    /// manager need WPF, so each job starts from the pages, the repository or the service below them.
    /// </summary>
    public class TemplateJobTests
    {
        [Fact]
        public void ATemplateBuiltOnItsPages_SavesListsReopensWithTheSameValuesAndDeletes()
        {
            using (var rig = new ModuleRig())
            {
                var configurations = rig.Container.Resolve<IConfigurationRepository>();
                var config = BuildTemplate(rig);
                configurations.Save(config);

                Assert.Contains("Bay kit", configurations.GetAllNames());
                var read = configurations.GetByName("Bay kit");
                // Page2 is registered as a singleton in ModuleRig, so this is the same instance
                // BuildTemplate edited. SetModel rebinds it to the handheld model read back from
                // the repository.
                var page1 = Page1(rig, read.Handheld);
                var page2 = Page2(rig);
                page2.SetModel(read.Handheld);
                Assert.Equal(new[] { "Ann", "Bob" }, page1.SelectedUserNames);
                Assert.Equal(new[] { "Weather" }, page2.IncludedUserDefinedFields);
                Assert.Equal(new[] { "Lake", "River" }, page2.SiteConfigControl.IncludedIndividualSiteNames);
                // Every setting Describe covers is compared, so any value lost between save and
                // load shows up as a differing line.
                Assert.Equal(Describe(config), Describe(read));

                // A user that a saved template names is kept when another template asks to delete it.
                var other = Page1(rig, new HandheldConfig());
                // Ann is named only by the saved "Bay kit" template, not by this new one. The
                // remove command takes Ann's index in AvailableUserNames.
                other.RemoveCurrentUserCmd.Execute(other.AvailableUserNames.IndexOf("Ann"));
                var translations = rig.Container.Resolve<IInstrumentConfigTranslations>();
                // The expected text is the translation, a space, a newline and the name of the
                // template that uses the user. Single() also requires that exactly one popup was
                // shown.
                Assert.Equal(translations.CannotDeleteUserBecauseItIsInUse + " " + Environment.NewLine + "Bay kit", rig.Popups.OkMessages.Single());
                Assert.Contains("Ann", other.AvailableUserNames);

                configurations.Delete(read);
                Assert.DoesNotContain("Bay kit", configurations.GetAllNames());
            }
        }

        [Fact]
        public void SendingATemplate_LeavesTheHandheldWithItsSettingsUsersAndSites_AndSavesIt()
        {
            using (var rig = new ModuleRig())
            {
                // The handheld is connected before the send. The next test runs the same process
                // with no connection.
                var connection = rig.Connect();

                // ExecuteAsync is not awaited. The test waits on the popup through NextMessage
                // instead, so the handheld is read only after the job has reported.
                rig.Container.Resolve<ISendAndSaveInstrumentConfigProcess>().ExecuteAsync(BuildTemplate(rig));

                var translations = rig.Container.Resolve<IInstrumentConfigTranslations>();
                Assert.Equal(translations.InstrumentConfigurationSentToHandheld + Environment.NewLine + translations.PressOkToContinue, NextMessage(rig));
                // The settings are read back off the device through the importer, so the
                // assertions check what the handheld now holds rather than the template object.
                var handheld = DeviceJob.Within(() => rig.Container.Resolve<IInstrumentToConfigImporter>().Import(connection.ConnectedDevice)).Handheld;
                // The site names are ordered before joining, so the assertion does not depend on
                // the order in which the handheld returns them.
                Assert.Equal(new object[] { "Unit 7", SamplingMode.Grab, TimeSpan.FromSeconds(15), "Ann,Bob", "Weather", "Lake,River" },
                    new object[] { handheld.Name, handheld.SamplingMode, handheld.LoggingInterval, string.Join(",", handheld.Users.Select(user => user.Name)),
                        string.Join(",", handheld.UserDefinedFields.IncludedFields), string.Join(",", handheld.IndividualSites.Select(site => site.Name).OrderBy(name => name)) });
                Assert.Contains("Bay kit", rig.Container.Resolve<IConfigurationRepository>().GetAllNames());
            }
        }

        [Fact]
        public void ASendWithNoHandheldConnected_IsReportedAsAnError_AndTheTemplateIsStillSaved()
        {
            using (var rig = new ModuleRig())
            {
                // Connect is never called, so the process has no handheld to send to. The message
                // is checked word for word, and the template must still be in the repository.
                rig.Container.Resolve<ISendAndSaveInstrumentConfigProcess>().ExecuteAsync(new InstrumentConfig { Name = "Bay kit" });

                Assert.Equal("No handheld is connected.", NextMessage(rig));
                Assert.Contains("Bay kit", rig.Container.Resolve<IConfigurationRepository>().GetAllNames());
            }
        }

        [Fact]
        public void AnExportedCxml_ImportsAsTheSameTemplate_AndABrokenFileIsReportedWithoutStoppingTheImport()
        {
            using (var rig = new ModuleRig())
            {
                var config = BuildTemplate(rig);
                var file = Path.Combine(rig.Data.Path, "Bay kit.cxml");
                var broken = Path.Combine(rig.Data.Path, "broken.cxml");
                rig.Container.Resolve<IInstrumentConfigPorter>().Export(config, file);
                // The broken file is listed first in the import, so the test sees whether the
                // import goes on past it to the exported file.
                File.WriteAllText(broken, "<InstrumentConfig>");
                var progress = new List<MultipleFileImportProgress>();

                // progress.Add collects every report, and only the last one is checked.
                rig.Container.Resolve<IInstrumentConfigFileImporter>().Import(new List<string> { broken, file }, progress.Add);

                Assert.True(progress.Last().IsComplete);
                // The last report must be complete, and it must name the failed file by its file
                // name, not its full path, under the translated heading.
                Assert.Equal(rig.Container.Resolve<IShellTranslations>().TheFollowingFilesCouldNotBeImported + Environment.NewLine + "broken.cxml", progress.Last().Message);
                Assert.Equal(Describe(config), Describe(rig.Container.Resolve<IConfigurationRepository>().GetByName("Bay kit")));
            }
        }

        [Fact]
        public void ThePrintedTemplate_ShowsItsSettingsInWords()
        {
            using (var rig = new ModuleRig())
            {
                // The printed form is expected to show Grab, set in BuildTemplate, as "Manual",
                // and the percent stability as "Percent". It shows the user names as the user ids
                // and the 12 recalibration days as the prompt interval.
                var printed = rig.Container.Resolve<InstrumentConfigToInstrumentConfigViewModelTransformer>().Transform(BuildTemplate(rig));

                var handheld = printed.HandheldConfig;
                Assert.Equal(new object[] { "Bay kit", "Unit 7", "Manual", "Ann,Bob", "Weather", TimeSpan.FromSeconds(15) },
                    new object[] { printed.Name, handheld.Name, handheld.SamplingMode, string.Join(",", handheld.UserIds), string.Join(",", handheld.UserDefinedFields), handheld.LoggingInterval });
                Assert.Equal(new object[] { "Percent", 0.4f, "Nist", 12 },
                    new object[] { printed.CTConfig.Temperature.StabilityType, printed.CTConfig.Temperature.StabilityValue, printed.PhOrpConfig.PhConfig.BufferType, printed.VentedDepth10mConfig.RecalibrationPromptInterval });
            }
        }

        /// <summary>
        /// A template named "Bay kit" built on the handheld pages and the sensor view models as the
        /// template screen builds them: two users, a user field and two sites (stored as the text
        /// entry pop-ups and the site screen store them), and some settings.
        /// </summary>
        private static InstrumentConfig BuildTemplate(ModuleRig rig)
        {
            // Sites, users and the field are stored first because the pages list what the
            // repositories hold, and their commands pick entries by index in those lists.
            var sites = rig.Container.Resolve<ISiteRepository>();
            sites.Save(new Site { Name = "Lake", Description = "north", GpsCoordinate = new GpsCoordinate(44.25f, -71.5f) });
            sites.Save(new Site { Name = "River", Description = "ford", GpsCoordinate = new GpsCoordinate(44.5f, -71.25f) });
            rig.Container.Resolve<IUserRepository>().Save(new InstrumentUser("Ann"));
            rig.Container.Resolve<IUserRepository>().Save(new InstrumentUser("Bob"));
            rig.Container.Resolve<IUserFieldRepository>().Save("Weather");
            var config = new InstrumentConfig { Name = "Bay kit" };
            // Page1 is given config.Handheld through a DependencyOverride, while Page2 is the
            // container's singleton and gets the same model from SetModel.
            var page1 = Page1(rig, config.Handheld);
            var page2 = Page2(rig);
            page2.SetModel(config.Handheld);
            foreach (var user in new[] { "Ann", "Bob" })
            {
                // MoveUserRightCmd receives the user's index in AvailableUserNames, looked up just
                // before each call.
                page1.MoveUserRightCmd.Execute(page1.AvailableUserNames.IndexOf(user));
            }
            page2.MoveUserDefinedFieldRightCmd.Execute(page2.AvailableUserDefinedFields.IndexOf("Weather"));
            foreach (var site in new[] { "Lake", "River" })
            {
                // AvailableIndividualSiteNames is copied to a list only to find the site's index.
                page2.SiteConfigControl.IncludeIndividualSite(page2.SiteConfigControl.AvailableIndividualSiteNames.ToList().IndexOf(site));
            }
            page1.HandheldName = "Unit 7";
            page1.CurrentSamplingMode = SamplingMode.Grab;
            page1.CurrentAveragingMode = AveragingMode.Rapid;
            // The last language option is chosen, whatever language it is.
            page1.LanguageOptionsSelectedIndex = page1.LanguageOptionsSource.Count() - 1;
            page2.LoggingInterval = TimeSpan.FromSeconds(15);
            page2.IsAutoShutoffEnabled = true;
            page2.AutoShutoffIntervalDateTime = DateTime.Today.AddMinutes(30);
            // Each sensor view model is built on one of config's own sensor models and dropped
            // after one setter. The tests later find these settings in config, so each view model
            // writes through to its model.
            var temperature = new CtSensorConfigViewModel(config.CT).TemperatureDataContext;
            temperature.UsePercent = true;
            temperature.Model.StabilityValue = 0.4f;
            new PhOrpSensorConfigViewModel(config.PhOrp).SelectedBufferType = PhBufferType.Nist;
            new DepthSensorConfigViewModel(config.Depth, rig.Container.Resolve<IInstrumentConfigTranslations>()).RecalPromptIntervalConfigControlViewModel.RecalIntervalDays = 12;
            // config.Handheld is replaced with what page2 returns, after both pages have been
            // edited.
            config.Handheld = page2.GetModel();
            return config;
        }

        /// <summary>
        /// The first handheld page on a handheld model, as the template view model builds it.
        /// </summary>
        private static HandheldConfigPage1ViewModel Page1(ModuleRig rig, HandheldConfig model)
        {
            // The DependencyOverride makes Unity pass this model wherever the page needs a
            // HandheldConfig. The page type is not registered in ModuleRig, so Unity builds a new
            // page on every call.
            return rig.Container.Resolve<HandheldConfigPage1ViewModel>(new DependencyOverride<HandheldConfig>(model));
        }

        /// <summary>
        /// The second handheld page, which the template view model is given by the container.
        /// </summary>
        private static HandheldConfigPage2ViewModel Page2(ModuleRig rig)
        {
            // The cast reaches the class itself. Because of the singleton registration in
            // ModuleRig, every call returns the same instance.
            return (HandheldConfigPage2ViewModel)rig.Container.Resolve<IHandheldConfigPage2ViewModel>();
        }

        /// <summary>
        /// Waits for the OK message that a job ending on a worker thread shows.
        /// </summary>
        private static string NextMessage(ModuleRig rig)
        {
            // SpinUntil polls for up to 30 seconds. If no message arrives, the test fails with "no
            // message was shown" rather than with Single throwing on an empty list.
            Assert.True(SpinWait.SpinUntil(() => rig.Popups.OkMessages.Any(), TimeSpan.FromSeconds(30)), "no message was shown");
            // Single also fails the test if more than one message was shown.
            return rig.Popups.OkMessages.Single();
        }

        /// <summary>
        /// The settings of a template, one line each.
        /// </summary>
        private static IList<string> Describe(InstrumentConfig config)
        {
            var handheld = config.Handheld;
            // These sensor models are listed together because each has stability and recalibration
            // members that yield one line apiece.
            var sensors = new[] { config.CT.Conductivity, config.PhOrp.Ph, config.PhOrp.Orp, config.Odo, config.Turbidity, config.Ammonium, config.Nitrate, config.Chloride };
            var lines = new List<string>
            {
                string.Join(" ", config.Name, handheld.Name, handheld.ClockType, handheld.SamplingMode, handheld.AveragingMode, handheld.Language, handheld.RadixType,
                    handheld.LoggingInterval, handheld.LoggingType, handheld.IsAutoShutoffEnabled, handheld.AutoShutoffInterval),
                "users " + string.Join(",", handheld.Users.Select(user => user.Name)) + " fields " + string.Join(",", handheld.UserDefinedFields.IncludedFields),
                "sites " + string.Join(",", handheld.IndividualSites.Select(site => site.Name + " " + site.Description + " " + site.GpsCoordinate.Latitude + " " + site.GpsCoordinate.Longitude)),
                "temperature " + string.Join(" ", config.CT.Temperature.IsAutoStableEnabled, config.CT.Temperature.StabilityValue, config.CT.Temperature.StabilityValueType),
                "ph buffer " + config.PhOrp.Ph.BufferType + ", depth " + config.Depth.RecalInterval.IsEnabled + " " + config.Depth.RecalInterval.Days
            };
            // One line per sensor, in the array's order, so comparing two Describe results checks
            // each sensor at its own position.
            lines.AddRange(sensors.Select(sensor => string.Join(" ", sensor.IsAutoStableEnabled, sensor.StabilityValue, sensor.StabilityValueType, sensor.RecalInterval.IsEnabled, sensor.RecalInterval.Days)));
            return lines;
        }
    }
}
