using System.Linq;
using System.Windows;
using KorDss.TestSupport;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Wpf.Services;
using Talrarel.KorDss.Wpf.ViewModels;
using Talrarel.KorDss.Wpf.Views;
using Xunit;

namespace Talrarel.KorDss.Wpf.Tests
{
    public class PopupManagerTests
    {
        private readonly RecordingNavigator _navigator = new RecordingNavigator();

        private MessageBoxViewModel Shown(int index)
        {
            return (MessageBoxViewModel)((FrameworkElement)_navigator.Shown[index]).DataContext;
        }

        [WpfFact]
        public void OkMessagesAreShownOneAtATimeInTheOrderQueued()
        {
            WpfFactAttribute.OnStaThread(() =>
            {
                var popupManager = new PopupManager(_navigator, new WaitViewModel());

                popupManager.EnqueueOkMessage("First", "one");
                popupManager.EnqueueOkMessage("Second", "two");

                Assert.Single(_navigator.Shown);
                Assert.Equal("one", Shown(0).MainText);

                Shown(0).OkCommand.Execute(null);

                Assert.Equal(typeof(MessageBoxView).ToString(), _navigator.Closed.Single());
                Assert.Equal("two", Shown(1).MainText);

                Shown(1).OkCommand.Execute(null);

                Assert.Equal(2, _navigator.Shown.Count);
            });
        }

        [WpfFact]
        public void YesNoNotificationRunsTheActionOfTheAnswer()
        {
            WpfFactAttribute.OnStaThread(() =>
            {
                var popupManager = new PopupManager(_navigator, new WaitViewModel());
                var notification = new AnsweredNotification();

                popupManager.Show(notification);
                Shown(0).NoCommand.Execute(null);
                popupManager.Show(notification);
                Shown(1).YesCommand.Execute(null);

                Assert.Equal("no yes", notification.Answers);
                Assert.Equal(Visibility.Visible, Shown(0).ShowYesNo);
            });
        }

        private sealed class AnsweredNotification : IYesNoNotification
        {
            public string Answers = string.Empty;

            public string Title
            {
                get { return "Delete"; }
            }

            public string Message
            {
                get { return "Delete the selected results?"; }
            }

            public void DoYes()
            {
                Answers = (Answers + " yes").Trim();
            }

            public void DoNo()
            {
                Answers = (Answers + " no").Trim();
            }
        }
    }
}
