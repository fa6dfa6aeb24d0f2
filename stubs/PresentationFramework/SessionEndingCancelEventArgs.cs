// Stand-in of WPF's System.Windows.SessionEndingCancelEventArgs (PresentationFramework) for running
// tests under Mono.
using System.ComponentModel;

namespace System.Windows
{
    /// <summary>
    /// The Application.SessionEnding event's data.
    /// </summary>
    public class SessionEndingCancelEventArgs : CancelEventArgs
    {
        internal SessionEndingCancelEventArgs(ReasonSessionEnding reasonSessionEnding)
        {
            ReasonSessionEnding = reasonSessionEnding;
        }

        /// <summary>
        /// Why the session is ending.
        /// </summary>
        public ReasonSessionEnding ReasonSessionEnding { get; private set; }
    }
}
