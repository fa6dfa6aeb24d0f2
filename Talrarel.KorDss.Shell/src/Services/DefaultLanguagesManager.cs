/*
 * Keeps the list of installed default language XML files and copies them into the user's language
 * directory through an IFileCopier. Overwrite replaces one user file. RestoreAll hands every
 * default file to the copier's Restore call. Files are matched by file name alone, so a caller may
 * pass a full path or a bare name.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrarel.KorDss.Shell.Services;

namespace Talrarel.KorDss.Shell.Services
{
    public class DefaultLanguagesManager : IDefaultLanguagesManager
    {
        private readonly string _userLanguagesDirectory;
        private readonly IFileCopier _fileCopier;


        public DefaultLanguagesManager(string defaultLanguagesDirectory, string userLanguagesDirectory, IFileCopier fileCopier)
        {
            _userLanguagesDirectory = userLanguagesDirectory;
            _fileCopier = fileCopier;

            // The list is read once, from the top level of the directory only, so files added
            // later are not seen. Directory.GetFiles throws if the directory does not exist.
            Files = Directory.GetFiles(defaultLanguagesDirectory, "*.xml").ToList();
        }


        public IList<string> Files { get; private set; }


        public void Overwrite(string file)
        {
            _fileCopier.OverWrite(GetFileSource(file), GetFileDestination(file));
        }


        private string GetFileDestination(string fileName)
        {
            return Path.Combine(_userLanguagesDirectory, Path.GetFileName(fileName));
        }


        private string GetFileSource(string fileName)
        {
            // Only the file names are compared. For example, "C:\\Users\\x\\de-DE.xml" selects the
            // default "...\\de-DE.xml". First throws InvalidOperationException when no default
            // file has that name.
            return Files.Where(x => Path.GetFileName(x) == Path.GetFileName(fileName)).First();
        }

        public void RestoreAll()
        {
            foreach (var langFile in Files)
            {
                _fileCopier.Restore(GetFileSource(langFile), GetFileDestination(langFile));
            }
        }
    }
}
