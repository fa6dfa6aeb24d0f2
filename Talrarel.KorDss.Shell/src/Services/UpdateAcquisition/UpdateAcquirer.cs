/*
 * Runs one update attempt: it fetches the manifest, compares its version with the running version,
 * downloads the package, waits until the package matches the manifest, unzips it into the prepared
 * folder and removes the downloaded archive. Progress is reported through UpdateState, which moves
 * to DownloadInProgress and then to Error, UpToDate or UpdatePreparedForApplication. The locations
 * provider supplies every URI and path, keyed by the manifest's version, so the same version must
 * be used for download, verification, extraction and deletion.
 */
using System;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using Talrarel.Common.Utilities;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Shell.Files.Paths;

namespace Talrarel.KorDss.Shell.Services.UpdateAcquisition
{
	public class UpdateAcquirer : NotifyPropertyChangedBase, IUpdateAcquirer
	{
		private readonly IUpdateLocationsProvider _updateLocationsProvider;
		private readonly IManifestFetcher _manifestFetcher;
		private readonly IFileFetcher _fileFetcher;
		private readonly IFileManifestVerifier _fileManifestVerifier;
		private readonly ICurrentVersionProvider _currentVersionProvider;
		private readonly IFileUnzipper _fileUnzipper;

	    private UpdateState _updateState;
        public UpdateState UpdateState
        {
            get { return _updateState;}
            // The setter is private, so only this class moves the state. Changes go through the
            // base class's SetField with this property's expression.
            private set { SetField(ref _updateState, value, () => UpdateState);}
        }

	    public UpdateAcquirer(IUpdateLocationsProvider updateLocationsProvider, 
            IManifestFetcher manifestFetcher,
            ICurrentVersionProvider currentVersionProvider,
            IFileFetcher fileFetcher, 
            IFileManifestVerifier fileManifestVerifier,
            IFileUnzipper fileUnzipper)
		{
			_updateLocationsProvider = updateLocationsProvider;
			_manifestFetcher = manifestFetcher;
			_fileFetcher = fileFetcher;
			_fileManifestVerifier = fileManifestVerifier;
			_currentVersionProvider = currentVersionProvider;
			_fileUnzipper = fileUnzipper;
		}

		public void AcquireUpdate()
		{
			// Once a package has been prepared, further calls return at once and the state stays
			// UpdatePreparedForApplication.
			if (UpdateAlreadyDownloaded) { return; }
			SetState(UpdateState.DownloadInProgress);

            var tryManifest = GetManifest();
            // A manifest that could not be fetched or parsed arrives here as an empty Maybe.
            if (!tryManifest.Any())            
            {
                SetState(UpdateState.Error);
                return;
            }

			var manifest = tryManifest.Single();
			var requiresUpdate = RequiresUpdate(manifest);
			if (!requiresUpdate)
			{
				SetState(UpdateState.UpToDate);
				return;
			}

		    // The finally block deletes the downloaded archive after every outcome, including
		    // success, because by then its contents have been unzipped. Any exception sets Error
		    // and is rethrown to the caller.
		    try
		    {
		        GetPackage(manifest.SoftwareVersion);
		        bool updatePackageValid = IsPackageValid(manifest);
		        if (!updatePackageValid)
		        {
		            SetState(UpdateState.Error);
		            return;
		        }
                ExtractPackage(manifest.SoftwareVersion);
                SetState(UpdateState.UpdatePreparedForApplication);
            }
            catch
            {
                SetState(UpdateState.Error);
                throw;
            }
            finally
		    {
		        DeletePackage(manifest.SoftwareVersion);
		    }            
		}

        public bool UpdateAlreadyDownloaded
		{
            get { return UpdateState == UpdateState.UpdatePreparedForApplication; }
		}

		private Maybe<Manifest> GetManifest()
		{
			return _manifestFetcher.FetchManifest(_updateLocationsProvider.ManifestUri);
		}

		private bool RequiresUpdate(Manifest manifest)
		{
			// An update is needed only when the running version is below the manifest's version.
			// An equal or newer current version ends as UpToDate.
			return SoftwareVersionExtensions.IsLessThan(CurrentVersion, manifest.SoftwareVersion);
		}

		private SoftwareVersion CurrentVersion
		{
			get { return _currentVersionProvider.CurrentVersion; }
		}
        
        private void SetState(UpdateState state)
        {            
            UpdateState = state;
        }

        private void GetPackage(SoftwareVersion version)
        {
            var packageFileUri = _updateLocationsProvider.GetPackageSourceUri(version);
            var packageDownloadDestinationFilePath = _updateLocationsProvider.GetPackageDownloadDestinationFilePath(version);
			_fileFetcher.Fetch(packageFileUri, packageDownloadDestinationFilePath);
		}

		private bool IsPackageValid(Manifest manifest)
		{
			var packageFilePath = _updateLocationsProvider.GetPackageDownloadDestinationFilePath(manifest.SoftwareVersion);

			// Polls the verifier every 100 ms until it accepts the file or 2.5 seconds pass.
			// Because the fetcher discards its errors, a failed download shows up here as a
			// missing or mismatched file.
			var timeOutTimeExact = DateTime.UtcNow + new TimeSpan(0, 0, 0, 0, 2500);
            while (!_fileManifestVerifier.IsValid(packageFilePath, manifest))
            {
                if (DateTime.UtcNow > timeOutTimeExact)
                    return false;

                Thread.Sleep(100);
            }
			return true;
		}

        private void ExtractPackage(SoftwareVersion version)
        {
            var zipFilePath = _updateLocationsProvider.GetPackageDownloadDestinationFilePath(version);
            var destinationDirectory = _updateLocationsProvider.PackageUnzipDestinationDirectoryPath;
            if (!Directory.Exists(destinationDirectory))
            {
                Directory.CreateDirectory(destinationDirectory);
            }
            // The folder is emptied first so that files from an earlier package cannot remain
            // beside the new ones.
            DeleteDirectoryContents(destinationDirectory);
            _fileUnzipper.Extract(zipFilePath, destinationDirectory);
        }

        private void DeletePackage(SoftwareVersion version)
        {
            var path = _updateLocationsProvider.GetPackageDownloadDestinationFilePath(version);
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// Removes the top-level files and then each subfolder recursively, leaving the folder
        /// itself in place.
        /// </summary>
        private void DeleteDirectoryContents(string destinationDirectory)
        {
            foreach (var file in Directory.EnumerateFiles(destinationDirectory))
            {
                File.Delete(file);
            }

            foreach (var directory in Directory.EnumerateDirectories(destinationDirectory))
            {
                Directory.Delete(directory, true);
            }
        }
	}
}
