// Stand-in of WPF's Microsoft.Win32.CommonDialog (PresentationFramework) for running tests under
// Mono: no dialog opens.
namespace Microsoft.Win32
{
    /// <summary>
    /// The base of the system's common dialogs.
    /// </summary>
    public abstract class CommonDialog
    {
        /// <summary>
        /// Shows the dialog. No one can answer it here, so it is closed as cancelled: false.
        /// </summary>
        public virtual bool? ShowDialog()
        {
            return false;
        }
    }
}
