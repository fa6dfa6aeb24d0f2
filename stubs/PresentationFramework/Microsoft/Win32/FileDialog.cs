// Stand-in of WPF's Microsoft.Win32.FileDialog (PresentationFramework) for running tests under
// Mono: the settings are stored; no dialog opens.
namespace Microsoft.Win32
{
    /// <summary>
    /// A dialog choosing files.
    /// </summary>
    public abstract class FileDialog : CommonDialog
    {
        private string[] _fileNames = new string[0];

        /// <summary>
        /// Creates the dialog: extensions added and paths checked, as WPF starts it.
        /// </summary>
        protected FileDialog()
        {
            AddExtension = true;
            CheckPathExists = true;
        }

        /// <summary>
        /// Whether DefaultExt is added to a file name typed without one.
        /// </summary>
        public bool AddExtension { get; set; }

        /// <summary>
        /// Whether a typed path must exist.
        /// </summary>
        public bool CheckPathExists { get; set; }

        /// <summary>
        /// The extension added to a file name typed without one.
        /// </summary>
        public string DefaultExt { get; set; }

        /// <summary>
        /// The folder first shown.
        /// </summary>
        public string InitialDirectory { get; set; }

        /// <summary>
        /// The file types offered, as "Text|*.txt|All|*.*".
        /// </summary>
        public string Filter { get; set; }

        /// <summary>
        /// The first chosen file, or an empty string.
        /// </summary>
        public string FileName
        {
            get { return _fileNames.Length == 0 ? string.Empty : _fileNames[0]; }
            set { _fileNames = string.IsNullOrEmpty(value) ? new string[0] : new[] { value }; }
        }

        /// <summary>
        /// Every chosen file.
        /// </summary>
        public string[] FileNames
        {
            get { return (string[])_fileNames.Clone(); }
        }
    }
}
