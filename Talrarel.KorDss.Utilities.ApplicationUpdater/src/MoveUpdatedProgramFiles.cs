/*
 * Moves an update's file tree from a staging folder into a target folder, going into subfolders
 * before the files at each level. Failures are gathered into one flag rather than thrown, so one
 * bad file does not stop the rest from moving.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Talrarel.KorDss.Utilities.ApplicationUpdater
{
    public class MoveUpdatedProgramFiles
    {
        /// <summary>
        /// Moves the contents of sourceDirectory into destinationDirectory, keeping the folder
        /// tree. Subdirectories go first, depth-first, creating any that are missing. Returns false
        /// if any file at this level or below failed to delete or move.
        /// </summary>
        public Boolean MoveFiles(String sourceDirectory, String destinationDirectory)
        {
            var directoryInfo = new DirectoryInfo(sourceDirectory);
            var subDirectories = directoryInfo.GetDirectories();
            var errorMoving = false;

            foreach (var subDirectory in subDirectories)
            {
                if (!Directory.Exists(destinationDirectory + "\\" + subDirectory.Name))
                {
                    Directory.CreateDirectory(destinationDirectory + "\\" + subDirectory.Name);
                }
                // The |= keeps a failure from any subfolder while the remaining sibling folders
                // are still processed.
                errorMoving |= !MoveFiles(sourceDirectory + "\\" + subDirectory.Name, destinationDirectory + "\\" + subDirectory.Name);
            }

            var files = (directoryInfo.GetFiles()).ToList();

            foreach (var file in files)
            {
                var destFile = destinationDirectory + "\\" + file.Name;

                // Files whose name contains the running assembly's name stay in the source folder
                // and are not counted as errors.
                if (file.Name.Contains(Assembly.GetExecutingAssembly().GetName().Name))
                {
                    continue;
                }

                try
                {
                    // File.Move throws when the target already exists, so the old copy is deleted
                    // first; a failed delete is recorded and the move is still attempted.
                    if (File.Exists(destFile))
                    {
                        File.Delete(destFile);
                    }
                }
                catch
                {
                    errorMoving = true;
                }

                try
                {
                    File.Move(file.FullName, destFile);
                }
                catch
                {
                    errorMoving = true;
                }
            }

            return !errorMoving;
        }
    }
}
