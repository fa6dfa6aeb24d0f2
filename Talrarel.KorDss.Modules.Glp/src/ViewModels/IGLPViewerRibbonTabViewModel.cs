/*
 * Describes the view model for the GLP viewer ribbon tab. It holds enablement flags and commands
 * for file selection, adding and removing notes, CSV and XML export, and print preview. It also
 * has Prism navigation callbacks and a property-changed event. Members with the signatures of WPF
 * DependencyObject and DispatcherObject, such as GetValue, SetValue and CheckAccess, are restated
 * so that callers holding only the interface can reach them.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Microsoft.Practices.Prism.Regions;

namespace Talrarel.KorDss.Modules.Glp.ViewModels
{
	/// <summary>
	/// A viewmodel for the GlpViewer Ribbon Tab
	/// There should only be one instance, as the ribbon itself is a singleton object in the view
	/// </summary>
	public interface IGLPViewerRibbonTabViewModel
	{
		#region Properties

		bool IsRemoveNoteEnabled { get; set; }
		bool GLPViewerRibbonEnabled { get; set; }
		bool CanModifyGLPNotes { get; set; }

		ICommand ShowGLPFileSelection { get; }
		ICommand AddNewNote { get; }
		ICommand RemoveSelectedNote { get; }
		ICommand ExportCSVDataCmd { get; }
		ICommand ExportXMLDataCmd { get; }
        ICommand ShowPrintPreview { get; }
		#endregion

		#region Interface Methods

		bool IgnorePropertyChangeEvents { get; set; }

		DependencyObjectType DependencyObjectType { get; }

		bool IsSealed { get; }

		Dispatcher Dispatcher { get; }

		#endregion

		#region Navigation Methods

		/// <summary>
		/// These three methods match the signatures of Prism's INavigationAware members.
		/// </summary>
		bool IsNavigationTarget(NavigationContext navigationContext);

		void OnNavigatedFrom(NavigationContext navigationContext);

		void OnNavigatedTo(NavigationContext navigationContext);

		#endregion

		#region Interface Events

		event PropertyChangedEventHandler PropertyChanged;

		#endregion
		
		#region Interface Methods

		/// <summary>
		/// These restate System.Object members, so every class already satisfies them.
		/// </summary>
		bool Equals(object obj);
		int GetHashCode();

		object GetValue(DependencyProperty dp);

		void SetValue(DependencyProperty dp, object value);

		void SetCurrentValue(DependencyProperty dp, object value);

		/// <summary>
		/// The overloads that take a DependencyPropertyKey are the ones WPF uses to write read-only
		/// dependency properties.
		/// </summary>
		void SetValue(DependencyPropertyKey key, object value);

		void ClearValue(DependencyProperty dp);

		void ClearValue(DependencyPropertyKey key);

		void CoerceValue(DependencyProperty dp);

		void InvalidateProperty(DependencyProperty dp);

		object ReadLocalValue(DependencyProperty dp);

		LocalValueEnumerator GetLocalValueEnumerator();

		bool CheckAccess();

		void VerifyAccess();

		#endregion
	}
}
