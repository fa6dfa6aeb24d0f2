using Microsoft.Win32;
using Talrarel.KorDss.Domain.Services;

namespace Talrarel.KorDss.Shell.Helpers
{
    /// <summary>
    /// The WPF open-file dialog behind IOpenFileDialog.
    /// </summary>
    public class OpenFileDialogAdapter : IOpenFileDialog
    {
        private readonly OpenFileDialog _openFileDialog = new OpenFileDialog();

        /// <summary>
        /// Shows the dialog modally; true when the user chose a file.
        /// </summary>
        public bool? ShowDialog()
        {
            return _openFileDialog.ShowDialog();
        }

        /// <summary>
        /// Label and pattern pairs separated by pipes, as the dialog takes them.
        /// </summary>
        public string Filter
        {
            get { return _openFileDialog.Filter; }
            set { _openFileDialog.Filter = value; }
        }

        /// <summary>
        /// The first chosen file.
        /// </summary>
        public string FileName
        {
            get { return _openFileDialog.FileName; }
        }

        /// <summary>
        /// Every chosen file.
        /// </summary>
        public string[] FileNames
        {
            get { return _openFileDialog.FileNames; }
        }

        /// <summary>
        /// Whether several files may be chosen.
        /// </summary>
        public bool Multiselect
        {
            get { return _openFileDialog.Multiselect; }
            set { _openFileDialog.Multiselect = value; }
        }
    }
}
