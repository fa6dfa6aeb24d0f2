// Stand-in of WPF's System.Windows.Controls.SelectionChangedEventArgs (PresentationFramework) for
// running tests under Mono.
using System.Collections;

namespace System.Windows.Controls
{
    /// <summary>
    /// The items a change of selection removed and added.
    /// </summary>
    public class SelectionChangedEventArgs : RoutedEventArgs
    {
        /// <summary>
        /// The data of a selection change.
        /// </summary>
        public SelectionChangedEventArgs(RoutedEvent id, IList removedItems, IList addedItems)
            : base(id)
        {
            RemovedItems = removedItems;
            AddedItems = addedItems;
        }

        /// <summary>
        /// The items no longer selected.
        /// </summary>
        public IList RemovedItems { get; private set; }

        /// <summary>
        /// The items newly selected.
        /// </summary>
        public IList AddedItems { get; private set; }

        /// <summary>
        /// Calls a SelectionChangedEventHandler.
        /// </summary>
        protected override void InvokeEventHandler(Delegate genericHandler, object genericTarget)
        {
            ((SelectionChangedEventHandler)genericHandler)(genericTarget, this);
        }
    }
}
