/*
 * Writes a site file and a file of another type into the handheld's a:\sites folder. It then reads
 * the sites through a provider from SiteProviderFactory and checks each parsed field, including a
 * latitude with a comma decimal separator and a numbered custom field.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using KorDss.TestSupport;
using Talrarel.KorDss.ZenteNo.Factories;
using Xunit;

namespace Talrarel.KorDss.ZenteNo.Tests
{
    public class SiteProviderTests
    {
        [Fact]
        public void GetSites_TurnsTheHandheldsSiteFilesIntoSites_ReadingACommaLatitudeAndCustomFields()
        {
            using (var rig = new HandheldRig())
            {
                // The latitude uses a comma and the longitude a period, and both must parse. The
                // two-digit-year creation date is read month first, as the assertion expects.
                var text = "CreationDate=05/01/24\r\nLatitude=47,5\r\nLongitude=-122.25\r\nAltitude=0.0\r\nDescription=Reed bed\r\nCustomField3=Buoy 7\r\nImageFileName=lake.png";
                // A UTF-16 byte order mark followed by the text in Encoding.Unicode. The site's
                // name comes from the file name without .site.
                rig.Handheld.Files.Write(@"a:\sites", "Lake.site", new byte[] { 0xFF, 0xFE }.Concat(Encoding.Unicode.GetBytes(text)).ToArray());
                // A file without the .site extension. Single proves it is skipped.
                rig.Handheld.Files.Write(@"a:\sites", "notes.txt", new byte[] { 0xFF, 0xFE });

                var site = DeviceJob.Within(() => new SiteProviderFactory().Create(rig.ConnectedDevice).GetSites(CancellationToken.None)).Single();

                Assert.Equal(new[] { "Lake", "Reed bed", "lake.png" }, new[] { site.Name, site.Description, site.ImageFileName });
                Assert.Equal(new DateTime(2024, 5, 1), site.CreationDate);
                Assert.Equal(new[] { 47.5f, -122.25f }, new[] { site.GpsCoordinate.Latitude, site.GpsCoordinate.Longitude });
                // CustomField3 becomes a site field with id 3.
                Assert.Equal("3 Buoy 7", string.Join(";", site.SiteFields.Select(f => f.Id + " " + f.Text)));
            }
        }
    }
}
