/*
 * Wraps the Microsoft.Win32 save-file dialog behind ISaveFileDialog. Each wrapper owns one dialog,
 * and every property reads or writes that dialog directly. Values set before ShowDialog shape the
 * dialog, and FileName read afterwards gives the chosen path. Because the dialog is reused,
 * settings and the last FileName carry over to later ShowDialog calls on the same wrapper.
 */
using System;
using Microsoft.Win32;
using Talrarel.KorDss.Domain.Interfaces;

namespace Talrarel.KorDss.Domain.Services
{
    /// <summary>
    /// ISaveFileDialog implementation.
    /// It uses the internal "Win32" SaveFileDialog.
    /// </summary>
    public class SaveFileDialogWrapper : ISaveFileDialog
    {
        #region Fields

        /// <summary>
        /// Created once with the wrapper and never replaced, so every member acts on the same
        /// dialog.
        /// </summary>
        private readonly SaveFileDialog _saveFileDialog = new SaveFileDialog();

        #endregion

        #region ISaveFileDialog Implementations

        /// <summary>
        /// See <see cref="Talrarel.KorDss.Domain.Interfaces.ISaveFileDialog"/>
        /// </summary>
        public string InitialDirectory
        {
            get { return _saveFileDialog.InitialDirectory; }
            set { _saveFileDialog.InitialDirectory = value; }
        }

        /// <summary>
        /// See <see cref="Talrarel.KorDss.Domain.Interfaces.ISaveFileDialog"/>
        /// </summary>
        public bool AddExtension
        {
            get { return _saveFileDialog.AddExtension; }
            set { _saveFileDialog.AddExtension = value; }
        }

        /// <summary>
        /// See <see cref="Talrarel.KorDss.Domain.Interfaces.ISaveFileDialog"/>
        /// </summary>
        public bool CheckPathExists
        {
            get { return _saveFileDialog.CheckPathExists; }
            set { _saveFileDialog.CheckPathExists = value; }
        }

        /// <summary>
        /// See <see cref="Talrarel.KorDss.Domain.Interfaces.ISaveFileDialog"/>
        /// </summary>
        public string DefaultExt
        {
            // When AddExtension is true, this extension is added if the user types a name without
            // one.
            get { return _saveFileDialog.DefaultExt; }
            set { _saveFileDialog.DefaultExt = value; }
        }

        /// <summary>
        /// See <see cref="Talrarel.KorDss.Domain.Interfaces.ISaveFileDialog"/>
        /// </summary>
        public string Filter
        {
            get { return _saveFileDialog.Filter; }
            // Uses the dialog's label|pattern format, such as "CSV|*.csv"; the dialog's setter
            // throws on a malformed string.
            set { _saveFileDialog.Filter = value; }
        }

        /// <summary>
        /// See <see cref="Talrarel.KorDss.Domain.Interfaces.ISaveFileDialog"/>
        /// </summary>
        public bool OverwritePrompt
        {
            get { return _saveFileDialog.OverwritePrompt; }
            set { _saveFileDialog.OverwritePrompt = value; }
        }

        /// <summary>
        /// See <see cref="Talrarel.KorDss.Domain.Interfaces.ISaveFileDialog"/>
        /// </summary>
        public string FileName
        {
            get { return _saveFileDialog.FileName; }
            set { _saveFileDialog.FileName = value; }
        }

        /// <summary>
        /// See <see cref="Talrarel.KorDss.Domain.Interfaces.ISaveFileDialog"/>
        /// </summary>
        public Nullable<bool> ShowDialog()
        {
            // Blocks until the dialog closes; true means the user chose a file, and false means
            // they cancelled.
            return _saveFileDialog.ShowDialog();
        }

        #endregion
    }
}
