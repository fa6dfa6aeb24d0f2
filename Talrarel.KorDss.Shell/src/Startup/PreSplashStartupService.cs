/*
 * Prepares the local file system before the splash screen. It creates the settings, data-files,
 * data, firmware, export and image directories, puts a database file in place from the backup copy
 * if none exists, then migrates the database schema when needed. Init runs these steps in that
 * fixed order. Most steps show a message box and rethrow a wrapped exception on failure, so
 * startup stops at the first failing step. The settings path comes from an injected provider, the
 * export path from the injected export setting, and every other path from a PathProvider created
 * per instance.
 */
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using Talrarel.KorDss.DataAccess.Services;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Shell.Files.Paths;
using Talrarel.KorDss.Shell.Settings;
using Talrarel.KorDss.Shell.Utility;

namespace Talrarel.KorDss.Shell.Startup
{
	public class PreSplashStartupService
	{
		private readonly IExportDirectorySettingProvider _exportDirectorySetting;
		private readonly ILocalAppDataTalrarelDirectoryProvider _localAppDataTalrarelDirectoryProvider;
		private readonly PathProvider _pathProvider = new PathProvider();

		public PreSplashStartupService(IExportDirectorySettingProvider exportDirectorySetting, ILocalAppDataTalrarelDirectoryProvider localAppDataTalrarelDirectoryProvider)
		{
			_localAppDataTalrarelDirectoryProvider = localAppDataTalrarelDirectoryProvider;
			_exportDirectorySetting = exportDirectorySetting;
		}

		public void Init()
		{
			InitializeSettingsDirectory();
			InitializeDataFilesDirectory();
			InitializeDataDirectory();
			InitializeFWDirectory();
			InitExportDirectory();
			InitializeImageDirectory();
			// The database copy must come before migration so that a freshly copied backup is also
			// brought to the newer schema.
			CopyDb();
			MigrateDbIfNeeded();
		}

		/// <summary>
		/// No handler here, so any exception from the migrator propagates as is, without a message
		/// box.
		/// </summary>
		private void MigrateDbIfNeeded()
		{
			var dbMigrator = new DbMigrator(_pathProvider);
			dbMigrator.MigrateIfNeededToNewerSchema();
		}

		private void InitializeSettingsDirectory()
		{
			try
			{
				var directoryInitializer = new DirectoryInitializer(_localAppDataTalrarelDirectoryProvider.AppDataTalrarelDirectory);
				directoryInitializer.Initialize();
			}
			catch (System.Exception ex)
			{
				System.Windows.MessageBox.Show("An error occurred when initializing the settings directory. Please contact your service representative.");
				throw new System.Exception("InitializeSettingsDirectory failed: '" + _localAppDataTalrarelDirectoryProvider.AppDataTalrarelDirectory + "'", ex);
			}
		}

		private void InitializeImageDirectory()
		{
			try
			{
				var directoryInitializer = new ImageDirectoryInitializer(_pathProvider.ImageDirectoryPath, _pathProvider.DefaultPictureName);
				directoryInitializer.Initialize();
			}
			catch (System.Exception ex)
			{
				System.Windows.MessageBox.Show("An error occurred when initializing the images directory. Please contact your service representative.");
				throw new System.Exception("DataDirectoryInitializer failed", ex);
			}
		}

		/// <summary>
		/// Unlike the other directory steps, errors here propagate unwrapped and show no message
		/// box.
		/// </summary>
		private void InitExportDirectory()
		{
			if (Directory.Exists(_exportDirectorySetting.ExportDirectory) == false)
			{
				Directory.CreateDirectory(_exportDirectorySetting.ExportDirectory);
			}
		}

		private void CopyDb()
		{
			try
			{
				string fullPath = _pathProvider.DatabaseFilePath;

				// An existing database is left untouched, so the backup is copied only when no
				// database file exists yet.
				if (File.Exists(fullPath))
				{
					return;
				}

				string backupPath = _pathProvider.BackupDatabaseFilePath;

				// File.Copy is called without overwrite, and access is widened only after a
				// successful copy.
				File.Copy(backupPath, fullPath);
				this.GrantEveryoneFullFileAccess(fullPath);
			}
			catch (System.Exception ex)
			{
				System.Windows.MessageBox.Show("An error occurred when copying the database. Please contact your service representative.");
				throw new System.Exception("CopyDbInitializer failed", ex);
			}
		}

		/// <summary>
		/// Reads the security descriptor through a DirectoryInfo at the given path and adds an
		/// allow rule. The rule gives the well-known world SID (Everyone) full control, with
		/// container and object inheritance and no further propagation. The descriptor is then
		/// written back.
		/// </summary>
		private void GrantEveryoneFullFileAccess(string fullPath)
		{
			var di = new DirectoryInfo(fullPath);
			DirectorySecurity directorySecurity = di.GetAccessControl();

			directorySecurity.AddAccessRule(new FileSystemAccessRule(
				   new SecurityIdentifier(WellKnownSidType.WorldSid, null),
				   FileSystemRights.FullControl,
				   InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
				   PropagationFlags.NoPropagateInherit,
				   AccessControlType.Allow));

			di.SetAccessControl(directorySecurity);
		}

		private void InitializeDataFilesDirectory()
		{
			try
			{
				var directoryInitializer = new DirectoryInitializer(_pathProvider.DataFilesPath);
				directoryInitializer.Initialize();
			}
			catch (System.Exception ex)
			{
				System.Windows.MessageBox.Show("An error occurred when initializing the data directory. Please contact your service representative.");
				throw new System.Exception("InitializeDataFilesDirectory failed: '" + _pathProvider.DataFilesPath + "'", ex);
			}
		}

		private void InitializeDataDirectory()
		{
			try
			{
				var directoryInitializer = new DirectoryInitializer(_pathProvider.DataDirectoryPath);
				directoryInitializer.Initialize();
			}
			catch (System.Exception ex)
			{
				System.Windows.MessageBox.Show("An error occurred when initializing the data directory. Please contact your service representative.");
				throw new System.Exception("InitializeDataDirectory failed: '" + _pathProvider.DataDirectoryPath + "'", ex);
			}
		}

		private void InitializeFWDirectory()
		{
			try
			{
				// FirmwareDirectory is a directory object, so its full name is passed to the
				// initializer.
				var directoryInitializer = new DirectoryInitializer(_pathProvider.FirmwareDirectory.FullName);
				directoryInitializer.Initialize();
			}
			catch (System.Exception ex)
			{
				System.Windows.MessageBox.Show("An error occurred when initializing the firmware directory. Please contact your service representative.");
				throw new System.Exception("InitializeFWDirectory failed: '" + _pathProvider.FirmwareDirectory + "'", ex);
			}
		}
	}
}
