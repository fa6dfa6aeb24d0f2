/*
 * Keeps attached DeviceDescription values in a WeakObservableCollection and looks one up by a
 * serial number string. It is IDisposable, so its owner must dispose it.
 */
using System;
using Talrarel.Common.Utilities;
using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.ElroLin.Communication.Services {
    public interface IDeviceAttachmentObserver : IDisposable {
        WeakObservableCollection<DeviceDescription> AttachedDeviceDescriptions { get; }
        DeviceDescription GetDeviceDescriptionBasedOffSerialNumber(string serialNumber);
    }
}
