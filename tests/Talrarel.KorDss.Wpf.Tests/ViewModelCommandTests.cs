/*
 * Tests PopupSetIntervalViewModel against a RecordingNavigator. xUnit builds a new class instance
 * for each test, so each test gets an empty navigator. OK passes the interval to the callback and
 * closes, Cancel closes without calling it, and OK is disabled outside the range.
 */
using System;
using Talrarel.KorDss.Wpf.ViewModels;
using Xunit;

namespace Talrarel.KorDss.Wpf.Tests
{
    public class ViewModelCommandTests
    {
        private readonly RecordingNavigator _navigator = new RecordingNavigator();

        [Fact]
        public void IntervalOkPassesTheTimeOfDayThenCloses()
        {
            TimeSpan? accepted = null;
            var viewModel = new PopupSetIntervalViewModel("Interval", _navigator, interval => accepted = interval,
                TimeSpan.FromMinutes(1), TimeSpan.FromHours(2), new TimeSpan(1, 1, 30, 15));

            Assert.True(viewModel.AcceptTextCmd.CanExecute(null));
            viewModel.AcceptTextCmd.Execute(null);

            // The start value is one day and 1:30:15, but the callback gets 1:30:15, so the day
            // part is dropped.
            Assert.Equal(new TimeSpan(1, 30, 15), accepted);
            Assert.Single(_navigator.Closed);
        }

        [Fact]
        public void IntervalOkIsDisabledOutsideTheRangeAndCancelOnlyCloses()
        {
            var called = false;
            var viewModel = new PopupSetIntervalViewModel("Interval", _navigator, interval => called = true,
                TimeSpan.FromMinutes(1), TimeSpan.FromHours(2), TimeSpan.FromMinutes(30));

            // CustomInterval is a DateTime counted from DateTime.MinValue. At 2:00:01 it is past
            // the two-hour maximum and OK is disabled; at exactly 2:00 OK is enabled, so the upper
            // bound is inclusive.
            viewModel.CustomInterval = DateTime.MinValue.AddHours(2).AddSeconds(1);
            Assert.False(viewModel.AcceptTextCmd.CanExecute(null));
            viewModel.CustomInterval = DateTime.MinValue.AddHours(2);
            Assert.True(viewModel.AcceptTextCmd.CanExecute(null));

            viewModel.CancelTextCmd.Execute(null);

            Assert.False(called);
            Assert.Single(_navigator.Closed);
        }
    }
}
