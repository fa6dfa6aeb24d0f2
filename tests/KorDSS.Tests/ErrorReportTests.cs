using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Shell.ViewModels;
using Xunit;

namespace Talrarel.KorDss.Shell.Tests
{
    public class ErrorReportTests
    {
        [Fact]
        public void SendSupportEmail_WritesTheGzippedReportIntoTheChosenFolder_AndOpensIt_AndACancelledChoiceWritesNothing()
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "KorDSS.Tests", Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                var started = new StartedProcesses();
                new FriendlyErrorReportingViewModel("cancelled", () => string.Empty, started).SendSupportEmailCommand.Execute(null);
                var report = new FriendlyErrorReportingViewModel("System.IO.IOException: disk full", () => folder, started) { Message = "It stopped while syncing." };

                report.SendSupportEmailCommand.Execute(null);

                var written = Directory.GetFiles(folder).Single();
                Assert.EndsWith(".log.kor", written);
                using (var reader = new StreamReader(new GZipStream(File.OpenRead(written), CompressionMode.Decompress)))
                {
                    var text = reader.ReadToEnd();
                    Assert.StartsWith("It stopped while syncing.", text);
                    Assert.Contains("Exception Error: System.IO.IOException: disk full", text);
                }

                Assert.Equal("Explorer.exe " + folder, started.Single());
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        private sealed class StartedProcesses : List<string>, IProcessWrapper
        {
            public void Start(string processUrl)
            {
                Add(processUrl);
            }

            public void Start(ProcessStartInfo startInfo)
            {
                Add(startInfo.FileName + " " + startInfo.Arguments);
            }

            public void ExecuteFileWindowless(string filePath)
            {
                Add(filePath);
            }
        }
    }
}
