using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Talrarel.Common.Utilities;
using Talrarel.KorDss.Modules.Glp.Domain;
using StickyNotesListBox;

namespace Talrarel.KorDss.Modules.Glp.Services.Interfaces
{
	/// <summary>
	/// Holds the viewer state: sensors, notes and the selected tree item. Dispose releases it.
	/// </summary>
	public interface IGlpViewerManager : INotifyPropertyChanged, IDisposable
	{        
        /// <summary>
        /// The height of the notes area.
        /// </summary>
        double NotesAreaHeight { get; }

        /// <summary>
        /// The currently selected note in the listbox
        /// </summary>
        Note SelectedNote { get; }

        /// <summary>
        /// The collection of Sensors with Description to choose from.
        /// </summary>        
        WeakObservableCollection<SensorDescription> SensorDescriptionInfoList { get; }

        /// <summary>
        /// The Source Fully Populated Collection of glp files used for GLP viewing.
        /// </summary>
        ObservableCollection<HandheldDescription> HandheldList { get; }

        /// <summary>
        /// The selected collection of notes to display for this sensor
        /// </summary>
        ObservableCollection<Note> SelectedNoteCollection { get; set; }

        /// <summary>
        /// The selected tree item to display results for
        /// </summary>
        object SelectedTreeViewItem { get; set; }

        /// <summary>
        /// Saves all of the currently available notes into the HandheldList's collection of SensorDescriotions 
        /// for the selected CalInfo.
        /// </summary>
        void SaveAllAvailableNotes();

		/// <summary>
		/// Causes the model to refresh, mostly on navigated
		/// </summary>
	    void OnNavigated();

        /// <summary>
        /// Clears the currently selected note
        /// </summary>
        void ClearSelectedNote();

        /// <summary>
        /// Adds a new note with an empty post-item
        /// </summary>
        void AddNewNote();

        /// <summary>
        /// Removes the selected note
        /// </summary>
        bool RemoveSelectedNote();

        /// <summary>
        /// Creates a flat collection of sensors from the handheld descriptions. Used for display on this screen.
        /// </summary>
        /// <param name="handheldDescriptions">THe collection to transform</param>
        void TransformToSingleSensorDescriptionList( ObservableCollection<HandheldDescription> handheldDescriptions);
	}
}
