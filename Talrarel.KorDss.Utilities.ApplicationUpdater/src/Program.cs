/*
 * Console entry point that applies a staged update. Once the helper reports the application
 * process as not running and the staging folder exists, it moves the staged files over the folder
 * that holds this executable, then deletes the staging folder.
 */
using System;
using System.IO;
using System.Reflection;
using Talrarel.KorDss.Utilities.ApplicationUpdater.Utility;

namespace Talrarel.KorDss.Utilities.ApplicationUpdater
{
    class Program
    {
        private const String ApplicationTitle = "KorDSS";
        private static readonly String DataDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\TALRAREL\\KorDSS";
        private static readonly String WorkingDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        private static readonly String TempDirectory = DataDirectory + "\\TempDirectory";

        static void Main(string[] args)
        {
            var moveProgram = new MoveUpdatedProgramFiles();

            if (UtilityHelpers.ProcessNotRunning(ApplicationTitle, 5000) && Directory.Exists(TempDirectory))
            {
                var filesMoved = moveProgram.MoveFiles(TempDirectory, WorkingDirectory);
                if (!filesMoved)
                {
                    Console.WriteLine("An error occured when trying to update some of the files.");
                    // Returning here keeps the staging folder with the files that failed to move,
                    // and prints the message shown above.
                    return;
                }

                Directory.Delete(TempDirectory, true);
            }
        }
    }
}
