/*
 * Popup contract with several parts: a wait screen that can be shown, retitled and hidden, and an
 * interval picker bounded by a minimum and maximum with a default. It also covers queued OK
 * messages, yes/no prompts answered through one bool callback or separate yes and no actions, and
 * a text entry prompt.
 */
using System;

namespace Talrarel.KorDss.Common.Interfaces
{
    public interface IPopupManager
    {
        void ShowWaitScreen();
        void UpdateWaitScreenText(string text);
        void HideWaitScreen();
        void ShowPopupInterval(String title, TimeSpan minInterval, TimeSpan maxInterval, TimeSpan defaultInterval, Action<TimeSpan> successCallback);
        void EnqueueOkMessage(String title, String message);
        void ShowYesNoMessage(string title, string message, Action<bool> responseCallback);
        void ShowYesNoMessage(string title, string message, Action onYes, Action onNo);
        void Show(IYesNoNotification notification);
        void Show(IOkNotification notification);
        void ShowTextEnterPopup(string title, Action<string> callback);
    }
}
