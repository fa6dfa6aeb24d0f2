/*
 * Imports binary log files one after another: for each file it reports start-of-file progress,
 * parses the file into measurement sessions, saves each session to the repository and records the
 * file as errored when the parser logged failures or returned no sessions. The constructor
 * subscribes to the parser's progress event, and that handler builds mid-file reports from the
 * fields Import sets: current file, file list, errored names and callback. Those fields must
 * therefore be set before Parse runs. After the last file, a final progress report is sent and the
 * completion event is raised.
 */
namespace Talrarel.KorDss.Modules.DataView.Services
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using Talrarel.KorDss.Domain;
    using Talrarel.KorDss.Domain.Interfaces;
    using Talrarel.KorDss.Domain.Interfaces.Repositories;
    using Talrarel.KorDss.Domain.Models;
    using Talrarel.KorDss.Domain.Services;
    using Talrarel.KorDss.Domain.Services.Progress;
    using System.IO;

    public class ExoBinaryLogImportProcess : IExoBinaryLogImportProcess
    {
        /// <summary>
        /// Holds the file list of the current Import; its order gives each file's 1-based number in
        /// progress reports, and the parser event handler reads it.
        /// </summary>
        private IList<string> _importingFileNamesList = new List<string>();
        /// <summary>
        /// Filled through the parser's out parameter for the file just parsed and replaced on every
        /// file.
        /// </summary>
        private FailureLog _failLog;
        private string _currentImportFileName;
        private readonly IMultiSensorParameterMeasurementSessionRepository _multiSensorParameterMeasurementSessionRepository;
        private readonly MultipleFileImportProgressFactory _progressFactory;
        private readonly IExoBinaryLogFileParser _exoBinaryLogFileParser;
        /// <summary>
        /// The callback and errored names are kept in fields because parser progress events carry
        /// only a percentage, yet each report needs them.
        /// </summary>
        private Action<MultipleFileImportProgress> _progressCallback;
        private List<string> _erroredFiles;

        public ExoBinaryLogImportProcess(IExoBinaryLogFileParser exoBinaryLogFileParser, IMultiSensorParameterMeasurementSessionRepository multiSensorParameterMeasurementSessionRepository, MultipleFileImportProgressFactory progressFactory)
        {
            _multiSensorParameterMeasurementSessionRepository = multiSensorParameterMeasurementSessionRepository;
            _progressFactory = progressFactory;
            _exoBinaryLogFileParser = exoBinaryLogFileParser;
            // Once subscribed, every Parse call on this parser sends its progress through this
            // instance's fields.
            _exoBinaryLogFileParser.ProgressChangedEvent += BinarySensorDataStreamParserOnProgressChanged;
        }

        private void BinarySensorDataStreamParserOnProgressChanged(object sender, ProgressChangedEventArgs progressChangedEventArgs)
        {
            // The parser's ProgressPercentage becomes the current file's progress; file number and
            // count come from the fields.
            var progress = new Percentage(progressChangedEventArgs.ProgressPercentage);
            UpdateMidFileProgress(
                _currentImportFileName, _importingFileNamesList, _erroredFiles, progress, _progressCallback);
        }

        public void Import(IEnumerable<string> fileNames, Action<MultipleFileImportProgress> progressCallback)
        {
            if (fileNames == null)
            {
                throw new ArgumentNullException("fileNames");
            }

            if (progressCallback == null)
            {
                throw new ArgumentNullException("progressCallback");
            }
            // Materialised once, so the caller's sequence is enumerated a single time and IndexOf
            // can locate files later.
            var fileNamesList = fileNames.ToList();

            _importingFileNamesList = fileNamesList;
            _progressCallback = progressCallback;
            // A new list on each Import, so names that errored in an earlier run are not reported
            // again.
            _erroredFiles = new List<string>();
            List<MultiSensorParameterMeasurementSession> parsedSessions;
            foreach (var fileName in _importingFileNamesList)
            {
                _currentImportFileName = fileName;
                UpdateProgressForNewFile(fileName, _importingFileNamesList, _erroredFiles, progressCallback);

                parsedSessions = _exoBinaryLogFileParser.Parse(fileName, out _failLog).ToList();

                foreach (var session in parsedSessions)
                {
                    _multiSensorParameterMeasurementSessionRepository.Save(session);
                }

                // A file counts as errored if failures were logged or it yielded no sessions; any
                // sessions parsed are saved before this check either way. Only the name without
                // its directory is kept.
                if (_failLog.DoFailuresExist || !parsedSessions.Any())
                {
                    _erroredFiles.Add(Path.GetFileName(fileName));
                }
            }

            UpdateProgressForComplete(_erroredFiles, progressCallback);
        }

        public event ExoBinaryLogFileImportCompleteEventHandler ExoBinaryLogFileImportCompleteEvent;

        private void UpdateProgressForNewFile(
            string filepath, IList<string> filepaths, IEnumerable<string> failedFiles, Action<MultipleFileImportProgress> progressCallback)
        {
            UpdateMidFileProgress(filepath, filepaths, failedFiles, Percentage.Min, progressCallback);
        }

        private void UpdateMidFileProgress(
            string filepath, IList<string> filepaths, IEnumerable<string> failedFiles, Percentage currentFileProgress, Action<MultipleFileImportProgress> progressCallback)
        {
            // IndexOf is 0-based, so the second of three files reports file 2 of 3; if a path
            // appears twice, the number of its first occurrence is reported.
            var fileNumber = filepaths.IndexOf(filepath) + 1;
            UpdateProgress(fileNumber, filepaths.Count, failedFiles, currentFileProgress, progressCallback);
        }

        private void UpdateProgressForComplete(IEnumerable<string> failedFiles, Action<MultipleFileImportProgress> progressCallback)
        {
            // The final report is 1 of 1 at Percentage.Max with the full errored list, and the
            // completion event fires only when a handler is attached.
            UpdateProgress(1, 1, failedFiles, Percentage.Max, progressCallback);
            if (ExoBinaryLogFileImportCompleteEvent != null) ExoBinaryLogFileImportCompleteEvent();
        }

        private void UpdateProgress(int fileNumber, int fileCount, IEnumerable<string> failedFiles, Percentage currentFileProgress, Action<MultipleFileImportProgress> progressCallback)
        {
            // Every report pairs per-file progress with the failed names through the factory and
            // is passed straight to the callback.
            var progress = _progressFactory.Create(new MultipleFileProgress(fileNumber, fileCount, currentFileProgress), failedFiles);
            progressCallback(progress);
        }
    }
}
