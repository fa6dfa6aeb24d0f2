// Stand-in of WPF's Microsoft.Win32.OpenFileDialog (PresentationFramework) for running tests under
// Mono: the settings are stored; no dialog opens.
namespace Microsoft.Win32
{
    /// <summary>
    /// A dialog choosing files to open.
    /// </summary>
    public sealed class OpenFileDialog : FileDialog
    {
        /// <summary>
        /// Whether more than one file may be chosen.
        /// </summary>
        public bool Multiselect { get; set; }
    }
}
