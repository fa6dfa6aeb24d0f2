/*
 * Publishes serial device events as an IObservable of SerialDeviceEventArgs; it is IDisposable, so
 * its owner must dispose it.
 */
using System;
using Talrarel.Common.Utilities;
using Talrarel.ElroLin.Communication.DataStructures;
using System.IO.Ports;

namespace Talrarel.ElroLin.Serial {
    public interface ISerialDeviceObserver : IDisposable {
        IObservable<SerialDeviceEventArgs> Events { get; }
    }
}
