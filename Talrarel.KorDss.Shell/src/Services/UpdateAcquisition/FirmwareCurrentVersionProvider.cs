using System.IO;
using System.Xml.Linq;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Shell.Files.Paths;

namespace Talrarel.KorDss.Shell.Services.UpdateAcquisition
{
    internal class FirmwareCurrentVersionProvider : ICurrentVersionProvider
    {
        private readonly ILocalManifestPathProvider _localManifestPathProvider;

        public FirmwareCurrentVersionProvider(ILocalManifestPathProvider localManifestPathProvider)
        {
            _localManifestPathProvider = localManifestPathProvider;
        }

        private string GetLatestPackageVersionDownloaded()
        {
            var versionFromManifestFile = "0.0.0.0";
            var firmwareManifestFilePath = _localManifestPathProvider.ManifestFilePath;
            if (!File.Exists(firmwareManifestFilePath))
                return versionFromManifestFile;

            using (var sw = new System.IO.StreamReader(firmwareManifestFilePath))
            {
                // A manifest file that is not well-formed XML throws here and is not caught.
                var manifestDoc = XDocument.Parse(sw.ReadToEnd());

                if (manifestDoc.Root == null)
                    return versionFromManifestFile;

                var versionNode = manifestDoc.Root.Element("version");
                if (versionNode != null)
                    versionFromManifestFile = versionNode.Value;
            }

            return versionFromManifestFile;
        }

        public SoftwareVersion CurrentVersion
        {
            get
            {
                // Nothing is cached, so a manifest replaced on disk is picked up by the next get.
                var version = GetLatestPackageVersionDownloaded();
                return new SoftwareVersion(version);
            }
        }
    }
}
