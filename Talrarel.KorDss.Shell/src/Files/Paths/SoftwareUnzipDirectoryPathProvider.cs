using Talrarel.KorDss.Domain.Services;

namespace Talrarel.KorDss.Shell.Files.Paths
{
    /// <summary>
    /// Software packages are unzipped into the temporary folder, from which ApplicationUpdater moves
    /// them beside the program once it has exited.
    /// </summary>
    public class SoftwareUnzipDirectoryPathProvider : IUnzipDirectoryPathProvider
    {
        private readonly IPathProvider _pathProvider;

        public SoftwareUnzipDirectoryPathProvider(IPathProvider pathProvider)
        {
            _pathProvider = pathProvider;
        }

        /// <summary>
        /// The temporary folder in the data folder.
        /// </summary>
        public string UnzipDirectoryPath
        {
            get { return _pathProvider.TempDirectoryPath; }
        }
    }
}
