using System;
using System.Data.SQLite;
using System.IO;
using Talrarel.KorDss.DataAccess.Services;
using Talrarel.KorDss.Domain.Services;
using Xunit;

// Every test points the program's one data folder (CommonConst.DataDirectoryPath) at its own.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Talrarel.KorDss.DataAccess.Tests
{
    /// <summary>
    /// A data folder of its own holding a fresh copy of the shipped seed database, started as
    /// PreSplashStartupService starts it (copied from beside the executable, then migrated if
    /// needed), and the unit of work factory the shell registers over it.
    /// </summary>
    public class SeedDatabase : IDisposable
    {
        public SeedDatabase()
        {
            CommonConst.DataDirectoryPath = Path.Combine(Path.GetTempPath(), "KorDss.DataAccess.Tests", Guid.NewGuid().ToString("N"));
            Paths = new PathProvider();
            Directory.CreateDirectory(Paths.DataFilesPath);
            File.Copy(Paths.BackupDatabaseFilePath, Paths.DatabaseFilePath);
            new DbMigrator(Paths).MigrateIfNeededToNewerSchema();
            // The connection string as Level3NHibernateHelper, the shell's INHibernateHelper, gives it.
            UnitOfWorkFactory = new UnitOfWorkFactory(new NHibernateHelper(string.Format("Data Source={0}\\MainDB_v2.3.db", CommonConst.DataDirectoryPath)));
        }

        public PathProvider Paths { get; private set; }

        public IUnitOfWorkFactory UnitOfWorkFactory { get; private set; }

        public void Dispose()
        {
            SQLiteConnection.ClearAllPools();
            Directory.Delete(Paths.DataDirectoryPath, true);
        }
    }
}
