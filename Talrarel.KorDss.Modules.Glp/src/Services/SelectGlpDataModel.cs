using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.ComponentModel;
using Talrarel.Common.Enums;
using Talrarel.KorDss.Common;
using Talrarel.KorDss.Common.Services;
using Talrarel.KorDss.DataAccess;
using Talrarel.KorDss.DataAccessInterfaces.Interfaces;
using Talrarel.KorDss.Domain.Entities;
using Talrarel.KorDss.Modules.Glp.Domain;
using Talrarel.KorDss.Modules.Glp.Services.Interfaces;
using Talrarel.KorDss.Modules.Glp.ViewModels;
using Talrarel.KorDss.Wpf.ViewModels.Controls;
using Talrarel.KorDss.Wpf.ViewModels.Controls.Selector;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.Wpf.Utilities;
using Talrarel.Common.Utilities;
using Talrarel.Common.Services;

namespace Talrarel.KorDss.Modules.Glp.Services
{
	public partial class SelectGlpDataModel : NotifyPropertyChangedBase, ISelectGlpDataModel
	{
		#region Private Fields
		private readonly ParamCodeStringService _paramCodeStringService = new ParamCodeStringService();
		private readonly ProbeTypeDisplayNameProvider _probeTypeDisplayNameProvider = new ProbeTypeDisplayNameProvider();
		private readonly IGlpDataTransformer _glpDataTransformer;
		private readonly IAvailableProbesProvider _probesProvider;
		private readonly IUnitOfWorkFactory _unitOfWorkFactory;
		private readonly ICalibrationInfoRepository _calibrationInfoRepository;
		private ObservableCollection<FilterCalibrationInfoViewModel> _filteredCalibrationInfoList = new ObservableCollection<FilterCalibrationInfoViewModel>();
		private DateTime? _startDate;
		private DateTime? _endDate;
		private bool _isEndDateEnabled;
		private string _startDateText;
		private string _endDateText;
		private Visibility _glpResultsAvailable;
		private bool _showRecentlyImportedData;
		private readonly TimeSpan _recentlyImportedDataRange = new TimeSpan(30, 0, 0, 0);
		private string _searchSensorSerial = string.Empty;
		private string _searchTechnician = string.Empty;
		private readonly IAvailableParamCodeProvider _availableParamCodeProvider;

		private readonly IList<WeakPropertyChangedHandler<FilterCalibrationInfoViewModel>> _calInfoVmPropertyChangedHandlers = new List<WeakPropertyChangedHandler<FilterCalibrationInfoViewModel>>();
		private WeakCollectionPropertyObserver<IEnableable> _probeTypeEnablementChangedHandler;
		private WeakCollectionPropertyObserver<IEnableable> _paramCodeEnablementChangedHandler;
		#endregion Private Fields

		#region Public Properties
		public ObservableCollection<HandheldDescription> HandheldList { get; private set; }
		private ObservableCollection<HandheldDescription> AllHandheldList { get; set; }

		// list of all cal infos in heirarchical structure
		public ObservableCollection<FilterCalibrationInfoViewModel> FilteredCalibrationInfoList
		{
			get
			{
				return _filteredCalibrationInfoList;
			}
			private set
			{
				_filteredCalibrationInfoList = value;
                if (value == null)
                {
                    GlpResultsAvailable = Visibility.Visible;
                }
                else
                {
                    // Visible means the "no results" state: it is shown when the list is null or
                    // empty and hidden otherwise.
                    GlpResultsAvailable = value.Any() ? Visibility.Hidden : Visibility.Visible;
                }
				RaisePropertyChangedEvent(() => FilteredCalibrationInfoList);
			}
		}

		public string SearchSensorSerial
		{
			get { return _searchSensorSerial; }
			set
			{
				// The equality check skips a full filter pass when the text has not changed.
				if (_searchSensorSerial != value)
				{
					_searchSensorSerial = value;
					RaisePropertyChangedEvent(() => SearchSensorSerial);
					FilterResults();
				}
			}
		}

		public string SearchTechnician
		{
			get { return _searchTechnician; }
			set
			{
				if (_searchTechnician != value)
				{
					_searchTechnician = value;
					RaisePropertyChangedEvent(() => SearchTechnician);
					FilterResults();
				}
			}
		}

