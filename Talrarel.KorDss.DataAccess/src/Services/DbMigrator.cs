/*
 * Brings an existing SQLite database file up to the current schema. The file path comes from the
 * path provider once, at construction, and the probe and the schema changes both connect through
 * the same connection string. MigrateIfNeededToNewerSchema probes for one marker column and
 * returns at once if it is present. Otherwise it copies the file aside, then adds seven columns
 * over one open connection. Only the marker is probed, so all seven columns are handled as a
 * single step: they are added together or not at all.
 */
using System;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using Talrarel.KorDss.Domain.Services;

namespace Talrarel.KorDss.DataAccess.Services
{
    public class DbMigrator
    {
        private readonly string _fullDbPath;
        private readonly string _connectionString;

        public DbMigrator(IPathProvider pathProvider)
        {
            // The raw path is kept apart from the connection string because BackupOldDb copies the
            // file by path.
            _fullDbPath = pathProvider.DatabaseFilePath;
            _connectionString = @"Data Source=" + _fullDbPath;
        }

        public void MigrateIfNeededToNewerSchema()
        {
            // The probe opens and closes its own connection, so the file is not held open by this
            // class while it is copied below.
            if (!MigrationIsNeeded())
                return;

            // The copy is made before any ALTER TABLE runs, so the saved file keeps the schema as
            // it was before the migration.
            BackupOldDb();

            using (SQLiteConnection sqLiteConnection = new SQLiteConnection(_connectionString))
            {
                sqLiteConnection.Open();

                // Each ALTER TABLE adds a VARCHAR(50) column with no default, so existing rows
                // keep their data and read NULL in the new column. Method is added here too, and
                // once it exists MigrationIsNeeded returns false on later runs.
                AddAveragingModeColumnToHandheldConfigEntityTable(sqLiteConnection);
                AddMethodColumnToGlpTable(sqLiteConnection);
                AddSensorValueStrColumnToGlpTable(sqLiteConnection);
                AddGainColumnToGlpTable(sqLiteConnection);
                AddCellConstColumnToGlpTable(sqLiteConnection);
                AddPreCalValueColumnToGlpTable(sqLiteConnection);
                AddCalOffsetColumnToGlpTable(sqLiteConnection);
            }

        }

        private void AddAveragingModeColumnToHandheldConfigEntityTable(SQLiteConnection sqLiteConnection)
        {
            const string addAveragingModeColumnCommandText =
                "ALTER TABLE HandheldConfigEntity ADD COLUMN AveragingMode VARCHAR(50);";
            using (SQLiteCommand command = new SQLiteCommand(addAveragingModeColumnCommandText, sqLiteConnection))
                command.ExecuteNonQuery();
        }

        private bool MigrationIsNeeded()
        {
            // CalPointEntity.Method is the marker. Its absence is taken to mean that none of the
            // columns added in MigrateIfNeededToNewerSchema are present yet.
            return !ColumnNameExists("CalPointEntity", "Method");
        }

        private bool ColumnNameExists(string tableName, string columnName)
        {
            using (SQLiteConnection remoteDbConnection = new SQLiteConnection(_connectionString))
            {
                remoteDbConnection.Open();

                // The rows are not read. The reader is used only for the column names, and looking
                // one up by name shows whether the column is present.
                string commandText = string.Format("select * from '{0}'", tableName);
                using (SQLiteCommand command = new SQLiteCommand(commandText, remoteDbConnection))
                using (SQLiteDataReader reader = command.ExecuteReader())
                    return reader.GetOrdinal(columnName) != -1;
            }
        }

        private void BackupOldDb()
        {
            // Every ".db" in the path is replaced, so "kor.db" becomes "kor - Copy.db".
            var backupDbPath = _fullDbPath.Replace(".db", " - Copy.db");
            // An existing backup is never overwritten, so the first saved copy survives later
            // attempts. If the database file is missing, nothing is copied.
            if (File.Exists(_fullDbPath) && !File.Exists(backupDbPath))
                File.Copy(_fullDbPath, backupDbPath);
        }

        private void AddCalOffsetColumnToGlpTable(SQLiteConnection sqLiteConnection)
        {
            var command = new SQLiteCommand(sqLiteConnection)
            {
                CommandText = "ALTER TABLE CalPointEntity ADD COLUMN CalOffset VARCHAR(50);"
            };
            command.ExecuteNonQuery();
        }

        private void AddPreCalValueColumnToGlpTable(SQLiteConnection sqLiteConnection)
        {
            const string addPreCalColumnCommandText =
                "ALTER TABLE CalPointEntity ADD COLUMN PreCalValue VARCHAR(50);";
            using (SQLiteCommand command = new SQLiteCommand(addPreCalColumnCommandText, sqLiteConnection))
                command.ExecuteNonQuery();
        }

        private void AddCellConstColumnToGlpTable(SQLiteConnection sqLiteConnection)
        {
            const string addCellConstColumnCommandText =
                "ALTER TABLE CalPointEntity ADD COLUMN CellConst VARCHAR(50);";
            using (SQLiteCommand command = new SQLiteCommand(addCellConstColumnCommandText, sqLiteConnection))
                command.ExecuteNonQuery();
        }

        private void AddGainColumnToGlpTable(SQLiteConnection sqLiteConnection)
        {
            const string addGainColumnCommandText = "ALTER TABLE CalPointEntity ADD COLUMN Gain VARCHAR(50);";
            using (SQLiteCommand command = new SQLiteCommand(addGainColumnCommandText, sqLiteConnection))
                command.ExecuteNonQuery();
        }

        private void AddMethodColumnToGlpTable(SQLiteConnection sqLiteConnection)
        {
            const string addMethodColumnCommandText =
                "ALTER TABLE CalPointEntity ADD COLUMN Method VARCHAR(50);";
            using (SQLiteCommand command = new SQLiteCommand(addMethodColumnCommandText, sqLiteConnection))
                command.ExecuteNonQuery();
        }

        private void AddSensorValueStrColumnToGlpTable(SQLiteConnection sqLiteConnection)
        {
            const string addSensorValueStrCommandText =
                "ALTER TABLE CalPointEntity ADD COLUMN SensorValueStr VARCHAR(50);";
            using (SQLiteCommand command = new SQLiteCommand(addSensorValueStrCommandText, sqLiteConnection))
                command.ExecuteNonQuery();
        }
    }
}
