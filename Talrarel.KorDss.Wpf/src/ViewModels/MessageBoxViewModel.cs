/*
 * Backs a message box shown as an overlay. The constructor sets the title, the text and whether
 * the box is informational, which picks either an OK button or Yes and No buttons. Each button
 * command closes the overlay through the shell navigator service and then passes the answer to the
 * response callback: true for OK or Yes, false for No. The navigation hooks do nothing beyond
 * accepting every request.
 */
namespace Talrarel.KorDss.Wpf.ViewModels
{
    using System;
    using System.Windows;
    using System.Windows.Input;

    using Microsoft.Practices.Prism.Regions;

    using Talrarel.KorDss.Common.Utilities;
    using Talrarel.KorDss.Domain.Interfaces;
    using Talrarel.Wpf.Utilities;

    using Talrarel.KorDss.Wpf.Views;

    /// <summary>
    /// This is a view model for the message box
    /// </summary>
    public sealed class MessageBoxViewModel : NotifyPropertyChangedBase, INavigationAware
    {
        /// <summary>
        /// The default state matches an informational box, with Yes and No hidden.
        /// </summary>
        private Visibility _showYesNo = Visibility.Collapsed;
        private bool _isInformationMsg = true;
        /// <summary>
        /// The constructor replaces both initial texts.
        /// </summary>
        private string _mainText = "TeST222";
        private string _titleText = "TeST";
        
        /// <summary>
        /// Receives true for OK or Yes and false for No, once per button press.
        /// </summary>
        private readonly Action<bool> _responseCallback;
        private readonly IShellNavigatorService _shellNavigatorService;
        /// <summary>
        /// Left at the enum default, Visible, until IsInformationMsg sets it in the constructor.
        /// </summary>
        private Visibility _showOK;


        #region INavigationAware

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
        }

        /// <summary>
        /// Returning true lets Prism reuse this existing instance for any navigation request to its
        /// view.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true; 
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        #endregion

        #region Commands

        /// <summary>
        /// Each read builds a new command whose can-execute check is always true.
        /// </summary>
        public ICommand OkCommand
        {
            get
            {
                return new BasicCommands(new Action(this.Ok), () => { return true; });
            }
        }

        public ICommand NoCommand
        {
            get
            {
                return new BasicCommands(new Action(this.No), () => true);
            }
        }

        public ICommand YesCommand
        {
            get
            {
                return new BasicCommands(new Action(this.Yes), () => true);
            }
        }

    #endregion

        public Visibility ShowYesNo
        {
            get
            {
                return _showYesNo;
            }

            set
            {
                _showYesNo = value;
                // The notification names the property through an expression rather than a string.
                this.RaisePropertyChangedEvent(() => ShowYesNo);
            }
        }

        public Visibility ShowOK
        {
            get
            {               
                return _showOK;
                
                
            }

            set
            {
                _showOK = value;
                this.RaisePropertyChangedEvent(() => ShowOK);
            }
        }

      
        public string TitleText 
        {
            get
            {
                return _titleText;
            }

            set
            {
                _titleText = value;
                this.RaisePropertyChangedEvent(() => TitleText);
            }
        }        

        public string MainText 
        {
            get
            {
                return _mainText;
            }

            set
            {
                _mainText = value;
                this.RaisePropertyChangedEvent(() => MainText);
            }
        }       

        public bool IsInformationMsg
        {
            get
            {
                return _isInformationMsg;
            }

            set
            {
                _isInformationMsg = value;
                // Sets the backing fields directly, so no change notification is raised for
                // ShowOK, ShowYesNo or this property. True shows only OK, and false shows only Yes
                // and No.
                this._showOK = value ? Visibility.Visible : Visibility.Collapsed ;
                this._showYesNo = value ? Visibility.Collapsed : Visibility.Visible ;              
            }
        }
     

        /// <summary>
        /// Initialize an instance of a view model for a message box
        /// </summary>
        /// <param name="title">Message box title</param>
        /// <param name="message">the text being displayed on the message box</param>
        /// <param name="isInformational">informational message type</param>
        /// <param name="responseCallback">Action to invoke after the user has responded, where true represents a positive response, otherwise negative.</param>
        /// <param name="shellNavigatorService">Shell Navigator Service.</param>
        public MessageBoxViewModel(string title, string message, bool isInformational, Action<bool> responseCallback, IShellNavigatorService shellNavigatorService)
        {
            // A null callback is accepted here but throws when any button is pressed, after the
            // overlay has already closed.
            this._responseCallback = responseCallback;            
            this._shellNavigatorService = shellNavigatorService;
            this.IsInformationMsg = isInformational;
            this.MainText = message;
            this.TitleText = title;
        }

        /// <summary>
        /// No Method.
        /// </summary>
        private void No()
        {
            // The overlay is closed before the callback runs, so the callback sees the box already
            // gone.
            Close();
            this._responseCallback.Invoke(false);
        }

        /// <summary>
        /// Yes Method.
        /// </summary>
        private void Yes()
        {
            Close();
            this._responseCallback.Invoke(true);
        }

        /// <summary>
        /// Ok Method.
        /// </summary>
        private void Ok()
        {
            // OK reports the same positive answer as Yes.
            Close();
            this._responseCallback.Invoke(true);
        }

        private void Close()
        {
            // Passes the full type name of MessageBoxView as the overlay key.
            this._shellNavigatorService.CloseOverlay(typeof (MessageBoxView).ToString());            
        }
    }
}
