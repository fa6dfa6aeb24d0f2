/*
 * Adds Scan for DeviceDescription values to IHandheldConnector's CreateConnectedHandheld, and is
 * IDisposable.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.ElroLin.Communication.Services {
    public interface IDeviceProvider : IDisposable, IHandheldConnector {
        List<DeviceDescription> Scan();
    }
}
