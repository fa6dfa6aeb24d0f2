/*
 * Saves two sites and a group holding one of them. It checks the fields that read back and which
 * sites count as independent, then deletes the group and then a site.
 */
using System.Linq;
using Talrarel.KorDss.DataAccess.Repositories;
using Talrarel.KorDss.Domain.Models.Sites;
using Xunit;

namespace Talrarel.KorDss.DataAccess.Tests
{
    public class SiteRepositoryTests : SeedDatabase
    {
        [Fact]
        public void SitesAndGroupsSaveReadBackAndDelete()
        {
            var sites = new NhSiteRepository(UnitOfWorkFactory);
            var groups = new NhSiteGroupRepository(UnitOfWorkFactory);
            // The longitude of -71.25 is exact in a float, so it can be compared with Equal.
            var lake = new Site { Name = "Lake", Description = "North shore", GpsCoordinate = new GpsCoordinate(44.5f, -71.25f) };
            lake.SiteFields.Add(new SiteField(1, "Depth 3 m"));
            sites.Save(lake);
            sites.Save(new Site { Name = "River" });
            var group = new SiteGroup("Basin");
            group.Sites.Add(lake);
            groups.Save(group);

            var read = sites.GetByName("Lake");
            Assert.Equal("North shore", read.Description);
            Assert.Equal(-71.25f, read.GpsCoordinate.Longitude);
            Assert.Equal("Depth 3 m", read.SiteFields.Single().Text);
            Assert.Equal(new[] { "Lake" }, groups.GetByName("Basin").Sites.Select(x => x.Name));
            // Lake belongs to a group, so only River counts as independent.
            Assert.Equal(new[] { "River" }, sites.GetAllIndependentSiteNames());
            // River, the site saved second, is what GetLast returns.
            Assert.Equal("River", sites.GetLast().Name);

            groups.Delete(groups.GetByName("Basin"));
            Assert.Null(groups.GetByName("Basin"));
            // Deleting the group keeps its sites; both names remain, sorted because the order is
            // not fixed.
            Assert.Equal(new[] { "Lake", "River" }, sites.GetAllNames().OrderBy(x => x));
            sites.Delete(read);
            // Deleting Lake, which the group no longer holds, leaves only River.
            Assert.Equal(new[] { "River" }, sites.GetAll().Select(x => x.Name));
        }
    }
}