		public WeakObservableCollection<IEnableable> ParamCodeEnablementViewModels { get; private set; }
		public WeakObservableCollection<IEnableable> ProbeTypeEnablementViewModels { get; private set; }

		public bool IsApplyDataButtonEnabled
		{
			get
			{
				// enabled if there is at least one cal info that is in the filtered list that is enable
				return FilteredCalibrationInfoList.Any(p => p.Enabled);
			}
		}

		public bool IsEndDateEnabled
		{
			get
			{
				return _isEndDateEnabled;
			}
			set
			{
				_isEndDateEnabled = value;
				RaisePropertyChangedEvent(() => IsEndDateEnabled);
			}
		}

		public bool ShowRecentlyImportedData
		{
			get
			{
				return _showRecentlyImportedData;
			}
			set
			{
				_showRecentlyImportedData = value;
				RaisePropertyChangedEvent(() => ShowRecentlyImportedData);
				FilterResults();
			}
		}

		public Visibility GlpResultsAvailable
		{
			get
			{
				return _glpResultsAvailable;
			}
			set
			{
				_glpResultsAvailable = value;
				RaisePropertyChangedEvent(() => GlpResultsAvailable);
			}
		}

		public string StartDateText
		{
			get
			{
				return _startDateText;
			}
			set
			{
				_startDateText = value;
				RaisePropertyChangedEvent(() => StartDateText);
			}
		}

		public string EndDateText
		{
			get
			{
				return _endDateText;
			}
			set
			{
				_endDateText = value;
				RaisePropertyChangedEvent(() => EndDateText);
			}
		}

		public DateTime? StartDate
		{
			get
			{
				return _startDate;
			}
			set
			{
				// Clearing the start date also disables the end date, which turns off end-date
				// filtering.
				if (_startDate != value)
				{
					_startDate = value;
					RaisePropertyChangedEvent(() => StartDate);
					IsEndDateEnabled = value != null;
					FilterResults();
				}
			}
		}

		public DateTime? EndDate
		{
			get
			{
				return _endDate;
			}
			set
			{
				if (_endDate != value)
				{
					_endDate = value;
					RaisePropertyChangedEvent(() => EndDate);
					FilterResults();
				}
			}
		}
		#endregion Public Properties

		public SelectGlpDataModel(IUnitOfWorkFactory unitOfWorkFactory,
			ICalibrationInfoRepository calibrationInfoRepository,
			IGlpDataTransformer glpDataTransformer, IAvailableProbesProvider probesProvider,
			IAvailableParamCodeProvider availableParamCodeProvider)
		{
			// Only the unit of work factory is checked; the other dependencies are stored as
			// passed.
			Contract.IsNotNull(unitOfWorkFactory);

			_availableParamCodeProvider = availableParamCodeProvider;
			_glpDataTransformer = glpDataTransformer;
			_probesProvider = probesProvider;
			_unitOfWorkFactory = unitOfWorkFactory;
			_calibrationInfoRepository = calibrationInfoRepository;
			AllHandheldList = new ObservableCollection<HandheldDescription>();
			HandheldList = new ObservableCollection<HandheldDescription>();
			ParamCodeEnablementViewModels = new WeakObservableCollection<IEnableable>();
			ProbeTypeEnablementViewModels = new WeakObservableCollection<IEnableable>();
		}

		#region Private Methods
		private void InitializeSearchParams()
        {
			InitProbeTypeEnablementViewModels();
			InitParamCodeEnablementViewModels();
			// The view shows the new lists, the ones the filter reads.
			RaisePropertyChangedEvent(() => ProbeTypeEnablementViewModels);
			RaisePropertyChangedEvent(() => ParamCodeEnablementViewModels);
		}

		private void InitProbeTypeEnablementViewModels()
		{
			// Several probe types that share a display name collapse into one checkbox. Filtering
			// later compares by display name, so one tick covers all of them.
			ProbeTypeEnablementViewModels = new WeakObservableCollection<IEnableable>(GetProbeTypesToFilterOn()
				.Select(_probeTypeDisplayNameProvider.GetName)
				.Distinct()
				.Select(probeTypeName => new EnablementViewModel(probeTypeName, true)));

			_probeTypeEnablementChangedHandler = CreateProbeTypeEnablementChangedHandler();
		}

