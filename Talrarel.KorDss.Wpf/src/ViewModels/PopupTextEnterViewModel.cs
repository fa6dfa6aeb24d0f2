/*
 * Backs a text prompt whose input is checked through IDataErrorInfo. The indexer returns the error
 * text and, as a side effect, sets whether the accept command may run. Accepting closes the
 * overlay and then passes the untrimmed text to the callback; cancel only closes.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Input;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.Wpf.Utilities;

namespace Talrarel.KorDss.Wpf.ViewModels
{
	public sealed class PopupTextEnterViewModel : NotifyPropertyChangedBase, IDataErrorInfo {
		private readonly IShellNavigatorService _shellNavigatorService;
		private String _mainText = String.Empty;
		private String _titleText = String.Empty;
		/// <summary>
		/// This limit applies to the trimmed length, and exactly 32 characters still passes.
		/// </summary>
		private const int MaxTextLength = 32;
		private readonly Action<String> _callback;
		private bool _canAcceptTextCmdExecute;

		#region Commands

		public ICommand AcceptTextCmd {
			get {
				return new BasicCommands(AcceptTextCmdExecute, () => _canAcceptTextCmdExecute);
			}
		}
		private void AcceptTextCmdExecute() {
			// Blank or whitespace-only text is ignored even if the command runs.
			if(MainText.Trim().Length <= 0) { return; }
			CloseMessageScreenExecute();
			_callback(MainText);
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

		public String TitleText {
			get { return _titleText; }
			set {
				_titleText = value;
				RaisePropertyChangedEvent(() => TitleText);
			}
		}

		public String MainText {
			get { return _mainText; }
			set {
				_mainText = value;
				RaisePropertyChangedEvent(() => MainText);
			}
		}

		#endregion

		#region Constructors

		public PopupTextEnterViewModel(String title, Action<String> callback, IShellNavigatorService shellNavigatorService)
		{
			TitleText = title;
			_callback = callback;
			_shellNavigatorService = shellNavigatorService;
		}

		#endregion

		private void CloseMessageScreenExecute() {
			_shellNavigatorService.CloseOverlay();
		}

		#region IDataErrorInfo Members

		/// <summary>
		/// Enablement changes only when this indexer is read. Text whose trimmed length exceeds 32
		/// is refused first; otherwise the first invalid file-name character found is reported, so
		/// "a/b" reports '/'. For any other column name, or for valid text, accept is enabled only
		/// if the trimmed text is non-empty.
		/// </summary>
		public string this[string columnName] {
			get {
				if (columnName == "MainText") {
					if (MainText.Trim().Length > MaxTextLength) {
						_canAcceptTextCmdExecute = false;
						return String.Format("Text length must be less than {0}", MaxTextLength);
					}
					foreach (var chars in Path.GetInvalidFileNameChars().Where(chars => MainText.Contains(chars)))
					{
						_canAcceptTextCmdExecute = false;
						return String.Format("Invalid character was entered: '{0}'", chars);
					}
				}
				_canAcceptTextCmdExecute = _mainText.Trim().Length > 0;
				return null;
			}
		}

		/// <summary>
		/// No object-level error is reported.
		/// </summary>
		public string Error {
			get { return String.Empty; }
		}
		#endregion
	}
}
