/*
 * Holds a notification's message, id, image URL and title as bindable properties. Each setter
 * raises a property-changed event through the base class only when the new value differs from the
 * stored one. Notifications is an observable collection of these, so a bound list sees items being
 * added and removed.
 */
using Talrarel.KorDss.Common.Utilities;

namespace Talrarel.KorDss.Shell.Views
{
    public class Notifications : System.Collections.ObjectModel.ObservableCollection<Notification> { }

    public class Notification : NotifyPropertyChangedBase
    {
        private string _message;
        private int _id;
        private string _imageUrl;
        private string _title;


        public string Message
        {
            get { return _message; }
            set
            {
                // String equality compares contents, so assigning an equal string, or null over
                // null, raises no event.
                if (_message == value) return;
                _message = value;
                RaisePropertyChangedEvent(() => Message);
            }
        }

        public int Id
        {
            get { return _id; }
            set
            {
                if (_id == value) return;
                _id = value;
                RaisePropertyChangedEvent(() => Id);
            }
        }

        public string ImageUrl
        {
            get { return _imageUrl; }
            set
            {
                if (_imageUrl == value) return;
                _imageUrl = value;
                RaisePropertyChangedEvent(() => ImageUrl);
            }
        }

        public string Title
        {
            get { return _title; }
            set
            {
                if (_title == value) return;
                _title = value;
                RaisePropertyChangedEvent(() => Title);
            }
        }
    }
}
