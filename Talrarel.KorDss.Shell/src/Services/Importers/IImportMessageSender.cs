/*
 * Sends a list of file names to import, reporting MultipleFileImportProgress through the given
 * callback.
 */
using System.Collections.Generic;
using Talrarel.KorDss.Domain.Services.Progress;

namespace Talrarel.KorDss.Shell.Services.Importers
{
    public interface IImportMessageSender
    {
        void Send(List<string> fileNames, System.Action<MultipleFileImportProgress> progressCallback);
    }
}
