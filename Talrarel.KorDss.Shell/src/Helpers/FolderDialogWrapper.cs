/*
 * Wraps a Windows Forms folder browser dialog behind an interface, so callers can show it and read
 * the chosen path without depending on the dialog type. The wrapper creates one dialog, keeps it
 * for its whole lifetime and disposes it with itself.
 */
namespace Talrarel.KorDss.Shell.Helpers
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Forms;

    public class FolderDialogWrapper : IFolderDialog, IDisposable
    {
        private readonly FolderBrowserDialog _folderDialog = new FolderBrowserDialog();

        public DialogResult ShowDialog()
        {
            return _folderDialog.ShowDialog();
        }

        /// <summary>
        /// Returns the dialog's current path, so it is meant to be read after ShowDialog returns.
        /// </summary>
        public string SelectedPath
        {
            get
            {
                return _folderDialog.SelectedPath;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }

            _folderDialog.Dispose();
        }

        public void Dispose()
        {
            // Do not change this code.  Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
