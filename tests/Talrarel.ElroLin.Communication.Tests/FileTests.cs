using System.Linq;
using System.Threading;
using KorDss.TestSupport;
using Xunit;

namespace Talrarel.ElroLin.Communication.Tests
{
    public class FileTests
    {
        [Fact]
        public void AFileOnTheHandheld_IsListedDownloadedInChunksByteForByteAndDeleted()
        {
            using (var rig = new StandInRig())
            {
                var handheld = rig.Connect();
                // 150 bytes with varying values, so a chunk that is dropped or reordered during
                // download changes the result.
                var log = Enumerable.Range(0, 150).Select(i => (byte)(i * 7)).ToArray();
                var glp = Enumerable.Range(0, 64).Select(i => (byte)i).ToArray();
                rig.Handheld.Files.Write(@"a:\data", "Bay_0815.csv", log);
                rig.Handheld.Files.Write(@"a:\data", "glp.txt", glp);
                rig.Handheld.Files.Write(@"a:\sites", "Pier.site", new byte[] { 0xFF, 0xFE });

                // Only names under a:\data are listed, so Pier.site under a:\sites is absent.
                Assert.Equal(new[] { "Bay_0815.csv", "glp.txt" }, DeviceJob.Within(() => handheld.GetFileNames()));
                Assert.Equal(log, DeviceJob.Within(() => handheld.GetFileAsMemoryStream("Bay_0815.csv", CancellationToken.None)).ToArray());
                Assert.Equal(glp, DeviceJob.Within(() => handheld.GetGlpFileAsMemoryStream(CancellationToken.None)).ToArray());
                // With no second GLP file present, the GLP2 download returns an empty stream
                // rather than failing.
                Assert.Empty(DeviceJob.Within(() => handheld.GetGlp2FileAsMemoryStream(CancellationToken.None)).ToArray());

                Assert.True(DeviceJob.Within(() => handheld.DeleteFile("Bay_0815.csv")));
                // Deleting the same file a second time returns false.
                Assert.False(DeviceJob.Within(() => handheld.DeleteFile("Bay_0815.csv")));
                Assert.Equal(new[] { "glp.txt" }, rig.Handheld.Files.Names(@"a:\data"));
            }
        }
    }
}
