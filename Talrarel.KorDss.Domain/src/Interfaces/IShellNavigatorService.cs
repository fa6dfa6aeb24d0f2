/*
 * Navigates the shell's ribbon, main area and overlay by URI. An overlay can also be opened from a
 * view object, and closed with or without a view name.
 */
using System;

namespace Talrarel.KorDss.Domain.Interfaces
{
    // Allows us to manipulate the whole shell.
    public interface IShellNavigatorService
    {
        void RibbonNavigate(Uri destinationUri);
        void MainAreaNavigate(Uri destinationUri);
        void OverlayNavigate(Uri destinationUri);
        void OverlayNavigate(object view);
        void CloseOverlay();
        void CloseOverlay(string viewName);
    }
}
