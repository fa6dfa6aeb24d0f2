/*
 * Shows messages to the user for sync errors, failed imports and failed deletes, and asks for
 * confirmations. The confirmation methods take callbacks to run on the user's answer.
 */
using System;
using System.Collections.Generic;

namespace Talrarel.KorDss.Domain.Interfaces
{
    public interface IUserNotifier
    {
        void CsvSyncError_ConfirmDeleteFiles(IEnumerable<string> erroredFiles, Action onYes);
        void BitmapSyncError_ConfirmDelete(List<string> erroredFiles, Action onYes);
        void CantImportSelectedFile();
        void GlpSyncError();
        void ConfirmDelete(Action onConfirm, Action onDeny);
        void CantDeleteSiteGroup(List<string> names);
        void SaveSettingsFail();
    }
}
