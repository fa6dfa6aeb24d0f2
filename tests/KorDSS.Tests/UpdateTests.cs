/*
 * Runs software and firmware update checks against a local update server whose address Serve
 * writes into ServiceSettings.config in the data folder. Publish places a package and its XML
 * manifest (version, size, lowercase hex hash) in the server's folder, and Zip builds each package
 * in memory from name and text pairs. The checks end in the background, so AwaitChecks polls the
 * mediator's two states until neither is None or DownloadInProgress. Serve runs before Publish,
 * and both before the check starts.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using ICSharpCode.SharpZipLib.Zip;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Shell.Services;
using Talrarel.KorDss.Shell.Services.UpdateAcquisition;
using Talrarel.KorDss.Shell.Settings;
using Unity;
using UpdateServerStandIn;
using Xunit;

namespace Talrarel.KorDss.Shell.Tests
{
    /// <summary>
    /// Software and firmware update checks against the stand-in update server, which the service
    /// settings name as the update address.
    /// </summary>
    [Collection("data folder")]
    public class UpdateTests
    {
        /// <summary>
        /// A manifest carrying this version is the same version as the running program, which the
        /// hourly test uses to expect UpToDate and no download.
        /// </summary>
        private static readonly string ThisVersion = typeof(IUpdaterMediator).Assembly.GetName().Version.ToString();

        /// <summary>
        /// The software manifest is published with an MD5 hash and the firmware one with SHA-256.
        /// The program is expected unpacked in the temp folder, the hex file in the firmware
        /// folder, and the download folder left empty.
        /// </summary>
        [Fact]
        public void CheckForUpdates_StagesANewerSoftwareForTheUpdater_AndANewerFirmwarePackageInTheFirmwareFolder()
        {
            using (var rig = new ShellRig())
            using (Serve(rig))
            {
                var software = Zip("KorDSS.exe", "the newer program");
                Publish(rig, "SoftwareManifest.xml", "KorDSS_9.0.0.0.zip", "9.0.0.0", software, MD5.Create().ComputeHash(software));
                // The firmware package holds its own manifest whose version matches the published
                // one, which FirmwarePackageVersion is checked against.
                var firmware = Zip("FirmwareManifest.xml", "<manifest><version>1.0.5.0</version></manifest>", "L3_handheld_2.1.8.hex", ":00000001FF");
                Publish(rig, "FirmwareManifest.xml", "Firmware_1.0.5.0.zip", "1.0.5.0", firmware, SHA256.Create().ComputeHash(firmware));
                var mediator = rig.Container.Resolve<IUpdaterMediator>();
                // One shared mediator, so the states read afterwards are those of the instance
                // that ran the check.
                Assert.Same(mediator, rig.Container.Resolve<IUpdaterMediator>());

                // As About's "check for updates" runs it.
                mediator.UpdateAsync();

                AwaitChecks(rig);
                var paths = rig.Container.Resolve<IPathProvider>();
                Assert.Equal(UpdateState.UpdatePreparedForApplication, mediator.SoftwareUpdaterState);
                Assert.Equal("the newer program", File.ReadAllText(Path.Combine(paths.TempDirectoryPath, "KorDSS.exe")));
                Assert.Equal(UpdateState.UpdatePreparedForApplication, mediator.FirmwareUpdaterState);
                Assert.Equal("1.0.5.0", mediator.FirmwarePackageVersion);
                Assert.True(File.Exists(Path.Combine(paths.FirmwareDirectory.FullName, "L3_handheld_2.1.8.hex")));
                Assert.Empty(Directory.GetFiles(paths.FileDownloadFolderPath));
            }
        }

        /// <summary>
        /// Case (1, false): the manifest states one byte fewer than the package has, with the right
        /// hash. Case (0, true): the size is right, but the hash is of the bytes of "other".
        /// </summary>
        [Theory]
        [InlineData(1, false)]
        [InlineData(0, true)]
        public void APackageUnlikeItsManifest_EndsInError_AndStagesNothing(int bytesMoreThanTheManifestSays, bool hashOfOtherBytes)
        {
            using (var rig = new ShellRig())
            using (Serve(rig))
            {
                var software = Zip("KorDSS.exe", "the newer program");
                var hash = MD5.Create().ComputeHash(hashOfOtherBytes ? Encoding.ASCII.GetBytes("other") : software);
                // For a 150-byte package with one byte more, the manifest says 149.
                Publish(rig, "SoftwareManifest.xml", "KorDSS_9.0.0.0.zip", "9.0.0.0", software, hash, software.Length - bytesMoreThanTheManifestSays);

                rig.Container.Resolve<IUpdaterMediator>().UpdateAsync();

                AwaitChecks(rig);
                var paths = rig.Container.Resolve<IPathProvider>();
                Assert.Equal(UpdateState.Error, rig.Container.Resolve<IUpdaterMediator>().SoftwareUpdaterState);
                // The temp folder may be missing or empty, but must hold nothing.
                Assert.False(Directory.Exists(paths.TempDirectoryPath) && Directory.EnumerateFileSystemEntries(paths.TempDirectoryPath).Any());
                Assert.Empty(Directory.GetFiles(paths.FileDownloadFolderPath));
            }
        }

        [Fact]
        public void TheHourlyCheck_AsksNothingWhileAutomaticUpdatesAreOff_AndOnceOnDownloadsNothingForTheSameVersion()
        {
            using (var rig = new ShellRig())
            using (var server = Serve(rig))
            {
                var software = Zip("KorDSS.exe", "the same program");
                Publish(rig, "SoftwareManifest.xml", "KorDSS_" + ThisVersion + ".zip", ThisVersion, software, MD5.Create().ComputeHash(software));
                var hourly = new HourlyCaller();
                // Registered before the mediator is resolved, so the mediator's Start hands its
                // period and action to this caller.
                rig.Container.RegisterInstance<IPeriodicCaller>(hourly);
                var mediator = rig.Container.Resolve<IUpdaterMediator>();
                Assert.Equal(TimeSpan.FromHours(1), hourly.Period);

                hourly.Tick();
                // With automatic updates off, the tick made no request at all.
                Assert.Empty(server.Requests);
                rig.Container.Resolve<ISettingsManager>().EnableAutomaticUpdate = true;
                hourly.Tick();

                AwaitChecks(rig);
                Assert.Equal(UpdateState.UpToDate, mediator.SoftwareUpdaterState);
                Assert.Contains("SoftwareManifest.xml", server.Requests);
                // Only the manifest was read; the package is not fetched when the version matches.
                Assert.DoesNotContain(server.Requests, name => name.EndsWith(".zip"));
            }
        }

        private static UpdateServer Serve(ShellRig rig)
        {
            var server = new UpdateServer(Directory.CreateDirectory(Path.Combine(rig.Data.Path, "UpdateServer")).FullName);
            // A single "UpdateUrl:" line; the caller disposes the returned server.
            File.WriteAllText(Path.Combine(rig.Data.Path, "ServiceSettings.config"), "UpdateUrl:" + server.Url + "\n");
            return server;
        }

        /// <summary>
        /// The size defaults to the package length; each hash byte becomes two lowercase hex
        /// digits, so bytes 0x0A and 0xFF give "0aff".
        /// </summary>
        private static void Publish(ShellRig rig, string manifestName, string packageName, string version, byte[] package, byte[] hash, int? size = null)
        {
            var folder = Path.Combine(rig.Data.Path, "UpdateServer");
            File.WriteAllBytes(Path.Combine(folder, packageName), package);
            var manifest = new XElement("manifest",
                new XElement("version", version),
                new XElement("FileSizeBytes", size ?? package.Length),
                new XElement("FileHash", string.Concat(hash.Select(b => b.ToString("x2")))));
            File.WriteAllText(Path.Combine(folder, manifestName), manifest.ToString());
        }

        /// <summary>
        /// Takes name and text pairs, so the arguments must come in even numbers; an odd count
        /// makes the read of the last text throw.
        /// </summary>
        private static byte[] Zip(params string[] namesAndTexts)
        {
            var stream = new MemoryStream();
            // Disposing the zip writer finishes the archive, and IsStreamOwner false leaves the
            // memory stream open for ToArray.
            using (var zip = new ZipOutputStream(stream) { IsStreamOwner = false })
            {
                for (var i = 0; i < namesAndTexts.Length; i += 2)
                {
                    var text = Encoding.ASCII.GetBytes(namesAndTexts[i + 1]);
                    zip.PutNextEntry(new ZipEntry(namesAndTexts[i]));
                    zip.Write(text, 0, text.Length);
                }
            }

            return stream.ToArray();
        }

        /// <summary>
        /// Waits until the software and firmware checks that were started have both ended.
        /// </summary>
        private static void AwaitChecks(ShellRig rig)
        {
            var mediator = rig.Container.Resolve<IUpdaterMediator>();
            var deadline = DateTime.UtcNow.AddSeconds(20);
            // None is taken as not yet started; any state other than None and DownloadInProgress
            // counts as ended, polled every 50 ms for up to 20 seconds.
            while (new[] { mediator.SoftwareUpdaterState, mediator.FirmwareUpdaterState }.Any(s => s == UpdateState.None || s == UpdateState.DownloadInProgress))
            {
                Assert.True(DateTime.UtcNow < deadline, "the update check did not end");
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Keeps the action given to Start and runs it only on Tick, so the test decides when the
        /// periodic check runs.
        /// </summary>
        private sealed class HourlyCaller : IPeriodicCaller
        {
            private Action _action;

            public TimeSpan Period { get; private set; }

            public void Start(TimeSpan period, Action action)
            {
                Period = period;
                _action = action;
            }

            public void Tick()
            {
                // Tick before Start would throw, as no action is held yet.
                _action();
            }
        }
    }
}
