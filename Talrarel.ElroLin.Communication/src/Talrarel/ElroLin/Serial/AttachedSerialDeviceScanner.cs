/*
 * Keeps a map of attached serial devices in step with what the descriptor scanner reports. Each
 * Scan adds a device for every newly seen descriptor, removes entries no longer reported, and
 * returns the current devices. A device that stays attached keeps the same instance across scans,
 * and every device shares one connection factory, which Dispose releases.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

using Talrarel.Serial;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.ElroLin.Serial
{
    public class AttachedSerialDeviceScanner : IAttachedDeviceScanner, IDisposable
    {
        /// <summary>
        /// Serves both as the dictionary's key comparer and in the removal check, so a freshly
        /// scanned descriptor matches an existing entry by this comparer's equality rather than by
        /// reference.
        /// </summary>
        AttachedSerialDeviceDescriptorEqualityComparer _attachedSerialDeviceDescriptorEqualityComparer
            = new AttachedSerialDeviceDescriptorEqualityComparer();
        readonly IAttachedSerialDeviceDescriptorScanner _serialDeviceDescriptorScanner;
        readonly Dictionary<AttachedSerialDeviceDescriptor, IAttachedDevice> _deviceMap;
        readonly SerialConnectionFactory _serialConnectionFactory;

        public AttachedSerialDeviceScanner(ISerialPortFactory serialPortFactory, 
                IAttachedSerialDeviceDescriptorScanner serialDeviceDescriptorScanner,
                ISerialDeviceObserver serialDeviceObserver)
        {
            _deviceMap = 
                new Dictionary<AttachedSerialDeviceDescriptor, IAttachedDevice>(_attachedSerialDeviceDescriptorEqualityComparer);
            _serialConnectionFactory = new SerialConnectionFactory(serialPortFactory, serialDeviceObserver);

            _serialDeviceDescriptorScanner = serialDeviceDescriptorScanner;
        }

        /// <summary>
        /// Example: the map holds A and B and the scan reports B and C. C is added, A is removed,
        /// and the new list holds B and C.
        /// </summary>
        public List<IAttachedDevice> Scan()
        {
            var scannedDevices = _serialDeviceDescriptorScanner.Scan();
            AddNewDevicesToDeviceMap(scannedDevices);
            RemoveFromDeviceMapDevicesThatAreNotAttached(scannedDevices);

            return _deviceMap.Values.ToList();
        }

        void RemoveFromDeviceMapDevicesThatAreNotAttached(List<AttachedSerialDeviceDescriptor> devices)
        {
            // The keys are copied into a list first because removing from the dictionary while
            // enumerating its Keys would throw.
            var areNotAttached = _deviceMap.
                    Keys.
                    Where(key => !devices.Contains(key, _attachedSerialDeviceDescriptorEqualityComparer)).
                    ToList();

            foreach (var descriptor in areNotAttached)
            {
                _deviceMap.Remove(descriptor);
            }
        }

        void AddNewDevicesToDeviceMap(List<AttachedSerialDeviceDescriptor> devices)
        {
            foreach (var descriptor in devices)
            {
                // This check also covers a descriptor listed twice in one scan: the second copy
                // finds the key already present, so Add is not reached and does not throw.
                if (_deviceMap.ContainsKey(descriptor) == false)
                {
                    _deviceMap.Add(descriptor, new AttachedSerialDevice(descriptor, _serialConnectionFactory));
                }
            }
        }

        public void Dispose()
        {
            _deviceMap.Clear();
            _serialConnectionFactory.Dispose();
        }
    }
}
