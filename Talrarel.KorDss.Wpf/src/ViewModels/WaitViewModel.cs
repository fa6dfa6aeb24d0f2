/*
 * Holds the wait screen's live text and a visibility derived from it. The text setter raises
 * notifications for both because the visibility is computed from the text, collapsing for empty or
 * whitespace-only text.
 */
using System.Windows;
using Talrarel.KorDss.Common.Utilities;

namespace Talrarel.KorDss.Wpf.ViewModels {
	public class WaitViewModel : NotifyPropertyChangedBase {
		private string _realTimeTextToDisplay = string.Empty;
		public string RealTimeTextToDisplay {
			get { return _realTimeTextToDisplay; }
			set {
				_realTimeTextToDisplay = value;
				RaisePropertyChangedEvent(() => RealTimeTextToDisplay);
				RaisePropertyChangedEvent(() => RealTimeTextToDisplayVis);
			}
		}

		public Visibility RealTimeTextToDisplayVis {
					get {
						return
							 RealTimeTextToDisplay.Trim().Length > 0 
							 ? Visibility.Visible : Visibility.Collapsed; }
				}
	}
}
