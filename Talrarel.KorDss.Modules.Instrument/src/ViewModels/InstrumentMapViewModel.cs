/*
 * Drives the instrument map screen: it rebuilds or updates the device tree held by NetworkManager
 * when the QC score notifier fires, shows details and per-parameter calibration rows for the
 * sensor or handheld the user selects, and routes one apply command to whichever of four sensor
 * configuration view models is visible. Notifier callbacks are marshalled onto the dispatcher
 * before they touch bound state. Each selection and each map rebuild starts with
 * ClearLastCalibrationLabels, which collapses every configuration panel, disables apply and
 * empties the row list, so the selection methods then only add what belongs to the new item.
 * _currentSensorSN links a selection to the later apply call.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Input;
using Talrarel.Common.Enums;
using Talrarel.Common.Models;
using Talrarel.Common.Utilities;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Common.Extensions;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Common.Services;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Modules.Instrument.Models;
using Talrarel.KorDss.Modules.Instrument.Services;
using Talrarel.Wpf.Utilities;
using Talrarel.KorDss.Domain.Models;
using System.Linq;
using System.Collections.ObjectModel;


namespace Talrarel.KorDss.Modules.Instrument.ViewModels
{
	public class InstrumentMapViewModel : NotifyPropertyChangedBase, IInstrumentMapViewModel
	{
		readonly NetworkManager _networkManager;

		#region Private Member Variables
		private Visibility _networkTreeVis;
		private string _currentSensorSN;
		private string _titleSensorName;
		private ImageSource _titeSensorImage;
		private Visibility _selectSensorLabelVis;
		/// <summary>
		/// These two brushes are reused and recoloured in place by the QC score getters, so
		/// bindings get the same instance back with a new colour.
		/// </summary>
		private readonly SolidColorBrush _qcScoreForegroundBrush = new SolidColorBrush(Common.Extensions.QCScoreExtension.DisplayColor(QcScore.None));
		private readonly SolidColorBrush _qcScoreColorBrush = new SolidColorBrush(Common.Extensions.QCScoreExtension.DisplayColor(QcScore.None));
		private Visibility _noDevicesLabelVis = Visibility.Collapsed;
		private Visibility _waitForNetworkMapUpdateVis = Visibility.Collapsed;
		private SolidColorBrush _sensorLabelBrush = new SolidColorBrush(Common.Extensions.QCScoreExtension.DisplayColor(QcScore.None));
		private Visibility _sensorLabelVis = Visibility.Collapsed;
		private readonly IProbeTypeImageSourceService _probeTypeImageSourceService;
		private readonly IDispatcher _dispatcher;
		private bool _isApplyDataButtonEnabled;
		/// <summary>
		/// Rows for the selected item's parameters; the instance is never replaced, so bindings
		/// keep one collection.
		/// </summary>
		private readonly ObservableCollection<SensorParamCalDetails> _sensorCalParmList = new ObservableCollection<SensorParamCalDetails>();
		private readonly IOdoMembraneConfigViewModel _odoMembraneConfigViewModel;
		private readonly ITurbidityConfigViewModel _turbidityConfigViewModel;
		private readonly IDepthConfigViewModel _depthConfigViewModel;
		private readonly ICTConfigViewModel _ctConfigViewModel;
		private readonly IInstrumentConfigTranslations _translations;
		#endregion

		public InstrumentMapViewModel(IDispatcher dispatcher, IQCScoreNotifier qcScoreNotifier, IProbeTypeImageSourceService probeTypeImageSourceService, NetworkManager networkManager,
			IOdoMembraneConfigViewModel odoMembraneConfigViewModel, ITurbidityConfigViewModel turbidityConfigViewModel, IDepthConfigViewModel depthConfigViewModel, ICTConfigViewModel ctConfigViewModel, IInstrumentConfigTranslations translations)
		{
			_translations = translations;
			_ctConfigViewModel = ctConfigViewModel;
			_depthConfigViewModel = depthConfigViewModel;
			_odoMembraneConfigViewModel = odoMembraneConfigViewModel;
			_turbidityConfigViewModel = turbidityConfigViewModel;
			_probeTypeImageSourceService = probeTypeImageSourceService;
			_dispatcher = dispatcher;
			_networkManager = networkManager;

			// A notifier round starts here: the waiting indicator replaces both the select-sensor
			// prompt and the no-devices label until NewQCScoreAvailableEvent builds the new map.
			qcScoreNotifier.BeginQCScoreUpdate += (connectedDeviceSerialNumber) =>
				_dispatcher.Invoke(
					() =>
					{
						SelectSensorLabelVis = Visibility.Collapsed;
						WaitForNetworkMapUpdateVis = Visibility.Visible;
						NoDevicesLabelVis = Visibility.Collapsed;
					});

			// Marshalled here as a whole, so the map rebuild and visibility changes run on the
			// dispatcher thread as well as the list clear.
			qcScoreNotifier.NewQCScoreAvailableEvent += (qcScoreList) => _dispatcher.Invoke(() => CreateNewNetworkMap(qcScoreList));
			// Updates pass straight to NetworkManager without clearing the selection or raising
			// the summary QC properties.
			qcScoreNotifier.UpdateToQCScoreEvent += (qcScoreList) => _dispatcher.Invoke(() => _networkManager.UpdateNetworkMap(qcScoreList));
		}

		#region Public Observable Properties

		public SolidColorBrush SensorLabelBrush
		{
			get { return _sensorLabelBrush; }
			set
			{
				_sensorLabelBrush = value;
				RaisePropertyChangedEvent(() => SensorLabelBrush);
			}
		}

		public Visibility SensorLabelVis
		{
			get { return _sensorLabelVis; }
			set
			{
				_sensorLabelVis = value;
				RaisePropertyChangedEvent(() => SensorLabelVis);
			}
		}

		public Visibility SelectSensorLabelVis
		{
			get { return _selectSensorLabelVis; }
			set
			{
				_selectSensorLabelVis = value;
				RaisePropertyChangedEvent(() => SelectSensorLabelVis);
				// Keeps the sensor title and the select-sensor prompt opposite each other: hiding
				// the prompt shows the title, and showing the prompt hides it.
				SensorLabelVis = (value == Visibility.Visible) ? Visibility.Collapsed : Visibility.Visible;
			}
		}

		public ImageSource TiteSensorImage
		{
			get { return _titeSensorImage; }
			set
			{
				_titeSensorImage = value;
				RaisePropertyChangedEvent(() => TiteSensorImage);
			}
		}

		public string TitleSensorName
		{
			get { return _titleSensorName; }
			set
			{
				_titleSensorName = value;
				RaisePropertyChangedEvent(() => TitleSensorName);
			}

		}

		public IOdoMembraneConfigViewModel OdoMembraneConfigViewModel
		{
			get { return _odoMembraneConfigViewModel; }
		}

		public ICTConfigViewModel CTConfigViewModel
		{
			get { return _ctConfigViewModel; }
		}

		public ITurbidityConfigViewModel TurbidityConfigViewModel
		{
			get { return _turbidityConfigViewModel; }
		}

		public IDepthConfigViewModel DepthConfigViewModel
		{
			get { return _depthConfigViewModel; }
		}


		public Visibility WaitForNetworkMapUpdateVis
		{
			get { return _waitForNetworkMapUpdateVis; }
			set
			{
				_waitForNetworkMapUpdateVis = value;
				RaisePropertyChangedEvent(() => WaitForNetworkMapUpdateVis);
			}
		}

		public Visibility NoDevicesLabelVis
		{
			get { return _noDevicesLabelVis; }
			set
			{
				_noDevicesLabelVis = value;
				RaisePropertyChangedEvent(() => NoDevicesLabelVis);

				// NoDevicesLabelVis and NetworkTreeVis exclude each other only when one is made
				// Visible. The other's backing field is written directly so its setter does not
				// run again, and collapsing one leaves the other unchanged.
				if (value != Visibility.Visible) return;

				_networkTreeVis = Visibility.Collapsed;
				RaisePropertyChangedEvent(() => NetworkTreeVis);
			}
		}

		public Visibility NetworkTreeVis
		{
			get { return _networkTreeVis; }
			set
			{
				_networkTreeVis = value;
				RaisePropertyChangedEvent(() => NetworkTreeVis);

				// Mirror of the NoDevicesLabelVis rule.
				if (value != Visibility.Visible) return;

				_noDevicesLabelVis = Visibility.Collapsed;
				RaisePropertyChangedEvent(() => NoDevicesLabelVis);
			}
		}

		public string QCVerbalStatusTxt
		{
			// Summary taken from the first handheld in MainList as an upper-cased enum name; for
			// example, Good gives "GOOD", and an empty list gives "NONE".
			get { return MainList.Any() ? MainList.First().SmartQCScore.ToString().ToUpper() : QcScore.None.ToString().ToUpper(); }
		}

		public SolidColorBrush QCScoreForegroundBrush
		{
			get
			{
				// With no devices, the brush is returned with whatever colour it last had.
				// Otherwise Poor, Warning and Good map to their own text colour, and any other
				// score uses the None colour.
				if (!MainList.Any())
				{
					return _qcScoreForegroundBrush;
				}

				switch ((MainList.First()).SmartQCScore)
				{
					case QcScore.Poor:
						_qcScoreForegroundBrush.Color = Common.Extensions.QCScoreExtension.ForegroundTextColor(QcScore.Poor);
						break;

					case QcScore.Warning:
						_qcScoreForegroundBrush.Color = Common.Extensions.QCScoreExtension.ForegroundTextColor(QcScore.Warning);
						break;

					case QcScore.Good:
						_qcScoreForegroundBrush.Color = Common.Extensions.QCScoreExtension.ForegroundTextColor(QcScore.Good);
						break;

					default:
						_qcScoreForegroundBrush.Color = Common.Extensions.QCScoreExtension.ForegroundTextColor(QcScore.None);
						break;
				}

				return _qcScoreForegroundBrush;
			}
		}

		public SolidColorBrush QCScoreColor
		{
			get
			{
				// Same pattern as QCScoreForegroundBrush but with the display colour. Within this
				// class, only CreateNewNetworkMap raises change notifications for these three
				// computed properties.
				if (!MainList.Any())
				{
					return _qcScoreColorBrush;
				}

				switch ((MainList.First()).SmartQCScore)
				{
					case QcScore.Poor:
						_qcScoreColorBrush.Color = Common.Extensions.QCScoreExtension.DisplayColor(QcScore.Poor);
						break;

					case QcScore.Warning:
						_qcScoreColorBrush.Color = Common.Extensions.QCScoreExtension.DisplayColor(QcScore.Warning);
						break;

					case QcScore.Good:
						_qcScoreColorBrush.Color = Common.Extensions.QCScoreExtension.DisplayColor(QcScore.Good);
						break;

					default:
						_qcScoreColorBrush.Color = Common.Extensions.QCScoreExtension.DisplayColor(QcScore.None);
						break;

				}

				return _qcScoreColorBrush;
			}
		}

		public ObservableCollection<HandheldDescriptionViewModel> MainList
		{
			get { return _networkManager.MainList; }
		}

		public ICommand ApplySensorSettingCmd
		{
			// A new command object is built on every read. Its can-execute reads
			// _isApplyDataButtonEnabled, which only ShowAdvancedSettingsBasedOnSelectedSensor sets
			// true and only ClearLastCalibrationLabels sets false.
			get { return new BasicCommands(ApplySensorSettingCmdExecute, () => _isApplyDataButtonEnabled); }
		}
		#endregion

		private void ApplySensorSettingCmdExecute()
		{
			// Panels are checked in a fixed order (ODO, CT, depth, turbidity), and the first
			// visible one receives the serial number of the current selection; if none is visible,
			// nothing happens.
			if (_odoMembraneConfigViewModel.ODOMembraneConfigVis == Visibility.Visible)
			{
				_odoMembraneConfigViewModel.TryToApplyOdoSensorCapSettings(_currentSensorSN);
			}
			else if (_ctConfigViewModel.CTConfigVis == Visibility.Visible)
			{
				_ctConfigViewModel.ApplyCurrentCTConfigSettings(_currentSensorSN);
			}
			else if (_depthConfigViewModel.DepthConfigVis == Visibility.Visible)
			{
				_depthConfigViewModel.ApplyCurrentDepthConfigSettings(_currentSensorSN);
			}
			else if (_turbidityConfigViewModel.TurbConfigVis == Visibility.Visible)
			{
				_turbidityConfigViewModel.ApplyCurrentTurbConfigSettings(_currentSensorSN);
			}
		}

		private void ShowAdvancedSettingsBasedOnSelectedSensor(SensorDescriptionViewModel sensorDescriptionViewModel)
		{
			// Enables apply and shows one panel for configurable types. Both ODO probe types share
			// the ODO panel, with IsProODO set only for OdoProDss; Ec uses CT; any type
			// TypeOfDevice.IsDepth accepts uses depth; Turbidity uses turbidity. Other types leave
			// apply disabled and the panels collapsed, as ClearLastCalibrationLabels left them.
			switch (sensorDescriptionViewModel.ProbeType)
			{
				case ProbeType.Odo:
				case ProbeType.OdoProDss:
					_isApplyDataButtonEnabled = true;
					_odoMembraneConfigViewModel.ODOMembraneConfigVis = Visibility.Visible;
					_odoMembraneConfigViewModel.IsProODO = (sensorDescriptionViewModel.ProbeType == ProbeType.OdoProDss);
					break;
				case ProbeType.Ec:
					_isApplyDataButtonEnabled = true;
					_ctConfigViewModel.CTConfigVis = Visibility.Visible;
					break;
				default:
					if (TypeOfDevice.IsDepth(sensorDescriptionViewModel.ProbeType))
					{
						_isApplyDataButtonEnabled = true;
						_depthConfigViewModel.DepthConfigVis = Visibility.Visible;
					}
					else if (sensorDescriptionViewModel.ProbeType == ProbeType.Turbidity)
					{
						_isApplyDataButtonEnabled = true;
						_turbidityConfigViewModel.TurbConfigVis = Visibility.Visible;
					}
					break;
			}
		}

		private void CreateNewNetworkMap(List<DeviceMapInformation> qcScoreList)
		{
			// Clearing first drops the previous selection and its rows before the tree is rebuilt.
			ClearLastCalibrationLabels();
			_networkManager.CreateNewNetworkMap(qcScoreList);
			WaitForNetworkMapUpdateVis = Visibility.Collapsed;

			// An empty map shows the no-devices label, which also collapses the tree; otherwise
			// showing the tree collapses the label.
			if (MainList.Count == 0)
			{
				NoDevicesLabelVis = Visibility.Visible;
			}
			else
			{
				NetworkTreeVis = Visibility.Visible;
			}

			// These computed properties have no setters, so bindings re-read them only when
			// notified here.
			RaisePropertyChangedEvent(() => QCScoreColor);
			RaisePropertyChangedEvent(() => QCScoreForegroundBrush);
			RaisePropertyChangedEvent(() => QCVerbalStatusTxt);
		}

		public ObservableCollection<SensorParamCalDetails> SensorCalParmList
		{
			get { return _sensorCalParmList; }
		}

		public void SensorDescriptionSelected(SensorDescriptionViewModel sensorDescriptionViewModel)
		{
			// Resetting before filling keeps rows and panels from an earlier selection from
			// remaining on screen.
			ClearLastCalibrationLabels();

			//load the current connected device sensor data into the screen
			var displayNameProvider = new ProbeTypeDisplayNameProvider();
			TitleSensorName = displayNameProvider.GetName(sensorDescriptionViewModel.ProbeType);
			SensorLabelBrush = sensorDescriptionViewModel.QCScoreColor;
			TiteSensorImage = _probeTypeImageSourceService.GetImageSource(sensorDescriptionViewModel.ProbeType);
			SelectSensorLabelVis = Visibility.Collapsed;
			SensorLabelVis = Visibility.Visible;
			_currentSensorSN = sensorDescriptionViewModel.SerialNumber;
			// A null configuration leaves that child view model holding its previous model; only
			// ClearLastCalibrationLabels was called on it above.
			if (sensorDescriptionViewModel.ODOMembraneConfig != null)
				_odoMembraneConfigViewModel.SetModel(sensorDescriptionViewModel.ODOMembraneConfig);
			if (sensorDescriptionViewModel.CTConfig != null)
				_ctConfigViewModel.SetModel(sensorDescriptionViewModel.CTConfig);
			if (sensorDescriptionViewModel.DepthConfig != null)
				_depthConfigViewModel.SetModel(sensorDescriptionViewModel.DepthConfig);

			// One row per parameter, appended to the list emptied by ClearLastCalibrationLabels.
			foreach (ParamInfo sensorParamInfo in sensorDescriptionViewModel.ParamInfoCollection)
			{
				SensorCalParmList.Add(new SensorParamCalDetails(sensorParamInfo.CalParm, sensorParamInfo.LastCalibrationDate, sensorParamInfo.SmartQCScore, _translations));
			}

			// Must run after the clear above, which disabled apply and collapsed every panel.
			ShowAdvancedSettingsBasedOnSelectedSensor(sensorDescriptionViewModel);
		}

		public void HandheldDescriptionSelected(HandheldDescriptionViewModel handheldDescriptionViewModel)
		{
			// A handheld with no parameters returns before clearing, so the previous selection
			// stays on screen.
			var paramInfo = handheldDescriptionViewModel.ParamInfoCollection.FirstOrDefault();

			if (paramInfo == null)
				return;

			ClearLastCalibrationLabels();

			//load the current connected device sensor data into the screen
			var displayNameProvider = new ProbeTypeDisplayNameProvider();
			SensorLabelBrush = handheldDescriptionViewModel.QCScoreColor;
			TitleSensorName = displayNameProvider.GetName(ProbeType.Handheld);
			TiteSensorImage = _probeTypeImageSourceService.GetImageSource(ProbeType.Handheld);
			SelectSensorLabelVis = Visibility.Collapsed;
			SensorLabelVis = Visibility.Visible;
			// Handhelds get no configuration panel, so apply stays disabled after the clear.
			_currentSensorSN = handheldDescriptionViewModel.SerialNumber;

			foreach (ParamInfo sensorParamInfo in handheldDescriptionViewModel.ParamInfoCollection)
			{
				SensorCalParmList.Add(new SensorParamCalDetails(sensorParamInfo.CalParm, sensorParamInfo.LastCalibrationDate, sensorParamInfo.SmartQCScore, _translations));
			}
		}

		public void ClearLastCalibrationLabels()
		{
			_odoMembraneConfigViewModel.ClearLastCalibrationLabels();
			_ctConfigViewModel.ClearLastCalibrationLabels();
			_depthConfigViewModel.ClearLastCalibrationLabels();
			_turbidityConfigViewModel.ClearLastCalibrationLabels();
			_isApplyDataButtonEnabled = false;
			_odoMembraneConfigViewModel.ODOMembraneConfigVis = _ctConfigViewModel.CTConfigVis = _depthConfigViewModel.DepthConfigVis = _turbidityConfigViewModel.TurbConfigVis = Visibility.Collapsed;
			// Showing the select-sensor prompt also collapses the sensor title through its setter.
			SelectSensorLabelVis = Visibility.Visible;
			NoDevicesLabelVis = Visibility.Collapsed;
			TiteSensorImage = null;
			_dispatcher.Invoke(() => SensorCalParmList.Clear());
			TitleSensorName = _currentSensorSN = string.Empty;
		}
	}
}
