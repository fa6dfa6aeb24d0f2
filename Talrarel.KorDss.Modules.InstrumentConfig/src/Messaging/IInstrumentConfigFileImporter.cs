/*
 * Declares importing a list of instrument configuration file paths, reporting progress through a
 * MultipleFileImportProgress callback.
 */
using System;
using System.Collections.Generic;
using Talrarel.KorDss.Domain.Services.Progress;

namespace Talrarel.KorDss.Modules.InstrumentConfig.Messaging
{
    public interface IInstrumentConfigFileImporter
    {
        void Import(
            List<string> filepaths, 
            Action<MultipleFileImportProgress> progressCallback);
    }
}
