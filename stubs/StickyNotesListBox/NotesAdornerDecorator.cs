// Stand-in for StickyNotesListBox.NotesAdornerDecorator: shows a collection of notes in a
// StickyNotesListBoxControl, its own child; a plain decorator, nothing drawn.
using System;
using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace StickyNotesListBox
{
    /// <summary>
    /// Shows the notes given in DisplayNotes.
    /// </summary>
    public class NotesAdornerDecorator : Decorator
    {
        private readonly StickyNotesListBoxControl _notesList = new StickyNotesListBoxControl();
        private ObservableCollection<Note> _displayNotes;

        /// <summary>
        /// A decorator showing no notes yet.
        /// </summary>
        public NotesAdornerDecorator()
        {
            Child = _notesList;
        }

        /// <summary>
        /// The notes shown; the list follows changes to the collection.
        /// </summary>
        public ObservableCollection<Note> DisplayNotes
        {
            get { return _displayNotes; }
            set
            {
                _displayNotes = value;
                _notesList.ItemsSource = value;
            }
        }

        /// <summary>
        /// Sets the width of the notes list; a width below zero (the host not yet laid out) is zero.
        /// </summary>
        public void SetWidth(double width)
        {
            _notesList.Width = Math.Max(0, width);
        }
    }
}
