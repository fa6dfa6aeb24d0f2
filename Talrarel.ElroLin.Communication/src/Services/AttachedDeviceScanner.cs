/*
 * Composite scanner that runs each inner scanner in list order and flattens their results into one
 * list. Disposing it disposes every inner scanner.
 */
using System;
using System.Collections.Generic;
using Talrarel.ElroLin.Communication.DataStructures;
using System.Linq;

namespace Talrarel.ElroLin.Communication.Services
{
    internal class AttachedDeviceScanner : IAttachedDeviceScanner, IDisposable
    {
        private List<IAttachedDeviceScanner> _scanners;

        public AttachedDeviceScanner(List<IAttachedDeviceScanner> scanners)
        {
            _scanners = scanners;
        }

        public List<IAttachedDevice> Scan()
        {
            // Scanners run one after another, and an exception from any of them aborts the whole
            // scan, so no partial list is returned.
            return _scanners.Select(x => x.Scan()).SelectMany(x => x).ToList();
        }

        public void Dispose()
        {
            foreach (var scanner in _scanners)
            {
                scanner.Dispose();
            }
        }
    }
}
