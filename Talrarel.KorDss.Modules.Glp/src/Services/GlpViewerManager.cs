/*
 * Keeps the state behind a GLP viewer: the selected tree item, the sticky notes shown for it, and
 * a flat list of sensor descriptions built from handheld descriptions. When a CalInfo is selected,
 * its notes are loaded from the database into SelectedNoteCollection. Selections, edits and
 * removals raised by StickyNotesListBoxControl routed events come back through class handlers and
 * become repository calls, and each of those calls opens its own unit of work. After most changes
 * the class sends messenger messages so view models read its properties again. AddNewNote relies
 * on doing its commit, save and refresh in that order, so that a UI note without an Id gets
 * matched to the entity just stored.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using GalaSoft.MvvmLight.Messaging;
using Talrarel.Common.Utilities;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.DataAccess;
using Talrarel.KorDss.DataAccessInterfaces.Interfaces;
using Talrarel.KorDss.Domain.Entities;
using Talrarel.KorDss.Modules.Glp.Domain;
using Talrarel.KorDss.Modules.Glp.Services.Interfaces;

namespace Talrarel.KorDss.Modules.Glp.Services
{
    /// <summary>
    /// The routed-event handlers are registered with EventManager at class level, so they fire for
    /// every StickyNotesListBoxControl in the application, not only for one view.
    /// </summary>
    public sealed class GlpViewerManager : NotifyPropertyChangedBase, IGlpViewerManager
    {
        #region public properties

        public StickyNotesListBox.Note SelectedNote
        {
            get
            {
                return _selectedNote;
            }
            set
            {
                _selectedNote = value;
                // Sends true when a note is selected and false when the selection is cleared; this
                // setter raises no property-changed event.
                _messenger.Send(new GlpNoteSelectionNull(value != null));
            }
        }
        /// <summary>
        /// Each note is saved in its own unit of work and commit, so three notes mean three
        /// separate transactions.
        /// </summary>
        public void SaveAllAvailableNotes()
        {
            foreach (var note in SelectedNoteCollection)
            {
                SaveSelectedNote(note);
            }
        }
        public WeakObservableCollection<SensorDescription> SensorDescriptionInfoList { get; private set; }

        private ObservableCollection<HandheldDescription> _handheldList;
        public ObservableCollection<HandheldDescription> HandheldList
        {
            get { return _handheldList; }
            private set
            {
                _handheldList = value;
                // Every assignment closes the navigator overlay, including the one made in the
                // constructor and each one made by TransformToSingleSensorDescriptionList.
                _navigatorService.CloseOverlay();
                RaisePropertyChangedEvent(() => HandheldList);
            }
        }

        #endregion public properties

        #region notes's properties

        public ObservableCollection<StickyNotesListBox.Note> SelectedNoteCollection
        {
            get { return _selectedNoteCollection; }
            set
            {
                // RefreshSelectItemNotes clears and refills the current instance in place, so
                // replacing it through this setter is the only path that raises a property change
                // for a new collection.
                _selectedNoteCollection = value;
                RaisePropertyChangedEvent(() => SelectedNoteCollection);
            }
        }

        #endregion notes's properties

        private object _selectedTreeViewItem;
        public object SelectedTreeViewItem
        {
            get { return _selectedTreeViewItem; }
            set
            {
                _selectedTreeViewItem = value;
                RaisePropertyChangedEvent(() => SelectedTreeViewItem);
                // NotesAreaHeight depends on the selected item, so it is announced here together
                // with the item itself.
                RaisePropertyChangedEvent(() => NotesAreaHeight);
                RefreshSelectItemNotes();
            }
        }

        public double NotesAreaHeight
        {
            get
            {
                var calInfo = SelectedTreeViewItem as CalInfo;
                // A CalInfo with no notes gives 0; a CalInfo with notes gives 190, and so does any
                // other item, including null.
                return calInfo != null && !calInfo.NotesList.Any() ? 0 : 190;
            }
        }

        #region private members

        private readonly IGlpNavigatorService _navigatorService;
        private readonly IUnitOfWorkFactory _unitOfWorkFactory;
        private readonly ICalibrationInfoRepository _calibrationInfoRepository;
        private readonly INoteRepository _noteRepository;
        private readonly IMessenger _messenger;
        /// <summary>
        /// Starts as an empty note object, so SelectedNote is not null before the first selection.
        /// </summary>
        private StickyNotesListBox.Note _selectedNote = new StickyNotesListBox.Note();
        private ObservableCollection<StickyNotesListBox.Note> _selectedNoteCollection = new ObservableCollection<StickyNotesListBox.Note>();

        #endregion private members

        public GlpViewerManager(IGlpNavigatorService navigatorService, IUnitOfWorkFactory unitOfWorkFactory,
            ICalibrationInfoRepository calibrationInfoRepository,
            INoteRepository noteRepository,
            IMessenger messenger)
        {
            // Only the factory is checked, and the fields are assigned before the HandheldList
            // setter runs below.
            Contract.IsNotNull(unitOfWorkFactory);
            _navigatorService = navigatorService;
            _unitOfWorkFactory = unitOfWorkFactory;
            _calibrationInfoRepository = calibrationInfoRepository;
            _noteRepository = noteRepository;
            _messenger = messenger;
            // Must come after _navigatorService is assigned, because this setter calls
            // CloseOverlay.
            HandheldList = new ObservableCollection<HandheldDescription>();
            SensorDescriptionInfoList = new WeakObservableCollection<SensorDescription>();
            WireUpRoutedNoteEvents();
        }
        private void WireUpRoutedNoteEvents()
        {
            // ReSharper disable once RedundantNameQualifier
            EventManager.RegisterClassHandler(typeof(StickyNotesListBox.StickyNotesListBoxControl),
                                              // ReSharper disable once RedundantNameQualifier
                                              StickyNotesListBox.StickyNotesListBoxControl.NoteSelectedEvent,
                                              // ReSharper disable once RedundantNameQualifier
                                              new StickyNotesListBox.NoteEventHandler((s, ea) =>
                                              {
                                                  // Goes through the property setter, so the selection
                                                  // message is sent as well.
                                                  SelectedNote = ea.Note;
                                              }));
            // ReSharper disable once RedundantNameQualifier
            EventManager.RegisterClassHandler(typeof(StickyNotesListBox.StickyNotesListBoxControl),
                                              // ReSharper disable once RedundantNameQualifier
                                              StickyNotesListBox.StickyNotesListBoxControl.NoteRemovedEvent,
                                              // ReSharper disable once RedundantNameQualifier
                                              new StickyNotesListBox.NoteEventHandler((s, ea) =>
                                              {
                                                  // Removes by the note's own Id, not by SelectedNote,
                                                  // then reloads the notes of the selected item.
                                                  RemoveSelectedNote(ea.Note.Id);
                                              }));
            // ReSharper disable once RedundantNameQualifier
            EventManager.RegisterClassHandler(typeof(StickyNotesListBox.StickyNotesListBoxControl),
                                              // ReSharper disable once RedundantNameQualifier
                                              StickyNotesListBox.StickyNotesListBoxControl.NoteChangedEvent,
                                              // ReSharper disable once RedundantNameQualifier
                                              new StickyNotesListBox.NoteEventHandler((s, ea) =>
                                               {
                                                   // A change to any single note saves every note in
                                                   // the collection.
                                                   SaveAllAvailableNotes();
                                               }));
        }
        private void SaveSelectedNote(StickyNotesListBox.Note note)
        {
            using (var unitOfWork = _unitOfWorkFactory.Create())
            {
                // The unit of work is already open at this point, so a null note still creates one
                // and then disposes it without committing.
                if (note == null)
                {
                    return;
                }
                // Notes added through AddNewNote get no Id on the UI side, so a lookup by Id can
                // find nothing. The fallback then takes the repository's last note, which is the
                // entity AddNewNote has just committed. The fallback is used only while a CalInfo
                // is selected, since otherwise AddNewNote stores no entity.
                var selectedNote = _noteRepository.Get(unitOfWork.Session, note.Id) ??
                                   (SelectedTreeViewItem is CalInfo ? _noteRepository.GetLastNote(unitOfWork.Session) : null);
                if (selectedNote == null)
                {
                    return;
                }
                // The text typed in the UI overwrites the stored text.
                selectedNote.Note = note.Data;
                // The date is stamped only while it is still unset, so a date that is already
                // stored is kept.
                if (selectedNote.NoteCreationDate == DateTime.MinValue)
                {
                    selectedNote.NoteCreationDate = DateTime.UtcNow;
                }
                // Notes with no calibration entity are not saved, and the change is dropped when
                // the unit of work is disposed.
                if (selectedNote.CalInfoEntity != null)
                {
                    _noteRepository.Save(unitOfWork.Session, selectedNote);
                    unitOfWork.Commit();
                }
            }
        }
        private void RemoveSelectedNote(int noteID)
        {
            using (var unitOfWork = _unitOfWorkFactory.Create())
            {
                var selectedNote = _noteRepository.Get(unitOfWork.Session, noteID);
                if (selectedNote != null)
                {
                    _noteRepository.VirtualDelete(unitOfWork.Session, selectedNote);
                    unitOfWork.Commit();
                }
            }
            // Runs after the unit of work is disposed, so the reload reads the committed virtual
            // delete.
            RefreshSelectedTreeView();
        }
        private void RefreshSelectItemNotes()
        {
            // For any item that is not a CalInfo, the collection is left unchanged, but the change
            // notification and refresh message below are still sent.
            if (SelectedTreeViewItem is CalInfo)
            {
                var item = SelectedTreeViewItem as CalInfo;

                using (var unitOfWork = _unitOfWorkFactory.Create())
                {
                    // Reloads the calibration from the database and replaces the item's NotesList
                    // with only the notes that are not virtually deleted, which also keeps
                    // NotesAreaHeight in step.
                    item.NotesList = _calibrationInfoRepository.GetById(unitOfWork.Session, item.UniqueID)
                                                               .NotesList.Where(
                                                                   p => !p.VirtualDeleted).ToList();
                }
                SelectedNoteCollection.Clear();
                foreach (var note in item.NotesList.Where(new Func<NoteEntity, bool>(p => !p.VirtualDeleted)))
                {
                    if (!note.VirtualDeleted)
                    {
                        // Copying the entity's Id into the UI note lets later saves and removals
                        // find it directly rather than through the last-note fallback.
                        SelectedNoteCollection.Add(new StickyNotesListBox.Note
                            {
                                Id = note.Id,
                                DateCreated = note.NoteCreationDate,
                                Data = note.Note
                            });
                    }
                }
            }
            RaisePropertyChangedEvent(() => SelectedNoteCollection);
            _messenger.Send(new RefreshViewGlpViewModelProperties());
        }
        public void TransformToSingleSensorDescriptionList(ObservableCollection<HandheldDescription> handheldDescriptions)
        {
            HandheldList = handheldDescriptions;
            // The list is cleared before the null check, so a null argument leaves it empty.
            SensorDescriptionInfoList.Clear();
            if (HandheldList == null)
            {
                return;
            }
            // The descriptions are flattened in handheld order; for example, handhelds with 3 and
            // 2 descriptions give 5 entries.
            foreach (var desc in HandheldList.SelectMany(handheld => handheld.SensorDescriptionInfo))
            {
                SensorDescriptionInfoList.Add(desc);
            }
        }
        public void OnNavigated()
        {
            _messenger.Send(new RefreshViewGlpViewModelProperties());
        }
        public void ClearSelectedNote()
        {
            SelectedNote = null;
            _messenger.Send(new RefreshViewGlpViewModelProperties());
        }
        public void AddNewNote()
        {
            if (SelectedNoteCollection == null)
            {
                return;
            }
            var calInfo = SelectedTreeViewItem as CalInfo;
            // Despite its name, this is a timestamp, shared by the stored entity and the UI note
            // so that both carry the same creation date.
            var note = DateTime.UtcNow;
            if (calInfo != null)
            {
                using (var unitOfWork = _unitOfWorkFactory.Create())
                {
                    var calInfoEntity = _calibrationInfoRepository.GetById(unitOfWork.Session, calInfo.UniqueID);
                    // The entity is committed before the UI note exists, so it is the last note in
                    // the repository when SaveAllAvailableNotes runs.
                    calInfoEntity.AddNote(new NoteEntity
                        {
                            NoteCreationDate = note
                        });
                    _calibrationInfoRepository.Save(unitOfWork.Session, calInfoEntity);
                    unitOfWork.Commit();
                }
            }
            var selectedNote = new StickyNotesListBox.Note
                {
                    DateCreated = note
                };
            // The added UI note has no Id; the save below matches it to the new entity, and the
            // refresh then rebuilds the collection with the stored Id. Without a selected CalInfo,
            // the note stays only in the UI collection.
            SelectedNoteCollection.Add(selectedNote);
            SaveAllAvailableNotes();
            RefreshSelectItemNotes();
        }
        public bool RemoveSelectedNote()
        {
            var retVal = false;
            using (var unitOfWork = _unitOfWorkFactory.Create())
            {
                // With no selected note, the lookup uses Id 0; if nothing is found, nothing is
                // deleted and false is returned.
                var selectedNote = _noteRepository.Get(unitOfWork.Session, (SelectedNote != null) ? SelectedNote.Id : 0);
                //Set virtual deleted and save;
                if (selectedNote != null)
                {
                    _noteRepository.VirtualDelete(unitOfWork.Session, selectedNote);
                    unitOfWork.Commit();
                    retVal = true;
                }
            }
            // The refresh runs whether or not a note was deleted.
            RefreshSelectedTreeView();
            return retVal;
        }
        private void RefreshSelectedTreeView()
        {
            // SelectedTreeViewItem is not set here; raising the event only makes bindings read it
            // again before the notes are reloaded.
            RaisePropertyChangedEvent(() => SelectedTreeViewItem);
            RefreshSelectItemNotes();
        }

        #region IDisposable Implementation
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removes every messenger registration that belongs to this instance.
                _messenger.Unregister(this);
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this); //No finalizer
        }
        #endregion IDisposable Implementation

    } // end class
}// end namespace
