/*
 * Builds a yes/no notification that lists the CSV files which could not be downloaded and
 * processed, and asks whether to delete them. The constructor composes the message once from
 * translated text and the file names. The title is read from the translations on every access.
 * Answering yes runs the callback the caller supplied, and answering no does nothing.
 */
using System;
using System.Collections.Generic;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Domain.Localization;

namespace Talrarel.KorDss.Shell.Notifications
{
    public class CsvSyncErrorNotification : IYesNoNotification
    {
        private readonly IShellTranslations _translations;
        private readonly Action _onYes;

        public string Title
        {
            get { return _translations.Error_Duplicate; }
        }


        public string Message { get; private set; }


        public CsvSyncErrorNotification(IShellTranslations translations, IEnumerable<string> erroredFiles, Action onYes)
        {
            _translations = translations;
            _onYes = onYes;

            // The message is fixed at construction, so a later change of language alters Title but
            // not Message.
            SetMessage(erroredFiles);
        }


        private void SetMessage(IEnumerable<string> erroredFiles)
        {
            // The opening text, the file names and the closing question are passed to
            // MessageWithList, and its string form becomes the message.
            Message = new MessageWithList(GetMessageBeginning(), erroredFiles, GetMessageEnd()).ToString();
        }


        private string GetMessageBeginning()
        {
            return _translations.AnErrorOccurredWhenDownloadingCSVData
                   + Environment.NewLine
                   + _translations.TheFollowingFilesCouldNotBeDownloadedAndProcessed_extra;
        }


        private string GetMessageEnd()
        {
            return _translations.WouldYouLikeToDeleteThoseFiles_extra;
        }


        public void DoYes()
        {
            _onYes();
        }


        /// <summary>
        /// Declining takes no action, so the errored files are left in place.
        /// </summary>
        public void DoNo()
        {
        }
    }
}
