/*
 * Checks the send-support-email command of FriendlyErrorReportingViewModel. A folder chooser that
 * returns an empty string writes nothing. A real folder gets exactly one gzipped .log.kor report,
 * and Explorer is started on that folder.
 */
using System.IO;
using System.IO.Compression;
using System.Linq;
using KorDss.TestSupport;
using Talrarel.KorDss.Shell.ViewModels;
using Xunit;

namespace Talrarel.KorDss.Shell.Tests
{
    public class ErrorReportTests
    {
        [Fact]
        public void SendSupportEmail_WritesTheGzippedReportIntoTheChosenFolder_AndOpensIt_AndACancelledChoiceWritesNothing()
        {
            using (var data = new DataFolder())
            {
                var folder = Directory.CreateDirectory(data.Path).FullName;
                var started = new ProcessLog();
                // The cancelled report shares the ProcessLog, so the Single over Started below
                // also shows that it started no process.
                new FriendlyErrorReportingViewModel("cancelled", () => string.Empty, started).SendSupportEmailCommand.Execute(null);
                var report = new FriendlyErrorReportingViewModel("System.IO.IOException: disk full", () => folder, started) { Message = "It stopped while syncing." };

                report.SendSupportEmailCommand.Execute(null);

                var written = Directory.GetFiles(folder).Single();
                Assert.EndsWith(".log.kor", written);
                // The report is read back through GZipStream, which checks that it is gzip data
                // and not plain text.
                using (var reader = new StreamReader(new GZipStream(File.OpenRead(written), CompressionMode.Decompress)))
                {
                    var text = reader.ReadToEnd();
                    Assert.StartsWith("It stopped while syncing.", text);
                    Assert.Contains("Exception Error: System.IO.IOException: disk full", text);
                }

                Assert.Equal("Explorer.exe " + folder, started.Started.Single());
            }
        }
    }
}
