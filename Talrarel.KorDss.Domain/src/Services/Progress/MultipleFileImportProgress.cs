/*
 * Turns a multi-file progress snapshot into the text shown during import, computing Message once
 * in the constructor. While overall progress is below the maximum, it shows the file number, the
 * file count and a wait note. Once complete, it lists failed file names under an error heading, or
 * shows a success line if there are none. IsComplete and Progress keep reading the wrapped
 * MultipleFileProgress, so later changes to it alter those but not Message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrarel.KorDss.Domain.Localization;

namespace Talrarel.KorDss.Domain.Services.Progress
{
    public class MultipleFileImportProgress : IImportProgressMessage
    {
        private readonly MultipleFileProgress _progress;
        private readonly IShellTranslations _translations;

        public string Message { get; protected set; }

        public MultipleFileImportProgress(MultipleFileProgress progress,
            IEnumerable<string> failedFiles,
            IShellTranslations translations)
        {
            if (progress == null) { throw new ArgumentNullException("progress"); }
            if (translations == null) { throw new ArgumentNullException("translations"); }
            _progress = progress;
            _translations = translations;

            // A null failure list becomes empty, so a complete import given no list reports
            // success.
            FailedFiles = failedFiles ?? new List<string>();

            // Runs last because it reads _progress, _translations and FailedFiles set above.
            SetMessage();
        }

        public bool IsComplete
        {
            // True only when the rounded overall progress reaches exactly the maximum value.
            get { return _progress.OverallProgress.Value == Percentage.Max.Value; }
        }

        public Percentage Progress
        {
            get { return _progress.OverallProgress; }
        }

        private IEnumerable<string> FailedFiles { get; set; }

        private void SetMessage()
        {
            if (IsComplete == false)
            {
                SetProgressMessage();
                return;
            }

            if (FailedFiles.Any())
            {
                SetFileErrorMessage();
                return;
            }

            SetSuccessMessage();
        }

        private void SetSuccessMessage()
        {
            Message = _translations.AllFilesWereImportedSuccessfully;
        }

        private void SetProgressMessage()
        {
            // Example: file 2 of 5 gives the importing text, " 2 / 5", a line break, then the wait
            // text.
            Message = string.Concat(_translations.ImportingFile, " ", _progress.FileNumber,
                                    " / ", _progress.FileCount, Environment.NewLine,
                                    _translations.PleaseWaitForTheImportingProcessToComplete);
        }

        private void SetFileErrorMessage()
        {
            Message = _translations.TheFollowingFilesCouldNotBeImported;
            // Each failed file name goes on its own line below the heading.
            foreach (var failedFile in FailedFiles)
            {
                Message += Environment.NewLine + failedFile;
            }
        }
    }
}