		private WeakCollectionPropertyObserver<IEnableable> CreateProbeTypeEnablementChangedHandler()
		{
			// With no checkboxes there is nothing to observe, so no observer is created and
			// FilterResults is never triggered from this list.
			if (ProbeTypeEnablementViewModels == null || !ProbeTypeEnablementViewModels.Any())
			{
				return null;
			}

			var handler = new WeakCollectionPropertyObserver<IEnableable>(ProbeTypeEnablementViewModels);
			// Any change to a checkbox's IsEnabled reruns the whole filter chain.
			handler.Add(() => ProbeTypeEnablementViewModels.First().IsEnabled, FilterResults);
			return handler;
		}

		private void InitParamCodeEnablementViewModels()
		{
			ParamCodeEnablementViewModels = new WeakObservableCollection<IEnableable>(GetParamCodesToFilterOn()
				.Select(_paramCodeStringService.GetName)
				.Distinct()
				.Select(name => new EnablementViewModel(name, true)));

			_paramCodeEnablementChangedHandler = CreateParamCodeEnablementChangedHandler();
		}

		private WeakCollectionPropertyObserver<IEnableable> CreateParamCodeEnablementChangedHandler()
		{
			if (ParamCodeEnablementViewModels == null || !ParamCodeEnablementViewModels.Any())
			{
				return null;
			}
			var handler = new WeakCollectionPropertyObserver<IEnableable>(ParamCodeEnablementViewModels);
			handler.Add(() => ParamCodeEnablementViewModels.First().IsEnabled, FilterResults);
			return handler;
		}

		/// <summary>
		// populates the list of all the cal infos (based on HandheldList)
		// associated with the results found
		// call this function anytime the conditions/criterias change
		/// </summary>
		private void Generate_FilteredCalInfoList_From_HandheldDescriptionList()
		{
            FilteredCalibrationInfoList =
                new ObservableCollection<FilterCalibrationInfoViewModel>(
                    _glpDataTransformer.Generate_FilteredCalInfoList_From_HandheldDescriptionList(AllHandheldList));

			// clear out existing propertychanged handlers
			_calInfoVmPropertyChangedHandlers.Clear();

			// add new propertychanged handlers. We need these to raise the changed event on the model from
			// the infrastructure side
			foreach (var filterCalibrationInfoViewModel in FilteredCalibrationInfoList)
			{
				_calInfoVmPropertyChangedHandlers.Add(CreateCalInfoHandler(filterCalibrationInfoViewModel));
			}
		}

		private WeakPropertyChangedHandler<FilterCalibrationInfoViewModel> CreateCalInfoHandler(FilterCalibrationInfoViewModel filterCalibrationInfoViewModel)
		{
			var handler = new WeakPropertyChangedHandler<FilterCalibrationInfoViewModel>(filterCalibrationInfoViewModel);
			handler.AddHandler(() => filterCalibrationInfoViewModel.Enabled, () => RaisePropertyChangedEvent(() => IsApplyDataButtonEnabled));
			return handler;
		}

		/// <summary>
		/// Rebuilds the list from every loaded record, then narrows it step by step; each step
		/// reads the previous step's output. The reset must come first, or the filters would stack
		/// across calls and could never widen again. Each step assigns a new collection, so the
		/// setter refreshes GlpResultsAvailable every time.
		/// </summary>
		private void FilterResults()
		{
			Generate_FilteredCalInfoList_From_HandheldDescriptionList(); // first reset to unfiltered cal infos count
			FilterCalibrationInfoByDate();
			FilterRecentlyImportedData();
			FilterCalibrationInfoBySensorType();
			FilterCalibrationInfoByParameterType();
			FilterCalibrationInfoBySensorSerialNumber();
			FilterCalibrationInfoByTechnician();
		}

		private void FilterCalibrationInfoByTechnician()
		{
			// An empty string means no technician filter. Records without a technician name are
			// dropped while a search is active, and the match is a case-insensitive substring.
			if (!SearchTechnician.Equals(string.Empty))
			{
				FilteredCalibrationInfoList =
					new ObservableCollection<FilterCalibrationInfoViewModel>(FilteredCalibrationInfoList.Where(
						calInfo =>
						calInfo.TechName != null && calInfo.TechName.ToLower().Contains(SearchTechnician.ToLower())));
			}
		}

