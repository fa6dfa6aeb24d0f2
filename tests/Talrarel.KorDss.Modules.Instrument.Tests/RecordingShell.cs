using System;
using System.Collections.Generic;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Domain.Interfaces;

namespace Talrarel.KorDss.Modules.Instrument.Tests
{
    /// <summary>
    /// The parts of the shell that draw (navigation, popups, the UI dispatcher): it records where
    /// the module navigates and which messages it shows, and runs dispatched work at once.
    /// </summary>
    internal sealed class RecordingShell : IShellNavigatorService, IPopupManager, IDispatcher
    {
        public readonly List<string> Ribbon = new List<string>();
        public readonly List<string> MainArea = new List<string>();
        public readonly List<string> Messages = new List<string>();

        public void RibbonNavigate(Uri destinationUri)
        {
            Ribbon.Add(destinationUri.ToString());
        }

        public void MainAreaNavigate(Uri destinationUri)
        {
            MainArea.Add(destinationUri.ToString());
        }

        public void OverlayNavigate(Uri destinationUri)
        {
        }

        public void OverlayNavigate(object view)
        {
        }

        public void CloseOverlay()
        {
        }

        public void CloseOverlay(string viewName)
        {
        }

        public void EnqueueOkMessage(string title, string message)
        {
            Messages.Add(title);
        }

        public void ShowYesNoMessage(string title, string message, Action<bool> responseCallback)
        {
            Messages.Add(title);
        }

        public void ShowYesNoMessage(string title, string message, Action onYes, Action onNo)
        {
            Messages.Add(title);
        }

        public void Show(IYesNoNotification notification)
        {
        }

        public void Show(IOkNotification notification)
        {
        }

        public void ShowWaitScreen()
        {
        }

        public void UpdateWaitScreenText(string text)
        {
        }

        public void HideWaitScreen()
        {
        }

        public void ShowPopupInterval(string title, TimeSpan minInterval, TimeSpan maxInterval, TimeSpan defaultInterval, Action<TimeSpan> successCallback)
        {
        }

        public void ShowTextEnterPopup(string title, Action<string> callback)
        {
        }

        public void Invoke(Action callback)
        {
            callback();
        }

        public void BeginInvoke(Action action)
        {
            action();
        }
    }
}
