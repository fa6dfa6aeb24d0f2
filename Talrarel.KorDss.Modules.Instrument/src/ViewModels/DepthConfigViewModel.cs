/*
 * Holds the editable depth sensor settings (latitude, offset, altitude) as text for the UI, loads
 * them from a DepthConfigModel and writes them back to the connected device. SetModel installs the
 * model and fills the text fields. ApplyCurrentDepthConfigSettings snapshots the model, validates
 * and parses the three strings into it, sends it through the connection manager and reports
 * success or failure in a popup. On either failure path the snapshot copy becomes the current
 * model, and on every path the text fields are refilled from whichever model is current.
 */
using System;
using System.Windows;
using Talrarel.Common.Models;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Services;
using Talrarel.Common.Enums;

namespace Talrarel.KorDss.Modules.Instrument.ViewModels
{
	public class DepthConfigViewModel : NotifyPropertyChangedBase, IDepthConfigViewModel
	{
		private readonly IInstrumentTranslations _translations;
		private readonly IConnectionManager _connectionManager;
		private readonly IPopupManager _popupManager;
		private Visibility _depthConfigVis = Visibility.Collapsed;
		private string _depthLatitudeStr;
		private string _depthOffsetStr;
		private string _depthAltitudeStr;
		private DepthConfigModel _currentDepthConfig;

		#region Constructor


		public DepthConfigViewModel(IPopupManager popupManager, IInstrumentTranslations translations, IConnectionManager connectionManager)
		{
			_popupManager = popupManager;
			_translations = translations;
			_connectionManager = connectionManager;
			// A model of zeros with non-vented mounting, so Apply has a model to copy before
			// SetModel is first called.
			_currentDepthConfig = new DepthConfigModel(0.0f, 0.0f, 0.0f, DucerMounting.NonVented);
		}


		#endregion

		#region Public Properties

		public Visibility DepthConfigVis
		{
			get { return _depthConfigVis; }
			set
			{
				_depthConfigVis = value;
				RaisePropertyChangedEvent(() => DepthConfigVis);
			}
		}
		public string DepthLatitudeStr
		{
			get { return _depthLatitudeStr; }
			set
			{
				_depthLatitudeStr = value;
				RaisePropertyChangedEvent(() => DepthLatitudeStr);
			}
		}

		public string DepthOffsetStr
		{
			get { return _depthOffsetStr; }
			set
			{
				_depthOffsetStr = value;
				RaisePropertyChangedEvent(() => DepthOffsetStr);
			}
		}

		public string DepthAltitudeStr
		{
			get { return _depthAltitudeStr; }
			set
			{
				_depthAltitudeStr = value;
				RaisePropertyChangedEvent(() => DepthAltitudeStr);
			}
		}
		#endregion

		public void SetModel(DepthConfigModel depthConfigModel)
		{
			_currentDepthConfig = depthConfigModel;
			UpdateDepthUIValues(depthConfigModel);
		}

		public void ApplyCurrentDepthConfigSettings(string currentSensorSN)
		{
			// The snapshot is taken before any field is written, because the parses below change
			// the current model in place; ShowErrorMessage falls back to it.
			var prvDepthConfig = _currentDepthConfig.CreateCopy();

			if (UserFilledInDataIsOK())
			{
				_currentDepthConfig.LatitudeDegrees = Single.Parse(DepthLatitudeStr.Trim());
				_currentDepthConfig.OffsetMeters = Single.Parse(DepthOffsetStr.Trim());
				_currentDepthConfig.AltitudeMeters = Single.Parse(DepthAltitudeStr.Trim());
				// Mounting keeps what the model held; the UI has no field for it.

				if (!_connectionManager.ConnectedDevice.ApplyDepthSettingsToSensor(_currentDepthConfig, currentSensorSN))
				{
					ShowErrorMessage(prvDepthConfig);
				}
				else
				{
					_popupManager.EnqueueOkMessage(_translations.DepthSettingsAppliedSuccessfully, _translations.TheDepthSensorSettingsWereAppliedSuccessfullyPressOKToContinue);
				}
			}
			else
			{
				ShowErrorMessage(prvDepthConfig);
			}
			// Runs on every path, so after a failure the boxes show the snapshot values; for
			// example, typing "abc" for latitude puts the previous value back into that box.
			UpdateDepthUIValues(_currentDepthConfig);
		}
		public void ClearLastCalibrationLabels()
		{
			// Empty strings fail UserFilledInDataIsOK, so an Apply right after this reports an
			// error until the fields are refilled.
			DepthLatitudeStr = DepthOffsetStr = DepthAltitudeStr = string.Empty;
		}

		#region Helpers

		/// <summary>
		/// Parses all three strings with the current culture. A null string throws on Trim and is
		/// caught like a bad number, so any unparsable or missing field yields false.
		/// </summary>
		private bool UserFilledInDataIsOK()
		{
			try
			{
				Single.Parse(DepthLatitudeStr.Trim());
				Single.Parse(DepthOffsetStr.Trim());
				Single.Parse(DepthAltitudeStr.Trim());
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// "F" uses the culture's default number of decimals; for example, 3f becomes "3.00" where
		/// that count is two.
		/// </summary>
		private void UpdateDepthUIValues(DepthConfigModel depthConfig)
		{
			DepthLatitudeStr = depthConfig.LatitudeDegrees.ToString("F");
			DepthOffsetStr = depthConfig.OffsetMeters.ToString("F");
			DepthAltitudeStr = depthConfig.AltitudeMeters.ToString("F");
		}
		private void ShowErrorMessage(DepthConfigModel prvDepthConfig)
		{
			_popupManager.EnqueueOkMessage(_translations.ErrorApplyingDepthSettings, _translations.AnErrorOccurredWhenApplyingTheDepthSensorSettingsTheOriginalDepthSensorSettingsHaveBeenRestoredPleaseCorrectTheErrorAndTryAgain);
			_currentDepthConfig = prvDepthConfig.CreateCopy();
		}
		#endregion
	}
}