		private void FilterCalibrationInfoBySensorSerialNumber()
		{
			// An empty string means no serial filter. The match is a case-insensitive substring.
			if (!SearchSensorSerial.Equals(string.Empty))
			{
				FilteredCalibrationInfoList =
					new ObservableCollection<FilterCalibrationInfoViewModel>(FilteredCalibrationInfoList.Where(
						calInfo => calInfo.SensorSN.ToLower().Contains(SearchSensorSerial.ToLower())));
			}
		}

		/// <summary>
		/// If every parameter checkbox is cleared, no record passes and the list ends up empty.
		/// </summary>
		private void FilterCalibrationInfoByParameterType()
		{
            // Only show cal info's with the enabled param types

			var enabledNames = ParamCodeEnablementViewModels.Where(x => x.IsEnabled).Cast<EnablementViewModel>().Select(x => x.Name);
			FilteredCalibrationInfoList =
				new ObservableCollection<FilterCalibrationInfoViewModel>(
					FilteredCalibrationInfoList.Where(calInfo => enabledNames.Contains(_paramCodeStringService.GetName(calInfo.CalParm))));
		}

		/// <summary>
		/// If every sensor type checkbox is cleared, no record passes and the list ends up empty.
		/// </summary>
		private void FilterCalibrationInfoBySensorType()
		{
            // Only show cal info's with the enabled sensor types

		    var enabledNames = ProbeTypeEnablementViewModels.Where(x => x.IsEnabled).Cast<EnablementViewModel>().Select(x => x.Name);
			FilteredCalibrationInfoList =
				new ObservableCollection<FilterCalibrationInfoViewModel>(
					FilteredCalibrationInfoList.Where(calInfo => enabledNames.Contains(_probeTypeDisplayNameProvider.GetName(calInfo.Sensor))));
		}

		private void FilterRecentlyImportedData()
		{
			if (ShowRecentlyImportedData)
			{
				// The window is 30 whole days back from the current moment, time of day included.
				// A record created 30 days and one hour ago is excluded.
				FilteredCalibrationInfoList =
					new ObservableCollection<FilterCalibrationInfoViewModel>(FilteredCalibrationInfoList.Where(
						p => p.RecordCreationDate >= DateTime.Now.Subtract(_recentlyImportedDataRange)));
			}
		}

		// filter our cal info based on the filter controls
		private void FilterCalibrationInfoByDate()
		{
			// The end date applies only while IsEndDateEnabled is set, which the StartDate setter
			// ties to a start date being present. Both bounds are inclusive days (the pickers give
			// midnight, so the end compares the record's day). CalibrationDate is
			// parsed with the current culture, and a string that cannot be parsed throws here.
			if (EndDate != null && IsEndDateEnabled)
			{
				FilteredCalibrationInfoList =
					new ObservableCollection<FilterCalibrationInfoViewModel>(FilteredCalibrationInfoList.Where(
						p =>
						(DateTime.Parse(p.CalibrationDate).Date <= EndDate) &&
						(DateTime.Parse(p.CalibrationDate) >= StartDate)));
			}
			else if (StartDate != null)
			{
				FilteredCalibrationInfoList =
					new ObservableCollection<FilterCalibrationInfoViewModel>(FilteredCalibrationInfoList.Where(
						p =>
						(DateTime.Parse(p.CalibrationDate) >= StartDate)));
			}
		}

