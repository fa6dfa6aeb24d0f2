// Stand-in of WPF's Microsoft.Win32.SaveFileDialog (PresentationFramework) for running tests under
// Mono: the settings are stored; no dialog opens. A test may answer the next dialog shown by
// setting NextFileName (a member the real dialog does not have, so set through reflection);
// otherwise each dialog is cancelled.
namespace Microsoft.Win32
{
    /// <summary>
    /// A dialog choosing a file to save.
    /// </summary>
    public sealed class SaveFileDialog : FileDialog
    {
        /// <summary>
        /// Creates the dialog, asking before overwriting, as WPF starts it.
        /// </summary>
        public SaveFileDialog()
        {
            OverwritePrompt = true;
        }

        /// <summary>
        /// Whether to ask before a chosen file is overwritten.
        /// </summary>
        public bool OverwritePrompt { get; set; }

        /// <summary>
        /// For tests: the file the next dialog shown chooses; used once, then null. While null, a
        /// shown dialog is cancelled.
        /// </summary>
        public static string NextFileName { get; set; }

        /// <summary>
        /// Chooses NextFileName (true) when a test has set it; else cancelled (false).
        /// </summary>
        public override bool? ShowDialog()
        {
            var fileName = NextFileName;
            NextFileName = null;
            if (fileName == null)
            {
                return false;
            }

            FileName = fileName;
            return true;
        }
    }
}
