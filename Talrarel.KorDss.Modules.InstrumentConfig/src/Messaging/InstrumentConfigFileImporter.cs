/*
 * Imports a batch of instrument configuration files one at a time, saving each parsed
 * configuration to the repository and reporting progress through a callback. A file whose import
 * or save throws is recorded by file name, and the loop moves on to the next file. Progress is
 * sent before each file at the minimum percentage and once more at the end at the maximum, each
 * report carrying the failed names so far.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Talrarel.KorDss.Domain.Interfaces.Repositories;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Domain.Services.Progress;
using Talrarel.KorDss.Modules.InstrumentConfig.Services;

namespace Talrarel.KorDss.Modules.InstrumentConfig.Messaging
{
    public class InstrumentConfigFileImporter : IInstrumentConfigFileImporter
    {
        private readonly MultipleFileImportProgressFactory _progressFactory;
        private readonly IInstrumentConfigPorter _instrumentConfigPorter;
        private readonly IConfigurationRepository _configurationRepository;

        public InstrumentConfigFileImporter(
            IInstrumentConfigPorter instrumentConfigPorter,
            IConfigurationRepository configurationRepository,
            MultipleFileImportProgressFactory progressFactory)
        {
            _progressFactory = progressFactory;
            _instrumentConfigPorter = instrumentConfigPorter;
            _configurationRepository = configurationRepository;
        }

        /// <summary>
        /// For two paths where the second fails, the callback gets file 1 of 2, then 2 of 2, then a
        /// final 1 of 1 at the maximum listing the second file's name.
        /// </summary>
        public void Import(List<string> filepaths, Action<MultipleFileImportProgress> progressCallback)
        {
            var failedFiles = new List<string>();

            foreach (var filepath in filepaths)
            {
                UpdateProgress(filepath, filepaths, failedFiles, progressCallback);
                try
                {
                    var instrumentConfiguration = _instrumentConfigPorter.Import(filepath);
                    _configurationRepository.Save(instrumentConfiguration);
                }
                catch
                {
                    // Any exception is caught here, and only the file name, without its directory,
                    // is kept for the progress report.
                    failedFiles.Add(Path.GetFileName(filepath));
                }
            }
            
            UpdateProgress_Complete(failedFiles, progressCallback);
        }

        private void UpdateProgress(
            string filepath,
            List<string> filepaths,
            IEnumerable<string> failedFiles,
            Action<MultipleFileImportProgress> progressCallback)
        {
            // IndexOf returns the first match, so a path listed twice reports the number of its
            // first position; the +1 makes numbering start at 1.
            var fileNumber = filepaths.IndexOf(filepath) + 1;

            UpdateProgress(fileNumber, filepaths.Count, failedFiles, Percentage.Min, progressCallback);
        }

        private void UpdateProgress_Complete(
            IEnumerable<string> failedFiles,
            Action<MultipleFileImportProgress> progressCallback)
        {
            // Reporting one of one at the maximum percentage makes the final report show
            // completion however many files the batch held.
            const int fileCount = 1;
            UpdateProgress(fileCount, fileCount, failedFiles, Percentage.Max, progressCallback);
        }

        private void UpdateProgress(
            int fileNumber,
            int fileCount,
            IEnumerable<string> failedFiles,
            Percentage currentFileProgress,
            Action<MultipleFileImportProgress> progressCallback)
        {
            var progress = _progressFactory.Create(
                new MultipleFileProgress(fileNumber, fileCount, currentFileProgress),
                failedFiles);

            progressCallback(progress);
        }
    }
}
