// Stand-in for StickyNotesListBox.NoteEventArgs: the note a routed note event is about.
using System.Windows;

namespace StickyNotesListBox
{
    /// <summary>
    /// Carries the note that was selected, removed or changed.
    /// </summary>
    public class NoteEventArgs : RoutedEventArgs
    {
        /// <summary>
        /// Arguments of the routed event about the note.
        /// </summary>
        public NoteEventArgs(RoutedEvent routedEvent, Note note)
            : base(routedEvent)
        {
            Note = note;
        }

        /// <summary>
        /// The note.
        /// </summary>
        public Note Note { get; private set; }
    }
}
