/*
 * Saves an instrument configuration covering handheld settings, users, individual sites, a site
 * group, user fields and pH and depth settings, then reads it back by name and checks each part.
 * The same-named configuration is saved twice, yet every name query below returns one entry.
 * Lookups by user, included field and site group each find it. Deleting it empties the
 * configurations but leaves both sites in the site repository.
 */
using System;
using System.Linq;
using Talrarel.KorDss.DataAccess.Repositories;
using Talrarel.KorDss.Domain.Enums;
using Talrarel.KorDss.Domain.Models.Config;
using Talrarel.KorDss.Domain.Models.Config.Handheld;
using Talrarel.KorDss.Domain.Models.Sites;
using Xunit;

namespace Talrarel.KorDss.DataAccess.Tests
{
    public class ConfigurationRepositoryTests : SeedDatabase
    {
        /// <summary>
        /// Each call builds a new object graph with the same name, so the two saves below store
        /// equal configurations.
        /// </summary>
        private static InstrumentConfig Config()
        {
            // The creation time goes down to the second, so the read-back check catches any
            // truncation.
            var config = new InstrumentConfig { Name = "Field kit", CreationDate = new DateTime(2020, 5, 6, 7, 8, 9) };
            config.Handheld.LoggingInterval = TimeSpan.FromSeconds(15);
            config.Handheld.AveragingMode = AveragingMode.Rapid;
            config.Handheld.Users.Add(new InstrumentUser("Ana"));
            config.Handheld.IndividualSites.Add(new Site { Name = "Lake" });
            var group = new SiteGroup("Basin");
            group.Sites.Add(new Site { Name = "River" });
            // River belongs only to the group and Lake only to the individual sites; the
            // individual-site query must tell them apart.
            config.Handheld.SiteGroups.Add(group);
            config.Handheld.UserDefinedFields.IncludedFields = new[] { "Weather", "Crew" }.ToList();
            config.Handheld.UserDefinedFields.Field2 = new UserDefinedFieldOption { IsEnabled = true, SelectedField = "Crew" };
            config.PhOrp.Ph.BufferType = PhBufferType.Nist;
            config.Depth.RecalInterval.Days = 12;
            return config;
        }

        [Fact]
        public void ConfigurationWithSensorsAndHandheldSavesReadsBackAndDeletes()
        {
            var configs = new NhConfigurationRepository(UnitOfWorkFactory);
            configs.Save(Config());
            // One Delete later leaves GetAll empty, so saving under an existing name does not
            // leave two stored configurations.
            configs.Save(Config());

            var read = configs.GetByName("Field kit");
            Assert.Equal(new DateTime(2020, 5, 6, 7, 8, 9), read.CreationDate);
            Assert.Equal(TimeSpan.FromSeconds(15), read.Handheld.LoggingInterval);
            Assert.Equal(AveragingMode.Rapid, read.Handheld.AveragingMode);
            Assert.Equal(new[] { "Weather", "Crew" }, read.Handheld.UserDefinedFields.IncludedFields);
            Assert.Equal("Crew", read.Handheld.UserDefinedFields.Field2.SelectedField);
            Assert.Equal("River", read.Handheld.SiteGroups.Single().Sites.Single().Name);
            Assert.Equal(PhBufferType.Nist, read.PhOrp.Ph.BufferType);
            Assert.Equal(12, read.Depth.RecalInterval.Days);
            // Each name query returns one entry despite the two saves.
            Assert.Equal(new[] { "Field kit" }, configs.GetAllNames());
            Assert.Equal(new[] { "Field kit" }, configs.GetConfigurationNamesWithUserName("Ana"));
            Assert.Equal(new[] { "Field kit" }, configs.GetConfigurationNamesWithIncludedUserField("Crew"));
            Assert.Equal(new[] { "Field kit" }, configs.GetConfigurationNamesWithSiteGroupName("Basin"));
            Assert.Equal(new[] { "Lake" }, configs.GetAllIndividualSitesNames("Field kit"));

            configs.Delete(read);
            Assert.Empty(configs.GetAll());
            // Deleting the configuration keeps its sites. The names are sorted because the
            // repository's order is not fixed.
            Assert.Equal(new[] { "Lake", "River" }, new NhSiteRepository(UnitOfWorkFactory).GetAllNames().OrderBy(x => x));
        }
    }
}
