using System.Collections.Generic;
using System.Windows;

namespace Talrarel.KorDss.Shell.Views
{
    /// <summary>
    /// A small window listing the device notifications: shown while it holds any, hidden when the
    /// last is removed.
    /// </summary>
    public partial class GrowlNotificationView : Window, IGrowlNotificationView
    {
        private readonly Notifications _notifications = new Notifications();

        public GrowlNotificationView()
        {
            InitializeComponent();
            NotificationsControl.ItemsSource = _notifications;
        }

        /// <summary>
        /// Adds a notification and shows the window.
        /// </summary>
        public void AddNotification(Notification notification)
        {
            _notifications.Add(notification);
            Show();
        }

        /// <summary>
        /// Adds the notifications and shows the window.
        /// </summary>
        public void AddNotifications(IEnumerable<Notification> notifications)
        {
            foreach (var notification in notifications)
            {
                AddNotification(notification);
            }
        }

        /// <summary>
        /// Removes a notification; the window hides when none is left.
        /// </summary>
        public void RemoveNotification(Notification notification)
        {
            _notifications.Remove(notification);
            if (_notifications.Count == 0)
            {
                Hide();
            }
        }
    }
}
