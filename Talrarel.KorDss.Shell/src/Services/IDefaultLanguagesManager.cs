/*
 * Extends RestoreAll with a list of Files and an Overwrite for a single file.
 */
using System.Collections.Generic;

namespace Talrarel.KorDss.Shell.Services
{
    public interface IDefaultLanguagesManager : IDefaultFilesManager
    {
        IList<string> Files { get; }
        void Overwrite(string file);
    }
}
