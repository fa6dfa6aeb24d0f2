/*
 * Bundles a sequence of file names with a callback that takes MultipleFileImportProgress; both are
 * set once by the constructor and are read-only from outside.
 */
namespace Talrarel.KorDss.Domain.MessageObjects
{
    using System;
    using System.Collections.Generic;
    using Services.Progress;

    public class ImportBinarySensorDataMessage
    {
        public IEnumerable<String> FileNames { get; private set; }
        public Action<MultipleFileImportProgress> ProgressCallback { get; private set; }

        public ImportBinarySensorDataMessage(IEnumerable<String> fileNames, Action<MultipleFileImportProgress> progressCallback)
        {
            FileNames = fileNames;
            ProgressCallback = progressCallback;
        }
    }
}
