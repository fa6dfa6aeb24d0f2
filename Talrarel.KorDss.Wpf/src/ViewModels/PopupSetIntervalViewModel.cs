/*
 * Backs the interval-picking popup. A TimeSpan is held as a DateTime on DateTime.MinValue, and the
 * accept command is enabled only while its time of day lies between the minimum and maximum.
 * Accepting turns it back into a TimeSpan, passes it to the callback and closes the overlay;
 * cancel only closes.
 */
using System;
using System.Windows.Input;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.Wpf.Utilities;

namespace Talrarel.KorDss.Wpf.ViewModels {
	public sealed class PopupSetIntervalViewModel : NotifyPropertyChangedBase {
		private readonly IShellNavigatorService _navigatorService;


		private readonly Action<TimeSpan> _successCallback;
		private readonly TimeSpan _minInterval;
		private readonly TimeSpan _maxInterval;


		#region Commands

		public ICommand AcceptTextCmd {
			get {
				// A new command is made on each read. Its predicate reads _canAcceptTextCmdExecute
				// when queried, and the CustomInterval setter keeps that field current.
				return new BasicCommands(AcceptTextCmdExecute, () => _canAcceptTextCmdExecute);
			}
		}
		private void AcceptTextCmdExecute() {
			// Days are always zero here, so the result can be at most 23:59:59.999.
			var interval = new TimeSpan(0, _customInterval.Hour, _customInterval.Minute, _customInterval.Second, _customInterval.Millisecond);
			_successCallback(interval);
			CloseMessageScreenExecute();
		}
		private const bool CanCancelTextCmdExecute = true;
		public ICommand CancelTextCmd {
			get {
				return new BasicCommands(CancelTextCmdExecute, () => CanCancelTextCmdExecute);
			}
		}
		private void CancelTextCmdExecute() {
			CloseMessageScreenExecute();
		}

		private DateTime _customInterval;
		public DateTime CustomInterval {
			get { return _customInterval; }
			set {
				_customInterval = value;
				AdjustOKButtonBasedOnCustomInterval();
				RaisePropertyChangedEvent(() => CustomInterval);
			}
		}

		private void AdjustOKButtonBasedOnCustomInterval() {
			var time = CustomInterval;
			// Both bounds are inclusive: with a range of 00:05 to 02:00, 01:30 enables OK and
			// 02:30 disables it.
			_canAcceptTextCmdExecute = time.TimeOfDay <= _maxInterval && CustomInterval.TimeOfDay >= _minInterval;
		}

		private bool _canAcceptTextCmdExecute;
		private DateTime _defaultInterval;

		public DateTime DefaultInterval {
			get { return _defaultInterval; }
			set {	_defaultInterval = value;
				RaisePropertyChangedEvent(() => DefaultInterval);
			}
		}

		#endregion

		private String _titleText = String.Empty;
		public String TitleText {
			get { return _titleText; }
			set {
				_titleText = value;
				RaisePropertyChangedEvent(() => TitleText);
			}
		}

		#region Constructors

		public PopupSetIntervalViewModel(String title, IShellNavigatorService navigatorService, 
			Action<TimeSpan> successCallback,
			TimeSpan minInterval,
			TimeSpan maxInterval,
			TimeSpan defaultTimeSpan)
		{
			_minInterval = minInterval;
			_maxInterval = maxInterval;
			_navigatorService = navigatorService;
			_successCallback = successCallback;
			TitleText = title;
			// Only hours, minutes and seconds are copied, so 1.02:30:00.500 becomes 02:30:00. The
			// bounds are assigned above first because the CustomInterval setter checks them.
			CustomInterval = DefaultInterval = DateTime.MinValue.
				AddHours(defaultTimeSpan.Hours).
				AddMinutes(defaultTimeSpan.Minutes).
				AddSeconds(defaultTimeSpan.Seconds);
		}

		#endregion

		private void CloseMessageScreenExecute() {
			_navigatorService.CloseOverlay();
		}
	}
}
