/*
 * Turns a device disconnect and probe additions or removals into Notification objects with a
 * title, an icon and an optional message, and passes each one to the growl notification view. The
 * plural methods loop and add one notification per probe. Probe names come from a
 * ProbeTypeDisplayNameProvider that the service creates itself. Probe titles are upper-cased with
 * the invariant culture, while the disconnect title is used as the translation supplies it.
 */
using System.Collections.Generic;
using Talrarel.Common.Enums;
using Talrarel.KorDss.Common.Services;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Shell.Views;

namespace Talrarel.KorDss.Shell.Services
{
    public class GrowlNotificationService : IGrowlNotificationService
    {
        /// <summary>
        /// Pack URIs point at images compiled into the application assembly under Views/Images. A
        /// missing resource shows up only when the image is loaded.
        /// </summary>
        private const string NewSensorImageUri = "pack://application:,,,/Views/Images/add-icon.png";
        /// <summary>
        /// The disconnect notification reuses this icon as well as the probe-removed one.
        /// </summary>
        private const string RemovedSensorImageUri = "pack://application:,,,/Views/Images/remove-icon.png";

        private readonly IShellTranslations _translations;
        private readonly IGrowlNotificationView _growlNotificationView;
        
        /// <summary>
        /// The provider is created here rather than injected, so every instance has its own.
        /// </summary>
        private readonly ProbeTypeDisplayNameProvider _displayNameProvider = new ProbeTypeDisplayNameProvider();


        public GrowlNotificationService(IShellTranslations translations, IGrowlNotificationView growlNotificationView)
        {
            _translations = translations;
            _growlNotificationView = growlNotificationView;
        }


        public void ReactToDeviceUnexpectedlyDisconnected()
        {
            var notification = CreateDeviceUnexepectedlyRemovedNotification();

            _growlNotificationView.AddNotification(notification);
        }


        /// <summary>
        /// An empty sequence adds nothing. Duplicate probe types each produce a separate
        /// notification.
        /// </summary>
        public void ReactToProbesAdded(IEnumerable<ProbeType> addedProbes)
        {
            foreach (var probe in addedProbes)
            {
                ReactToProbeAdded(probe);
            }
        }


        public void ReactToProbeAdded(ProbeType addedProbe)
        {
            var notification = CreateAddedNotification(addedProbe);

            _growlNotificationView.AddNotification(notification);
        }


        public void ReactToProbesRemoved(IEnumerable<ProbeType> removedProbes)
        {
            foreach (var probe in removedProbes)
            {
                ReactToProbeRemoved(probe);
            }
        }


        public void ReactToProbeRemoved(ProbeType removedProbe)
        {
            var notification = CreateRemovedNotification(removedProbe);

            _growlNotificationView.AddNotification(notification);
        }


        private Notification CreateDeviceUnexepectedlyRemovedNotification()
        {
            // No Message is set, so this notification shows only a title and an icon.
            var notification = new Notification
            {
                Title = _translations.HANDHELDDISCONNECTED,
                ImageUrl = RemovedSensorImageUri
            };

            return notification;
        }


        private Notification CreateAddedNotification(ProbeType probeType)
        {
            var probeName = _displayNameProvider.GetName(probeType);

            var notification = new Notification
            {
                Title = _translations.SensorAdded.ToUpperInvariant(),
                ImageUrl = NewSensorImageUri,
                Message = probeName
            };

            return notification;
        }


        private Notification CreateRemovedNotification(ProbeType probeType)
        {
            var probeName = _displayNameProvider.GetName(probeType);

            var notification = new Notification()
            {
                Title = _translations.SensorRemoved.ToUpperInvariant(),
                ImageUrl = RemovedSensorImageUri,
                Message = probeName
            };

            return notification;
        }
    }
}
