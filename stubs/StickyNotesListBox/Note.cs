// Stand-in for StickyNotesListBox.Note: one sticky note, its id, creation date and text.
using System;
using System.ComponentModel;

namespace StickyNotesListBox
{
    /// <summary>
    /// A sticky note. A change of its text is told through PropertyChanged.
    /// </summary>
    public class Note : INotifyPropertyChanged
    {
        private string _data;

        /// <summary>
        /// Raised when the text changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The owner's id of the note.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// When the note was made.
        /// </summary>
        public DateTime DateCreated { get; set; }

        /// <summary>
        /// The note's text.
        /// </summary>
        public string Data
        {
            get { return _data; }
            set
            {
                if (_data == value)
                {
                    return;
                }
                _data = value;
                var handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("Data"));
                }
            }
        }
    }
}
