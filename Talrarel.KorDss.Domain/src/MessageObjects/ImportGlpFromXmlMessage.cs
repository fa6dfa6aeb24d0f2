/*
 * Holds full file paths and a MultipleFileImportProgress callback; the constructor takes the paths
 * first but assigns the callback first, and the two assignments are independent, so their order
 * does not matter.
 */
namespace Talrarel.KorDss.Domain.MessageObjects
{
    using System;
    using System.Collections.Generic;
    using Services.Progress;

    public class ImportGlpFromXmlMessage
    {
        public Action<MultipleFileImportProgress> ProgressCallback { get; private set; }

        public List<String> FullFilepaths { get; private set; }

        public ImportGlpFromXmlMessage(List<String> fullFilepaths, Action<MultipleFileImportProgress> progressCallback)
        {
            this.ProgressCallback = progressCallback;
            this.FullFilepaths = fullFilepaths;
        }
    }
}
