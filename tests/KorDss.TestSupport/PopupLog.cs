/*
 * Satisfies both the pop-up manager and the progress wait screen manager without showing anything.
 * Only EnqueueOkMessage leaves a trace: it appends the message text, not the title, to OkMessages.
 * Every other member does nothing, and the callbacks passed to the question, interval and text
 * pop-ups are never invoked. Code that waits for an answer therefore gets none.
 */
using System;
using System.Collections.Generic;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Wpf.Services;

namespace KorDss.TestSupport
{
    /// <summary>
    /// The pop-ups and the progress wait screen with no window to show them in: the OK messages
    /// are kept, questions go unanswered.
    /// </summary>
    public sealed class PopupLog : IPopupManager, IProgressWaitScreenManager
    {
        /// <summary>
        /// Public so that tests can assert on the messages the shell raised. Readers should take
        /// the same lock while work may still be running.
        /// </summary>
        public readonly List<string> OkMessages = new List<string>();

        public void EnqueueOkMessage(string title, string message)
        {
            // The lock lets messages arrive from several threads at once without corrupting the
            // list.
            lock (OkMessages)
            {
                OkMessages.Add(message);
            }
        }

        /// <summary>
        /// Wait screen and progress calls are accepted and ignored, so code that shows, updates and
        /// hides them runs straight through.
        /// </summary>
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

        public void ShowYesNoMessage(string title, string message, Action<bool> responseCallback)
        {
        }

        public void ShowYesNoMessage(string title, string message, Action onYes, Action onNo)
        {
        }

        public void Show(IYesNoNotification notification)
        {
        }

        public void Show(IOkNotification notification)
        {
        }

        public void ShowTextEnterPopup(string title, Action<string> callback)
        {
        }

        public void Display()
        {
        }

        public void Hide()
        {
        }

        public void SetMessage(string message)
        {
        }

        public void SetProgressPercentage(double progressPercentage)
        {
        }
    }
}
