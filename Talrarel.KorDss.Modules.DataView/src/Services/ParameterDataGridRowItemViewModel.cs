using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Media;
using Talrarel.Common.Enums;
using Talrarel.KorDss.Domain.Models;
using Talrarel.KorDss.Common.Extensions;
using Talrarel.KorDss.Common.Services;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Models.Sites;
using Talrarel.KorDss.Modules.DataView.ViewModels;
using Talrarel.Localization;

namespace Talrarel.KorDss.Modules.DataView.Services
{
	/// <summary>
	/// Holds one grid row for a single sensor parameter series, identified by SeriesKey, along with
	/// its device and site details and a collection of measurement values. Whenever that collection
	/// changes or is replaced, the average, maximum and minimum are recomputed. Change
	/// notifications are then raised for both the numbers and their display strings. Display
	/// strings combine the localized, precision-formatted value with the unit name.
	/// </summary>
	public class ParameterDataGridRowItemViewModel : NotifyPropertyChangedBase, IParameterDataGridRowItemViewModel
	{
		private const float DefaultFloatValue = 0;

		private ObservableCollection<double> _measurements;
		private bool _isMeasurementGraphEnabled;
		private double _average;
		private double _maxValue;
		private double _minValue;

		private readonly ILocalizationService _localizationService; 
		private readonly L3ParamCodeUnitPrecisionService _unitPrecisionService;
		private readonly ProbeTypeDisplayNameProvider _probeTypeDisplayNameProvider = new ProbeTypeDisplayNameProvider();
		private readonly ParamCodeStringService _paramCodeStringService = new ParamCodeStringService();

		public SeriesKey SeriesKey { get; private set; }

		/// <summary>
		/// Builds a new SensorParameter from SeriesKey on every read.
		/// </summary>
		public SensorParameter SensorParameter { get { return new SensorParameter(ParamCode, SensorSerialNumber); } }
		public string SessionName { get { return SeriesKey.SessionName; } }
		public string SensorSerialNumber { get { return SeriesKey.SensorSerialNumber; } }
		public ParamCode ParamCode { get { return SeriesKey.Parameter; } }

		public Color Color { get; set; }
		public ProbeType ProbeType { get; private set; }
		public string SondeSerialNumber { get; set; }
		public string ParentDeviceName { get; private set; }
		public string ParentDeviceSerialNumber { get; private set;}
		public int ParentPort { get; private set;}

		/// <summary>
		/// Requires Site to be set; a null Site makes this getter throw.
		/// </summary>
		public string SiteName { get { return Site.Name; } }
		public Site Site { get; private set; } 

		public ObservableCollection<double> Measurements
		{
			get { return _measurements; }
			set
			{
				// Stats are recomputed right away for the new collection and then kept current
				// through its CollectionChanged event; a null collection makes the recompute
				// throw.
				_measurements = value;
				Measurements_CollectionChanged();
				Measurements.CollectionChanged += Measurements_CollectionChanged;
			}
		}

		private bool _isProfileGraphEnabled;

		public ParameterDataGridRowItemViewModel(
			SeriesKey seriesKey,
			Color color,
			ProbeType probeType,
			string sondeSerialNumber,
			string parentDeviceName,
			string parentDeviceSerialNumber,
			int parentPort,
			Site site, 
			ILocalizationService localizationService,
			bool isDepthAvailable)
		{
			SeriesKey = seriesKey;
			Color = color;
			ProbeType = probeType;
			SondeSerialNumber = sondeSerialNumber;
			ParentDeviceName = parentDeviceName;
			ParentDeviceSerialNumber = parentDeviceSerialNumber;
			ParentPort = parentPort;
			Site = site;
			IsDepthAvailable = isDepthAvailable;
			_localizationService = localizationService;

			Measurements = new ObservableCollection<double>();
			_unitPrecisionService = new L3ParamCodeUnitPrecisionService();

			UpdateAverage();
			UpdateMaxData();			
			UpdateMinData();			
		}

