/*
 * Declares a notification view that adds one or several notifications, removes one, exposes
 * settable Top and Left, and closes.
 */
using System.Collections.Generic;

namespace Talrarel.KorDss.Shell.Views
{
    public interface IGrowlNotificationView
    {
        void AddNotification(Notification notification);
        void AddNotifications(IEnumerable<Notification> notifications);

        void RemoveNotification(Notification notification);

        double Top { get; set; }
        double Left { get; set; }

        void Close();
    }
}
