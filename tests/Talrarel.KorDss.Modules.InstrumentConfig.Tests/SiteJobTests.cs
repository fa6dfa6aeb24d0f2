using System.IO;
using System.Linq;
using System.Text;
using Talrarel.KorDss.Domain.Interfaces.Repositories;
using Talrarel.KorDss.Domain.Models.Sites;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Modules.InstrumentConfig.Services;
using Unity;
using Xunit;

namespace Talrarel.KorDss.Modules.InstrumentConfig.Tests
{
    /// <summary>
    /// The site jobs: sites from the handheld's sync, sites and site groups kept as the site screens
    /// keep them, and the clean-up of the picture folder. The site screens and the picture control
    /// need WPF, so those jobs start from the repositories and the services below them.
    /// </summary>
    public class SiteJobTests
    {
        [Fact]
        public void ASyncOfTheHandheld_StoresItsSiteFiles_AndTheSyncEndsCompleted()
        {
            using (var rig = new ModuleRig())
            {
                rig.Handheld.Files.Write(@"a:\sites", "Bay%20Pier.site", SiteFile("CreationDate=05/01/24\r\nLatitude=44.25\r\nLongitude=-71.5\r\nDescription=north\r\nCustomField3=Buoy 7"));
                rig.Handheld.Files.Write(@"a:\sites", "Ford.site", SiteFile("CreationDate=05/02/24\r\nLatitude=44,5\r\nLongitude=-71.25\r\nDescription=ford"));
                // The service is registered before the connect and the sync, and the sites are
                // read from the repository right after Sync returns.
                rig.Container.Resolve<ISyncSiteService>().Register();

                rig.Services.Sync(rig.Connect());

                // Each site becomes name, description, latitude, longitude and its fields as "id
                // text". "Bay%20Pier.site" is expected back as the name "Bay Pier", the "44,5"
                // latitude as 44.5, and CustomField3 as field 3 with the text "Buoy 7". Ford has
                // no custom field, so its line ends in a space after -71.25.
                Assert.Equal(new[] { "Bay Pier north 44.25 -71.5 3 Buoy 7", "Ford ford 44.5 -71.25 " },
                    rig.Container.Resolve<ISiteRepository>().GetAll().OrderBy(site => site.Name).Select(site => string.Join(" ", site.Name, site.Description,
                        site.GpsCoordinate.Latitude, site.GpsCoordinate.Longitude, string.Join(";", site.SiteFields.Select(field => field.Id + " " + field.Text)))));
            }
        }

        [Fact]
        public void AGroupOfTwoSitesSavedWithOne_KeepsExactlyThatOne_AndBothSites()
        {
            using (var rig = new ModuleRig())
            {
                var sites = rig.Container.Resolve<ISiteRepository>();
                var groups = rig.Container.Resolve<ISiteGroupRepository>();
                var group = new SiteGroup("Basin");
                foreach (var name in new[] { "Lake", "River" })
                {
                    sites.Save(new Site { Name = name });
                    group.Sites.Add(sites.GetByName(name));
                }
                // The group holds the two sites fetched back from the repository by name, not the
                // new Site objects that were saved.
                groups.Save(group);

                // As the group editor saves the sites left included.
                var edited = groups.GetByName("Basin");
                var river = edited.Sites.Single(site => site.Name == "River");
                // Clearing the list and re-adding only River leaves one site in the group. The
                // asserts check that the group shrinks to River while Lake stays in the site
                // repository, so taking a site out of a group does not delete the site.
                edited.Sites.Clear();
                edited.Sites.Add(river);
                groups.Save(edited);

                Assert.Equal(new[] { "River" }, groups.GetByName("Basin").Sites.Select(site => site.Name));
                Assert.Equal(new[] { "Lake", "River" }, sites.GetAllNames().OrderBy(name => name));
            }
        }

        [Fact]
        public void TheCleanUpOfThePictureFolder_RemovesOnlyThePicturesNoSiteNames()
        {
            using (var rig = new ModuleRig())
            {
                // Directory.CreateDirectory returns the folder whether it already exists or not,
                // so the path is usable either way.
                var folder = Directory.CreateDirectory(rig.Container.Resolve<IPathProvider>().ImageDirectoryPath).FullName;
                foreach (var picture in new[] { "lake.png", "old.png", "unknown-icon.png" })
                {
                    // One-byte files are enough, since only the names left in the folder are
                    // checked.
                    File.WriteAllBytes(Path.Combine(folder, picture), new byte[1]);
                }
                var sites = rig.Container.Resolve<ISiteRepository>();
                sites.Save(new Site { Name = "Lake", ImageFileName = "lake.png" });
                sites.Save(new Site { Name = "River" });

                // The assertion expects lake.png, which the Lake site names, and unknown-icon.png
                // to remain, and old.png to be gone.
                rig.Container.Resolve<IImageDirectoryCleaner>().Clean();

                Assert.Equal(new[] { "lake.png", "unknown-icon.png" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(name => name));
            }
        }

        /// <summary>
        /// A site file as the handheld keeps it: UTF-16LE after its byte-order mark.
        /// </summary>
        private static byte[] SiteFile(string text)
        {
            // 0xFF 0xFE is the UTF-16 little-endian byte-order mark. Encoding.Unicode.GetBytes
            // writes no mark of its own, so it is prepended here.
            return new byte[] { 0xFF, 0xFE }.Concat(Encoding.Unicode.GetBytes(text)).ToArray();
        }
    }
}
