// Stand-in of WPF's Microsoft.Win32.SaveFileDialog (PresentationFramework) for running tests under
// Mono: the settings are stored; no dialog opens.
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
    }
}
