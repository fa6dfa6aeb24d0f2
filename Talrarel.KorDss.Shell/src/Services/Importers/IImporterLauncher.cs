/*
 * Launches an importer, reporting IImportProgressMessage values through the given callback.
 */
using System;
using Talrarel.KorDss.Domain.Services.Progress;

namespace Talrarel.KorDss.Shell.Services.Importers
{
    public interface IImporterLauncher
    {
        void Launch(Action<IImportProgressMessage> progressCallback);
    }
}
