/*
 * Builds MultipleFileImportProgress messages with one shared translation source, so callers pass
 * only the progress snapshot and optional failed files. A null translations argument is not caught
 * here, but it makes every Create call throw.
 */
using System.Collections.Generic;
using Talrarel.KorDss.Domain.Localization;

namespace Talrarel.KorDss.Domain.Services.Progress
{
    public class MultipleFileImportProgressFactory
    {
        private readonly IShellTranslations _translations;

        public MultipleFileImportProgressFactory(IShellTranslations translations)
        {
            _translations = translations;
        }

        public MultipleFileImportProgress Create(MultipleFileProgress progress, IEnumerable<string> failedFiles = null)
        {
            return new MultipleFileImportProgress(progress,
                                                  failedFiles,
                                                  _translations);
        }
    }
}
