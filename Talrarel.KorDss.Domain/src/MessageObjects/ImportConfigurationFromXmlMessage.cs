/*
 * Pairs a List of file names with a MultipleFileImportProgress callback; the list reference is
 * kept as given, so changes made to it afterwards are visible here.
 */
namespace Talrarel.KorDss.Domain.MessageObjects
{   
    using System;
    using System.Collections.Generic;
    using KorDss.Domain.Services.Progress;

    public class ImportConfigurationFromXmlMessage
    {
        public List<String> FileNames { get; private set; }
        public Action<MultipleFileImportProgress> ProgressCallback { get; private set; }

        public ImportConfigurationFromXmlMessage(List<string> fileNames, Action<MultipleFileImportProgress> progressCallback)
        {
            FileNames = fileNames;
            ProgressCallback = progressCallback;
        }
    }
}
