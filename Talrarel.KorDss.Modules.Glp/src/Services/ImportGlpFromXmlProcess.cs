/*
 * Imports XML files one at a time through the converter and records the names of files whose
 * import returns false. Before each file it reports that file's progress at the minimum, and after
 * the loop it reports the maximum; every report carries the failures gathered so far. The progress
 * helpers read the list, callback, current path and failures from the fields, so those fields must
 * be set before any report.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrarel.KorDss.Domain.Services.Progress;

namespace Talrarel.KorDss.Modules.Glp.Services
{
    internal class ImportGlpFromXmlProcess : IImportGlpFromXmlProcess
    {
        private readonly IXmlToGlpConverter _xmlToGlpConverter;
        private readonly MultipleFileImportProgressFactory _progressFactory;

        private IList<string> _filePaths;
        private Action<MultipleFileImportProgress> _progressCallback;
        private string _currentFile;
        private List<string> _failedFiles;

        public ImportGlpFromXmlProcess(IXmlToGlpConverter xmlToGlpConverter, MultipleFileImportProgressFactory progressFactory)
        {
            _xmlToGlpConverter = xmlToGlpConverter;
            _progressFactory = progressFactory;
        }

        public void ImportGlpFromXml(IEnumerable<string> fullFilepaths, Action<MultipleFileImportProgress> progressCallback)
        {
            if(fullFilepaths == null) throw new ArgumentNullException("fullFilepaths");
            if(progressCallback == null) throw new ArgumentNullException("progressCallback");

            // The sequence is copied to a list so it is enumerated once, and so UpdateProgress can
            // use IndexOf and Count.
            _filePaths = fullFilepaths.ToList();
            _progressCallback = progressCallback;

            _failedFiles = new List<string>();

            foreach(var filepath in _filePaths)
            {
                _currentFile = filepath;
                UpdateProgressForNewFile();

                var success = _xmlToGlpConverter.Import(filepath);
                if(!success)
                {
                    // Only the file name is recorded, not the full path.
                    _failedFiles.Add(Path.GetFileName(filepath));
                }
            }

            UpdateProgressForComplete();
        }

        private void UpdateProgressForNewFile()
        {
            UpdateProgress(KorDss.Domain.Services.Percentage.Min);
        }

        private void UpdateProgressForComplete()
        {
            UpdateProgress(KorDss.Domain.Services.Percentage.Max);
        }

        private void UpdateProgress(KorDss.Domain.Services.Percentage currentFileProgress)
        {
            // The position is 1-based. With three paths, the second gives 1 + 1 = 2 and is
            // reported as 2 of 3. If a path appears more than once, the position of its first
            // occurrence is used.
            var currentFileNumber = checked(_filePaths.IndexOf(_currentFile) + 1);

            var progressObject = _progressFactory.Create(new MultipleFileProgress(currentFileNumber, _filePaths.Count, currentFileProgress), _failedFiles);

            _progressCallback(progressObject);
        }
    }
}
