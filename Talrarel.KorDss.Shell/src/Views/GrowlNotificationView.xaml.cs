using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Threading;

namespace Talrarel.KorDss.Shell.Views
{
    /// <summary>
    /// A small window listing the device notifications: shown while it holds any, hidden when the
    /// last is removed.
    /// </summary>
    public partial class GrowlNotificationView : Window, IGrowlNotificationView
    {
        private static readonly TimeSpan NotificationLifetime = TimeSpan.FromSeconds(5);

        private readonly Notifications _notifications = new Notifications();

        public GrowlNotificationView()
        {
            InitializeComponent();
            NotificationsControl.ItemsSource = _notifications;
        }

        /// <summary>
        /// Adds a notification and shows the window; the notification leaves after a few seconds.
        /// </summary>
        public void AddNotification(Notification notification)
        {
            _notifications.Add(notification);
            Show();
            var timer = new DispatcherTimer { Interval = NotificationLifetime };
            timer.Tick += (sender, e) =>
            {
                timer.Stop();
                RemoveNotification(notification);
            };
            timer.Start();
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
