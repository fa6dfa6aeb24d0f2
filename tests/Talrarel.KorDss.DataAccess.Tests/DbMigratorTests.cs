/*
 * Checks the schema migration on the seeded database, which the base class has already migrated
 * once. One test drops the seven columns the migration adds and runs the migrator again. It
 * expects the columns back, plus a backup copy of the file taken before the change. The other test
 * runs the migrator on the already migrated file and expects identical bytes and no backup.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using Talrarel.KorDss.DataAccess.Services;
using Xunit;

namespace Talrarel.KorDss.DataAccess.Tests
{
    public class DbMigratorTests : SeedDatabase
    {
        private static readonly string[] NewColumns =
            { "CalPointEntity.Method", "CalPointEntity.SensorValueStr", "CalPointEntity.Gain", "CalPointEntity.CellConst",
              "CalPointEntity.PreCalValue", "CalPointEntity.CalOffset", "HandheldConfigEntity.AveragingMode" };

        /// <summary>
        /// The backup sits beside the database with " - Copy" before the extension, so Main.db
        /// would give Main - Copy.db. Replace changes every ".db" in the path, folder names
        /// included.
        /// </summary>
        private string BackupPath { get { return Paths.DatabaseFilePath.Replace(".db", " - Copy.db"); } }

        private static List<string> Columns(string dbPath)
        {
            var columns = new List<string>();
            using (var connection = new SQLiteConnection("Data Source=" + dbPath))
            {
                connection.Open();
                foreach (var table in new[] { "CalPointEntity", "HandheldConfigEntity" })
                {
                    using (var command = new SQLiteCommand("PRAGMA table_info(" + table + ")", connection))
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            columns.Add(table + "." + reader.GetString(1));
                        }
                    }
                }
            }
            return columns;
        }

        [Fact]
        public void OlderSchemaGetsTheSevenColumnsAndABackup()
        {
            using (var connection = new SQLiteConnection("Data Source=" + Paths.DatabaseFilePath))
            {
                connection.Open();
                foreach (var column in NewColumns)
                {
                    var parts = column.Split('.');
                    // SQLite's ALTER TABLE drops one column per statement, so each column gets its
                    // own command.
                    using (var command = new SQLiteCommand("ALTER TABLE " + parts[0] + " DROP COLUMN " + parts[1], connection))
                    {
                        command.ExecuteNonQuery();
                    }
                }
            }

            new DbMigrator(Paths).MigrateIfNeededToNewerSchema();

            // Subset only requires the seven columns to be present; other columns may exist too.
            Assert.Subset(new HashSet<string>(Columns(Paths.DatabaseFilePath)), new HashSet<string>(NewColumns));
            // The backup still lacks Method, so it was copied before the columns were added.
            Assert.DoesNotContain("CalPointEntity.Method", Columns(BackupPath));
        }

        [Fact]
        public void MigratedDatabaseIsLeftAlone()
        {
            // Comparing the whole file before and after catches any change that alters its bytes.
            var before = File.ReadAllBytes(Paths.DatabaseFilePath);

            new DbMigrator(Paths).MigrateIfNeededToNewerSchema();

            Assert.Equal(before, File.ReadAllBytes(Paths.DatabaseFilePath));
            // No backup is made when nothing needs migrating.
            Assert.False(File.Exists(BackupPath));
        }
    }
}
