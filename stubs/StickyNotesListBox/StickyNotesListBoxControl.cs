// Stand-in for StickyNotesListBox.StickyNotesListBoxControl: a plain list box of notes, each shown
// as an editable text box, that raises routed events when a note is selected, removed (Delete
// command on the selected note) or its text changed.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace StickyNotesListBox
{
    /// <summary>
    /// Lists notes and tells of their selection, removal and change.
    /// </summary>
    public class StickyNotesListBoxControl : ListBox
    {
        /// <summary>
        /// Raised when a note becomes selected.
        /// </summary>
        public static readonly RoutedEvent NoteSelectedEvent =
            EventManager.RegisterRoutedEvent("NoteSelected", RoutingStrategy.Bubble,
                typeof(NoteEventHandler), typeof(StickyNotesListBoxControl));

        /// <summary>
        /// Raised when the user removes the selected note.
        /// </summary>
        public static readonly RoutedEvent NoteRemovedEvent =
            EventManager.RegisterRoutedEvent("NoteRemoved", RoutingStrategy.Bubble,
                typeof(NoteEventHandler), typeof(StickyNotesListBoxControl));

        /// <summary>
        /// Raised when the text of a listed note changes.
        /// </summary>
        public static readonly RoutedEvent NoteChangedEvent =
            EventManager.RegisterRoutedEvent("NoteChanged", RoutingStrategy.Bubble,
                typeof(NoteEventHandler), typeof(StickyNotesListBoxControl));

        private readonly List<Note> _watchedNotes = new List<Note>();

        /// <summary>
        /// An empty list whose items are edited in text boxes.
        /// </summary>
        public StickyNotesListBoxControl()
        {
            var text = new FrameworkElementFactory(typeof(TextBox));
            text.SetValue(TextBox.AcceptsReturnProperty, true);
            text.SetValue(TextBox.TextWrappingProperty, TextWrapping.Wrap);
            text.SetBinding(TextBox.TextProperty, new Binding("Data") { Mode = BindingMode.TwoWay });
            ItemTemplate = new DataTemplate(typeof(Note)) { VisualTree = text };

            CommandBindings.Add(new CommandBinding(ApplicationCommands.Delete,
                (sender, e) => RaiseEvent(new NoteEventArgs(NoteRemovedEvent, (Note)SelectedItem)),
                (sender, e) => e.CanExecute = SelectedItem is Note));
        }

        /// <summary>
        /// Tells of the newly selected note.
        /// </summary>
        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            var note = e.AddedItems.OfType<Note>().FirstOrDefault();
            if (note != null)
            {
                RaiseEvent(new NoteEventArgs(NoteSelectedEvent, note));
            }
        }

        /// <summary>
        /// Watches the text of the notes now listed.
        /// </summary>
        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            foreach (var note in _watchedNotes)
            {
                note.PropertyChanged -= OnNotePropertyChanged;
            }
            _watchedNotes.Clear();
            _watchedNotes.AddRange(Items.OfType<Note>());
            foreach (var note in _watchedNotes)
            {
                note.PropertyChanged += OnNotePropertyChanged;
            }
        }

        private void OnNotePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaiseEvent(new NoteEventArgs(NoteChangedEvent, (Note)sender));
        }
    }
}
