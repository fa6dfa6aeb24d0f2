/*
 * Defines an import process that takes a set of log file names, reports multi-file progress
 * through a callback, and raises a completion event.
 */
using System;
using System.Collections.Generic;
using Talrarel.KorDss.Domain.Services.Progress;

namespace Talrarel.KorDss.Modules.DataView.Services
{
    public interface IExoBinaryLogImportProcess
    {
        void Import(IEnumerable<string> fileNames, Action<MultipleFileImportProgress> progressCallback);

        event ExoBinaryLogFileImportCompleteEventHandler ExoBinaryLogFileImportCompleteEvent;
    }
}