		// gets all the cal info that will/is displayed in the results tree view
		private void GetAllCalibrationData()
		{
			AllHandheldList.Clear();

			using (var uow = _unitOfWorkFactory.Create())
			{
				IList<CalibrationInfoEntity> calInfoList = _calibrationInfoRepository.GetAll(uow.Session);

				foreach (CalibrationInfoEntity entity in calInfoList)
				{
					// The handheld must already be in AllHandheldList before the sensor lookup
					// below. GetOrCreateSensorDescription returns null when the list it loops over
					// is empty.
					var handheld = GetOrCreateHandheldDescription(AllHandheldList, entity.HandheldFirmwareVersion, entity.HandheldSerialNumber);

					// Get-or-create does not add the new item, so this second lookup decides
					// whether it is new. Handhelds are keyed by firmware plus serial, so one
					// serial with two firmware versions gives two entries.
					if (GetHandheldDescription(AllHandheldList, entity.HandheldFirmwareVersion, entity.HandheldSerialNumber) == null)
					{
						AllHandheldList.Add(handheld);
					}
					// The sensor lookup searches every handheld. A sensor already seen under
					// another handheld is reused and also attached to this one.
					var sensor = GetOrCreateSensorDescription(AllHandheldList, entity.SensorTypeEntity.Probe,
						entity.SensorFirmwareVersion, entity.SensorTypeEntity.SerialNumber);

					if (GetSensorDescriptionWithinHandheld(handheld, entity.SensorFirmwareVersion,
														   entity.SensorTypeEntity.SerialNumber) == null)
					{
						handheld.SensorDescriptionInfo.Add(sensor);
					}

					var calInfo = new CalInfo
					{
						HandheldFirmwareVersion = handheld.HandheldFW,
						HandheldSerialNumber = handheld.HandheldSN,
						SensorFirmwareVersion = sensor.SensorFW,
						UniqueID = entity.Id,
						RecordCreationDate = entity.RecordCreationDate,
						CalibratorName = entity.CalibratorName,
						CalStatus = entity.CalStatus,
						SensorCalDate = entity.SensorCalDate,
						ParentSensorDesc = sensor,
						NotesList = entity.NotesList.Where(p => p.VirtualDeleted == false).ToList(),
						CalParm = entity.CalParm,
						CalPointList = entity.CalPointList
					};
					sensor.SensorCalInfo.Add(calInfo);
					// Sets the back-reference from the sensor to its handheld. A sensor shared by
					// several handhelds keeps the last one assigned.
					calInfo.ParentSensorDesc.ParentDevice = handheld;
				}
			}
			Generate_FilteredCalInfoList_From_HandheldDescriptionList();
		}

		private HandheldDescription GetOrCreateHandheldDescription(IEnumerable<HandheldDescription> handheldList, string handheldFirmwareVersion, string handheldSerialNumber)
		{
			var handheldDescription = GetHandheldDescription(handheldList, handheldFirmwareVersion, handheldSerialNumber);

			if (handheldDescription == null)
			{
				handheldDescription = new HandheldDescription
				{
					Description = "Level 3 Handheld",
					HandheldSN = handheldSerialNumber,
					HandheldFW = handheldFirmwareVersion
				};
			}

			return handheldDescription;
		}


		private HandheldDescription GetHandheldDescription(IEnumerable<HandheldDescription> handheldList, string handheldFirmwareVersion, string handheldSerialNumber)
		{
			// Both firmware and serial must match.
			return handheldList.FirstOrDefault(p => (p.HandheldFW == handheldFirmwareVersion) && (p.HandheldSN == handheldSerialNumber));
		}

		// The purpose of this function is to update the model with what the current state of the ui tree that is being filtered
		// through.  The reason for this is that the model loads all the cal info data the first time and
		// then all filtering is done on it.  Now if the user has made changes to any of the cal infos in the filtered list and then
		// clicks Apply, then those changes are transfered to the model by this function so that it persists for the
		// next time the user chooses to filter a new set of cal infos.
		public List<HandheldDescription> UpdateHandheldListWithCurrentFilterSelectionHelper()
		{
			// Builds a new handheld and sensor grouping from the ticked, visible records only. A
			// record the filters hide is left out even if ticked.
			var handheldList = new List<HandheldDescription>();

			// only the enabled cal infos are taken over
			List<FilterCalibrationInfoViewModel> tempFilterCalibrationInfoModelList =
				FilteredCalibrationInfoList.Where((item) => { return item.Enabled == true; }).ToList();

			foreach (var filterCalibrationInfoModel in tempFilterCalibrationInfoModelList)
			{
				var handheld = GetOrCreateHandheldDescription(handheldList,
				filterCalibrationInfoModel.DeviceFirmwareVersion, filterCalibrationInfoModel.DeviceSN);

				if (GetHandheldDescription(handheldList, filterCalibrationInfoModel.DeviceFirmwareVersion, filterCalibrationInfoModel.DeviceSN) == null)
				{
					handheldList.Add(handheld);
				}
				var sensor = GetOrCreateSensorDescription(handheldList, filterCalibrationInfoModel.Sensor,
					filterCalibrationInfoModel.SensorFirmwareVersion, filterCalibrationInfoModel.SensorSN);

				if (GetSensorDescriptionWithinHandheld(handheld, filterCalibrationInfoModel.SensorFirmwareVersion,
													   filterCalibrationInfoModel.SensorSN) == null)
				{
					handheld.SensorDescriptionInfo.Add(sensor);
				}

				// The CalInfo objects are the instances held in AllHandheldList, not copies made
				// here. Records with no match are skipped.
				CalInfo calInfo = _glpDataTransformer.FindCalInfoMatchingFilterCalibrationInfo(AllHandheldList,
																						     filterCalibrationInfoModel);
				if (calInfo != null)
				{
					sensor.SensorCalInfo.Add(calInfo);
					// This re-parents the shared sensor to the new handheld, so the loaded tree's
					// sensors now point at handhelds in the returned list.
					calInfo.ParentSensorDesc.ParentDevice = handheld;
				}
			}
			return handheldList;
		}

