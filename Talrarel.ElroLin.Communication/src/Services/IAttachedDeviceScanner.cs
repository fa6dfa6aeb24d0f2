/*
 * Returns attached devices from Scan; being IDisposable, it must be disposed by its owner.
 */
using System;
using System.Collections.Generic;
using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.ElroLin.Communication.Services {
    public interface IAttachedDeviceScanner : IDisposable {
        List<IAttachedDevice> Scan();
    }
}
