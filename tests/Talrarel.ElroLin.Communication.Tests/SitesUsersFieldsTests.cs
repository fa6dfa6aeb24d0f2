using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using KorDss.TestSupport;
using Talrarel.ElroLin.Communication.DataStructures;
using Xunit;

namespace Talrarel.ElroLin.Communication.Tests
{
    public class SitesUsersFieldsTests
    {
        [Fact]
        public void UsersAndFields_AreWrittenAsUtf16LinesWithCrLf_AndReadBack()
        {
            using (var rig = new StandInRig())
            {
                var handheld = rig.Connect();

                // The void setters are wrapped in lambdas returning 0 because DeviceJob.Within
                // takes a function with a result.
                DeviceJob.Within(() => { handheld.SetUsers(new[] { "Ann", "Bo Li" }); return 0; });
                DeviceJob.Within(() => { handheld.SetUserDefinedFields(new[] { "Weather", "Boat" }); return 0; });

                Assert.Equal(new[] { "Ann", "Bo Li" }, DeviceJob.Within(() => handheld.GetUsers().ToList()));
                Assert.Equal(new[] { "Weather", "Boat" }, DeviceJob.Within(() => handheld.GetUserDefinedFields().ToList()));
                var users = rig.Handheld.Files.Read(@"a:\data", "users.txt");
                // users.txt begins with the UTF-16 little-endian byte order mark FF FE.
                Assert.Equal(new byte[] { 0xFF, 0xFE }, users.Take(2));
                // After the mark, every name, including the last, is followed by CR LF.
                Assert.Equal("Ann\r\nBo Li\r\n", Encoding.Unicode.GetString(users, 2, users.Length - 2));
            }
        }

        [Fact]
        public void SavedSites_AreReadBack_AndClearAllSitesDeletesOnlySiteFiles()
        {
            using (var rig = new StandInRig())
            {
                var handheld = rig.Connect();
                // A non-site file in a:\sites shows that GetSites and ClearAllSites pass over
                // files without the .site extension.
                rig.Handheld.Files.Write(@"a:\sites", "readme.txt", new byte[] { 1 });

                DeviceJob.Within(() => { handheld.SaveSite(new Site("Bay Pier", "2024-05-01", "41.5", "-71.25", "3.5", new Dictionary<string, string> { { "Description", "north end" } })); return 0; });
                var site = DeviceJob.Within(() => handheld.GetSites(CancellationToken.None)).Single();

                // The space in the site name is written as %20 in the file name, and it reads back
                // as a space.
                Assert.Equal(new[] { "Bay%20Pier.site", "readme.txt" }, rig.Handheld.Files.Names(@"a:\sites"));
                Assert.Equal(new { Name = "Bay Pier", CreationDate = "2024-05-01", Latitude = "41.5", Longitude = "-71.25", Altitude = "3.5", Description = "north end" },
                    new { site.Name, site.CreationDate, site.Latitude, site.Longitude, site.Altitude, Description = site.Metadata["Description"] });

                DeviceJob.Within(() => { handheld.ClearAllSites(); return 0; });

                Assert.Empty(DeviceJob.Within(() => handheld.GetSites(CancellationToken.None)));
                // Only the .site file is deleted, and readme.txt remains.
                Assert.Equal(new[] { "readme.txt" }, rig.Handheld.Files.Names(@"a:\sites"));
            }
        }
    }
}
