/*
 * Keeps an observable list of attached device descriptions in step with the device provider. The
 * constructor starts a background loop. On each pass where polling is enabled, it scans, removes
 * descriptions whose serial number is no longer found and adds those whose serial number is new,
 * then sleeps for the provider's interval. Exceptions in a pass are swallowed, and the loop runs
 * until Dispose cancels it. Entries are matched by MfgSerialNumber only, so an existing entry
 * keeps its object. Lookups by serial number rescan first to copy fresh firmware versions onto the
 * existing entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Talrarel.Common.Utilities;
using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.ElroLin.Communication.Services
{
    public class DeviceAttachmentPoller : IDeviceAttachmentObserver, IDisposable
    {
        private readonly IDeviceProvider _deviceProvider;
        private readonly IPollIntervalProvider _pollIntervalProvider;
        private readonly IPollStateProvider _pollStateProvider;

        /// <summary>
        /// Returns the same collection instance every time; the lock here covers only fetching that
        /// reference.
        /// </summary>
        public WeakObservableCollection<DeviceDescription> AttachedDeviceDescriptions
        {
            get
            {
                lock (_attachedDeviceDescriptionLock)
                {
                    return _attachedDeviceDescriptions;
                }
            }
        }

        private readonly CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();
        private readonly object _attachedDeviceDescriptionLock = new object();
        private readonly WeakObservableCollection<DeviceDescription> _attachedDeviceDescriptions =
            new WeakObservableCollection<DeviceDescription>();

        public DeviceAttachmentPoller(IDeviceProvider deviceProvider, IPollIntervalProvider pollIntervalProvider, IPollStateProvider pollStateProvider)
        {
            _deviceProvider = deviceProvider;
            _pollIntervalProvider = pollIntervalProvider;
            _pollStateProvider = pollStateProvider;

            // Polling begins as soon as the object is built, so the first scan may run before the
            // caller receives the instance.
            Task.Factory.StartNew(Poll);
        }

        /// <summary>
        /// Runs a full provider scan on the calling thread before searching, and returns null when
        /// no listed description has that serial number.
        /// </summary>
        public DeviceDescription GetDeviceDescriptionBasedOffSerialNumber(string serialNumber)
        {
            RefreshFirmwareVersion();
            return AttachedDeviceDescriptions.FirstOrDefault(p => p.MfgSerialNumber == serialNumber);
        }

        private void Poll()
        {
            // Cancellation is checked only between passes, so Dispose takes effect once the
            // current pass and its sleep finish.
            while (!_cancellationTokenSource.IsCancellationRequested)
            {
                try
                {
                    if (_pollStateProvider.IsPollingEnabled) 
                    { 
                        UpdateAttachedDevices(); 
                    }
                    SleepForPollInterval();
                }
                catch {}
            }
        }

        private void UpdateAttachedDevices()
        {
            // The scan runs outside the lock; only the comparison and update against the list are
            // locked.
            var foundDescriptions = _deviceProvider.Scan().ToList();
            lock (_attachedDeviceDescriptionLock)
            {
                // Removal runs before addition. A device found both before and now is left
                // untouched and keeps its existing object.
                RemoveMissingDevices(foundDescriptions);
                AddNewDevices(foundDescriptions);
            }
        }

        private void RefreshFirmwareVersion()
        {
            // Never adds or removes entries. It only overwrites FirmwareVersion on descriptions
            // already listed: an entry with serial X takes the version reported for X in this
            // scan.
            var foundDescriptions = _deviceProvider.Scan().ToList();
            foreach (var attachedDeviceDescription in AttachedDeviceDescriptions)
            {
                var deviceDescription = foundDescriptions.FirstOrDefault(
                    p => p.MfgSerialNumber.Equals(attachedDeviceDescription.MfgSerialNumber));
                if (deviceDescription != null)
                {
                    attachedDeviceDescription.FirmwareVersion = deviceDescription.FirmwareVersion;
                }
            }
        }

        private void AddNewDevices(IEnumerable<DeviceDescription> foundDescriptions)
        {
            // The known serials are re-read for each found description. If the same serial appears
            // twice in one scan, the first Add makes it known, so it is added only once.
            var newDescription =
                foundDescriptions.Where(found => !GetKnownSerialNumbers().Contains(found.MfgSerialNumber));
            foreach (var description in newDescription)
            {
                AttachedDeviceDescriptions.Add(description);
            }
        }

        private void RemoveMissingDevices(IEnumerable<DeviceDescription> foundDescriptions)
        {
            var foundSerialNumbers = foundDescriptions.Select(x => x.MfgSerialNumber);
            var devicesWithMissingDescriptions =
                AttachedDeviceDescriptions.Where(attached => !foundSerialNumbers.Contains(attached.MfgSerialNumber));
            // ToList collects the removals first, because removing entries while enumerating the
            // live collection would break that enumeration.
            foreach (var attachedDescription in devicesWithMissingDescriptions.ToList())
            {
                AttachedDeviceDescriptions.Remove(attachedDescription);
            }
        }

        private IEnumerable<string> GetKnownSerialNumbers()
        {
            return AttachedDeviceDescriptions.Select(x => x.MfgSerialNumber);
        }

        private void SleepForPollInterval()
        {
            // The interval is read on every pass, so a changed interval applies from the next
            // sleep.
            var pollInterval = _pollIntervalProvider.GetPollInterval();
            Thread.Sleep(pollInterval);
        }

        public void Dispose()
        {
            _cancellationTokenSource.Cancel();
        }
    }
}
