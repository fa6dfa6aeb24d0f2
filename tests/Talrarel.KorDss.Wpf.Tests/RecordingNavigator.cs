using System;
using System.Collections.Generic;
using Talrarel.KorDss.Domain.Interfaces;

namespace Talrarel.KorDss.Wpf.Tests
{
    /// <summary>
    /// A shell navigator that records the overlays closed.
    /// </summary>
    internal sealed class RecordingNavigator : IShellNavigatorService
    {
        /// <summary>
        /// Navigations are not recorded; only closes are.
        /// </summary>
        public readonly List<string> Closed = new List<string>();

        public void RibbonNavigate(Uri destinationUri)
        {
        }

        public void MainAreaNavigate(Uri destinationUri)
        {
        }

        public void OverlayNavigate(Uri destinationUri)
        {
        }

        public void OverlayNavigate(object view)
        {
        }

        public void CloseOverlay()
        {
            // Null stands for the unnamed close, so both overloads count in Closed.
            Closed.Add(null);
        }

        public void CloseOverlay(string viewName)
        {
            Closed.Add(viewName);
        }
    }
}