		// will generate hierarchical groups of the cal info for displaying in ui
		private SensorDescription GetOrCreateSensorDescription(IEnumerable<HandheldDescription> sourceHandheldDescriptionList, ProbeType sensorType, string sensorFirmwareVersion, string sensorSerialNumber)
		{
			SensorDescription sensorDescription = null;

			foreach (HandheldDescription handheldDescription in sourceHandheldDescriptionList)
			{
				sensorDescription = GetSensorDescriptionWithinHandheld(handheldDescription, sensorFirmwareVersion, sensorSerialNumber);

				if (sensorDescription != null)
				{
					break;
				}

				sensorDescription = new SensorDescription
				{
					SensorType = sensorType,
					SensorSN = sensorSerialNumber,
					SensorFW = sensorFirmwareVersion
				};
			}

			return sensorDescription;
		}

		private SensorDescription GetSensorDescriptionWithinHandheld(HandheldDescription handheldDesc, string sensorFirmwareVersion, string serialNumber)
		{
			return handheldDesc.SensorDescriptionInfo.FirstOrDefault(p => p.SensorFW == sensorFirmwareVersion && p.SensorSN == serialNumber);
		}
		#endregion Private Methods

		#region Public Methods
		/// <summary>
		/// Only the currently visible records are changed. Each change notifies
		/// IsApplyDataButtonEnabled through the per-item handlers.
		/// </summary>
		public void SetEnabledPropertyOfAllFilteredResults(bool enabled)
		{
			foreach (var filteredCalInfo in _filteredCalibrationInfoList)
			{
				filteredCalInfo.Enabled = enabled;
			}
		}

		// Helper function that Updates AllHandheldList based on what partial cal info the user is seeing/selecting
		// Loop through the UI list and records all those records that are checked.  Then add all Handhelds, Sensors and Cals
		// to the list we return based on what is checked off from the UI list.
		public void UpdateHandheldListWithCurrentFilterSelection()
		{
			// dump out to our ObservableCollection HandheldList object that our external Controller (ViewModel)
			// will be pulling from.
			HandheldList = new ObservableCollection<HandheldDescription>(UpdateHandheldListWithCurrentFilterSelectionHelper());
		}

		public void ResetScreenLayout()
		{
			// The backing fields are written directly so no filter pass runs against the stale
			// data and checkbox lists.
			_showRecentlyImportedData = false;

			// Through the setter this clears IsEndDateEnabled and, when the value actually
			// changed, runs one filter pass over the old data.
			StartDate = null;
			EndDate = null;
			_isEndDateEnabled = false;
			_filteredCalibrationInfoList.Clear();
			// Reloads everything from the database and rebuilds the unfiltered list before the
			// checkbox lists are recreated from it.
			GetAllCalibrationData();
			// Must run before FilterResults, because the sensor type and parameter filters read
			// these checkbox lists. The new checkboxes all start ticked.
			InitializeSearchParams();
			FilterResults();
			// The filter pass replaces the list without raising this derived property, so it is
			// raised explicitly here.
			RaisePropertyChangedEvent(() => IsApplyDataButtonEnabled);
		}
		#endregion Public Methods
	}
}
