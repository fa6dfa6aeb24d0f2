/*
 * Tracks attached serial devices and turns hardware notifications into per-device attach and
 * detach events. The constructor seeds a device list from the scanner and subscribes to both
 * watchers. Each watcher notification triggers a full rescan that is compared with the list, and
 * every difference updates the list and raises the private SerialDeviceEvent. Events wraps that
 * event as an IObservable, so subscribers see one SerialDeviceEventArgs per device change. A mutex
 * keeps the two handlers from scanning and updating the list at the same time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Serial
{
    public class SerialDeviceObserver : ISerialDeviceObserver
    {
        private readonly IAttachedSerialDeviceDescriptorScanner _scanner;
        private readonly IAttachedEventWatcher _deviceAttached;
        private readonly IDetachedEventWatcher _deviceDetached;
        /// <summary>
        /// Held by both handlers around the scan, the comparison and the list update, so those
        /// steps run as one unit.
        /// </summary>
        private readonly Mutex _mutex = new Mutex();

        delegate void OnSerialDeviceEvent(object sender, SerialDeviceEventArgs e);
        private event OnSerialDeviceEvent SerialDeviceEvent;

        private IObservable<SerialDeviceEventArgs> _events;
        /// <summary>
        /// Devices currently believed attached; membership is tested with
        /// AttachedSerialDeviceDescriptorEqualityComparer, not by reference.
        /// </summary>
        List<AttachedSerialDeviceDescriptor> _devices = new List<AttachedSerialDeviceDescriptor>();

        public SerialDeviceObserver(IAttachedSerialDeviceDescriptorScanner serialPortScanner,
            IAttachedEventWatcher deviceAttached,
            IDetachedEventWatcher deviceDetached)
        {
            _scanner = serialPortScanner;
            _deviceAttached = deviceAttached;
            _deviceDetached = deviceDetached;
            // Devices found by this first scan never raise an attached event; only later changes
            // reach subscribers.
            _devices = new List<AttachedSerialDeviceDescriptor>(_scanner.Scan());

            //Add function for custom delegates.
            _events = Observable.Select(Observable.FromEventPattern<OnSerialDeviceEvent, object, SerialDeviceEventArgs>(
                                        ev => SerialDeviceEvent += ev, ev => SerialDeviceEvent -= ev), ev => ev.EventArgs);

            // The watchers are subscribed after the list is seeded, so the first notification is
            // compared against the initial scan.
            _deviceAttached.Attached += HandleDeviceAttached;
            _deviceDetached.Detached += HandleDeviceDetached;
        }

        private void HandleDeviceDetached(object sender, DetachedEvent e)
        {
            _mutex.WaitOne();
            try
            {
                var attachedDevices = _scanner.Scan();
                // Anything in the list but missing from the new scan counts as detached. For
                // example, list {A, B} and scan {B} remove A and raise one event with IsAttached
                // false; newly found devices are not added here.
                var detachedList = _devices.Where(device => !attachedDevices.Contains(device, new AttachedSerialDeviceDescriptorEqualityComparer())).ToList();
                foreach (var detached in detachedList)
                {
                    _devices.Remove(detached);
                    // The event's DeviceId is the descriptor's Name.
                    RaiseSerialDeviceEvent(new SerialDeviceEventArgs(detached.Name, false));
                }
            }
            finally
            {
                // The mutex is released even if the scan or a subscriber throws.
                _mutex.ReleaseMutex();
            }
        }

        private void HandleDeviceAttached(object sender, AttachedEvent e)
        {
            _mutex.WaitOne();
            try
            {
                var attachedDevices = _scanner.Scan();
                // The reverse comparison: a scan of {A, B, C} against list {A} adds B and C and
                // raises two attached events; vanished devices are left to the detach handler.
                var attachedList = attachedDevices.Where(device => !_devices.Contains(device, new AttachedSerialDeviceDescriptorEqualityComparer())).ToList();
                _devices.AddRange(attachedList);
                foreach (var attached in attachedList)
                {
                    RaiseSerialDeviceEvent(new SerialDeviceEventArgs(attached.Name, true));
                }
            }
            finally
            {
                _mutex.ReleaseMutex();
            }
        }

        private void RaiseSerialDeviceEvent(SerialDeviceEventArgs args)
        {
            // With no subscriber the list is still updated, but the change is not announced.
            if (SerialDeviceEvent != null)
                SerialDeviceEvent(this, args);
        }

        public IObservable<SerialDeviceEventArgs> Events
        {
            get { return _events; }
        }

        /// <summary>
        /// Disposes the two watchers given to the constructor, so the observer owns them; the
        /// scanner is not disposed here.
        /// </summary>
        public void Dispose()
        {
            _deviceAttached.Dispose();
            _deviceDetached.Dispose();
        }
    }
}
