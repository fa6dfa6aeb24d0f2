// Stand-in for StickyNotesListBox.NoteEventHandler: handles a routed note event.
namespace StickyNotesListBox
{
    /// <summary>
    /// Handles a note being selected, removed or changed.
    /// </summary>
    public delegate void NoteEventHandler(object sender, NoteEventArgs e);
}
