/*
 * Copies files under two rules. OverWrite always replaces the destination, while Restore copies
 * only when no destination file exists yet.
 */
using System.IO;

namespace Talrarel.KorDss.Shell.Services
{
    public class FileCopier : IFileCopier
    {
        public void OverWrite(string source, string destination)
        {
            Copy(source, destination);
        }


        public void Restore(string source, string destination)
        {
            Copy(source, destination, replace: false);
        }


        private void Copy(string source, string destination, bool replace = true)
        {
            // With replace false, an existing destination is left untouched, so Restore keeps any
            // user edits.
            if (replace || !File.Exists(destination))
            {
                File.Copy(source, destination, overwrite: true);
            }            
        }
    }
}
