/*
 * Holds the progress value and message shown by the progress wait view. Each write raises a change
 * notification, and values are stored with no range check.
 */
using Microsoft.Practices.Prism.Regions;
using Talrarel.KorDss.Common.Utilities;

namespace Talrarel.KorDss.Wpf.ViewModels
{
    public sealed class ProgressWaitViewModel : NotifyPropertyChangedBase,  INavigationAware
    {
        private double _waitProgressValue;
	    public double WaitProgressValue
	    {
            get { return _waitProgressValue; }
            set
            {
                _waitProgressValue = value;
                RaisePropertyChangedEvent(() => WaitProgressValue);
            }
	    }

	    private string _waitProgressMessage;
	    public string WaitProgressMessage
	    {
            get { return _waitProgressMessage; }
            set
            {
                _waitProgressMessage = value;
                RaisePropertyChangedEvent(() => WaitProgressMessage);
            }
	    }

        
        #region INavigationAware Members

        /// <summary>
        /// Returning true tells Prism that this existing instance can handle any navigation
        /// request. The empty navigation callbacks leave both values unchanged between navigations.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
		    return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
        }
        #endregion
    }
}