		public string ProbeTypeName { get { return _probeTypeDisplayNameProvider.GetName(ProbeType); } }

		public bool IsMeasurementGraphEnabled
		{
			get { return _isMeasurementGraphEnabled; }
			set
			{
				// Notifies only on an actual change, unlike the statistic setters below, which
				// notify on every assignment.
				if (value == _isMeasurementGraphEnabled) return;

				_isMeasurementGraphEnabled = value;

				RaisePropertyChangedEvent(() => IsMeasurementGraphEnabled);
			}
		}

		public bool IsProfileGraphEnabled
		{
			get { return _isProfileGraphEnabled; }
			set
			{
				if (value == _isProfileGraphEnabled) return;

				_isProfileGraphEnabled = value;

				RaisePropertyChangedEvent(() => IsProfileGraphEnabled);
			}
		}

		public bool IsDepthAvailable { get; private set; }

		public string ParamName { get { return _paramCodeStringService.GetNameWithUnit(ParamCode); } }
		public string UnitName { get { return _paramCodeStringService.GetUnitName(ParamCode); } }

		public double MinValue
		{
			get { return _minValue; }
			set
			{
				// Also raises MinValueStr, since that display string is derived from this value
				// and has no setter of its own.
				_minValue = value;
				RaisePropertyChangedEvent(() => MinValue);
				RaisePropertyChangedEvent(() => MinValueStr);
			}
		}

		public string MinValueStr
		{
			get { return FormatParamDisplayValue(MinValue); } 
		}
		
		public double MaxValue
		{
			get { return _maxValue; }
			set
			{
				_maxValue = value;
				RaisePropertyChangedEvent(() => MaxValue);
				RaisePropertyChangedEvent(() => MaxValueStr);
			}
		}

		public string MaxValueStr
		{
			get { return FormatParamDisplayValue(MaxValue); } 
		}

		public double Average
		{
			get { return _average; }
			set
			{
				_average = value;
				RaisePropertyChangedEvent(() => Average);
				RaisePropertyChangedEvent(() => AverageStr);
			}
		}

		public string AverageStr
		{
			// Raw turbidity shows NA instead of an average; its minimum, maximum and current value
			// are still formatted.
			get { return ParamCode == ParamCode.TurbRaw ? "NA" : FormatParamDisplayValue(Average); }
		}

		/// <summary>
		/// The newest value, or 0 when there are none, like the statistics below.
		/// </summary>
		public double CurrentValue { get { return Measurements.Any() ? Measurements.Last() : 0; } }

		private string FormatParamDisplayValue(double value)
		{
			// Number formatting uses the culture the localization service reports, and the unit
			// name follows after a space.
			return _unitPrecisionService.LocalizedFormat(value, ParamCode, _localizationService.CurrentCulture) + " " + _paramCodeStringService.GetUnitName(ParamCode);
		}

		public string CurrentValueStr { get { return FormatParamDisplayValue(CurrentValue); } }

		private void Measurements_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			Measurements_CollectionChanged();
		}

		/// <summary>
		/// Shared by the event handler and the Measurements setter; CurrentValue is computed, so
		/// its change is announced here rather than by a setter.
		/// </summary>
		private void Measurements_CollectionChanged()
		{
			UpdateAverage();
			UpdateMaxData();
			UpdateMinData();

			RaisePropertyChangedEvent(() => CurrentValue);
			RaisePropertyChangedEvent(() => CurrentValueStr);
		}

		private void UpdateAverage()
		{
			// An empty collection gives 0, so an empty row looks the same as one whose values are
			// 0. Example: values 2, 4 and 9 give average 5, maximum 9, minimum 2 and current value
			// 9.
			Average = Measurements.Any() ? Measurements.Average() : DefaultFloatValue;
		}

		private void UpdateMaxData()
		{
			MaxValue = Measurements.Any() ? Measurements.Max() : DefaultFloatValue;
		}

		private void UpdateMinData()
		{
			MinValue = Measurements.Any() ? Measurements.Min() : DefaultFloatValue;
		}
	}
}
