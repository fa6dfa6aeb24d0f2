/*
 * Edits one instrument configuration by giving each part of it to a child view model: two handheld
 * pages and one per sensor, each bound to the matching sub-object of the shared config model and
 * wrapped in a tab listed in SensorTabs. SetModel swaps in a new config and points every child at
 * its sub-objects, while GetModel takes the handheld settings back from the second handheld page
 * before returning the config. The configuration name is checked through IDataErrorInfo, rejecting
 * blank names and names already used by another stored configuration. IsValid reruns that check,
 * and the stored names are read from the repository once and then cached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Microsoft.Practices.Prism;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Regions;
using Talrarel.Common.Enums;
using Talrarel.Common.Utilities;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Common.Services;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Interfaces.Repositories;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.Controls;

namespace Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.DeviceConfigPages
{
	public class InstrumentTemplateViewModel : NotifyPropertyChangedBase, IInstrumentTemplateViewModel, INavigationAware, IDataErrorInfo
	{
		private readonly IConfigurationRepository _configurationRepository;
		/// <summary>
		/// The config being edited; the children hold its sub-objects, so replacing it has to go
		/// through SetModel or the children keep editing the old one.
		/// </summary>
		private Domain.Models.Config.InstrumentConfig _model;
		/// <summary>
		/// Filled on first use by AllConfigNames and then reused for the rest of this instance's
		/// life.
		/// </summary>
		private IList<string> _allConfigNames;

		private readonly IInstrumentConfigTranslations _translations;
		/// <summary>
		/// Name the config had when it was assigned; it lets the config keep its own stored name
		/// without being reported as a duplicate.
		/// </summary>
		private string _originalConfigurationName = string.Empty;
		/// <summary>
		/// Holds at most one current error per property; the indexer removes and re-adds the entry
		/// on every read, so it reflects only the latest check.
		/// </summary>
		private readonly IDictionary<string, string> _propertyValidationErrors = new Dictionary<string, string>();

		public InstrumentTemplateViewModel(IHandheldConfigPage2ViewModel handheldConfigPage2ViewModel, IPopupManager popupManager, IConfigurationRepository configurationRepository, IUserRepository userRepository, IInstrumentConfigTranslations translations, IProbeTypeImageSourceService probeTypeImageSourceService)
		{
			// An empty config is created so the children built below have sub-objects to bind to
			// before SetModel is called; assigning Model here also records its name as the
			// original.
			Model = new Domain.Models.Config.InstrumentConfig();
			_translations = translations;
		    _configurationRepository = configurationRepository;

            HandheldPage2ViewModel = handheldConfigPage2ViewModel;
			// Page 1 receives the handheld sub-object through its constructor, while the injected
			// page 2 receives it through SetModel.
			HandheldPage1ViewModel = new HandheldConfigPage1ViewModel(Model.Handheld, userRepository, _configurationRepository, translations, popupManager);
			HandheldPage2ViewModel.SetModel(Model.Handheld);

			CTViewModel = new CtSensorConfigViewModel(Model.CT);
			PhOrpViewModel = new PhOrpSensorConfigViewModel(Model.PhOrp);
			OdoViewModel = new SensorConfigViewModel(Model.Odo);
			TurbViewModel = new SensorConfigViewModel(Model.Turbidity);
			DepthViewModel = new DepthSensorConfigViewModel(Model.Depth, translations);
			NitrateViewModel = new SensorConfigViewModel(Model.Nitrate);
			AmmoniumViewModel = new SensorConfigViewModel(Model.Ammonium);
			ChlorideViewModel = new SensorConfigViewModel(Model.Chloride);

			var displayNameProvider = new ProbeTypeDisplayNameProvider();
			// Both handheld tabs use the ODSS name and image and differ only by their page suffix.
			HandheldPage1Tab = new SensorTabViewModel(displayNameProvider.GetName(ProbeType.ODSS) + " (pg. 1 of 2) ", probeTypeImageSourceService.GetImageSource(ProbeType.ODSS), HandheldPage1ViewModel);
			HandheldPage2Tab = new SensorTabViewModel(displayNameProvider.GetName(ProbeType.ODSS) + " (pg. 2 of 2) ", probeTypeImageSourceService.GetImageSource(ProbeType.ODSS), HandheldPage2ViewModel);
			CTSensorTab = new SensorTabViewModel(displayNameProvider.GetName(ProbeType.CT), probeTypeImageSourceService.GetImageSource(ProbeType.CT), CTViewModel);
			PhOrpSensorTab = new SensorTabViewModel(displayNameProvider.GetName(ProbeType.PhORP), probeTypeImageSourceService.GetImageSource(ProbeType.PhORP), PhOrpViewModel);
			OdoSensorTab = new SensorTabViewModel(displayNameProvider.GetName(ProbeType.ODO), probeTypeImageSourceService.GetImageSource(ProbeType.ODO), OdoViewModel);
			TurbSensorTab = new SensorTabViewModel(displayNameProvider.GetName(ProbeType.Turbidity), probeTypeImageSourceService.GetImageSource(ProbeType.Turbidity), TurbViewModel);
			DepthSensorTab = new SensorTabViewModel(displayNameProvider.GetName(ProbeType.Depth), probeTypeImageSourceService.GetImageSource(ProbeType.Depth), DepthViewModel);
			NitrateSensorTab = new SensorTabViewModel(displayNameProvider.GetName(ProbeType.Nitrate), probeTypeImageSourceService.GetImageSource(ProbeType.Nitrate), NitrateViewModel);
			AmmoniumSensorTab = new SensorTabViewModel(displayNameProvider.GetName(ProbeType.Ammonium), probeTypeImageSourceService.GetImageSource(ProbeType.Ammonium), AmmoniumViewModel);
			ChlorideSensorTab = new SensorTabViewModel(displayNameProvider.GetName(ProbeType.Chloride), probeTypeImageSourceService.GetImageSource(ProbeType.Chloride), ChlorideViewModel);

			SensorTabs = new WeakObservableCollection<SensorTabViewModel>();
			// The order of this array is the order the tabs appear in.
			SensorTabs.AddRange(new[]
			{
				HandheldPage1Tab, HandheldPage2Tab, 
				CTSensorTab, PhOrpSensorTab, OdoSensorTab, TurbSensorTab, 
				DepthSensorTab, NitrateSensorTab, AmmoniumSensorTab, ChlorideSensorTab
			});
		}

		public SensorConfigViewModel ChlorideViewModel { get; private set; }
		public SensorConfigViewModel AmmoniumViewModel { get; private set; }
		public SensorConfigViewModel NitrateViewModel { get; private set; }
		public DepthSensorConfigViewModel DepthViewModel { get; private set; }
		public SensorConfigViewModel TurbViewModel { get; private set; }
		public SensorConfigViewModel OdoViewModel { get; private set; }
		public PhOrpSensorConfigViewModel PhOrpViewModel { get; private set; }
		public CtSensorConfigViewModel CTViewModel { get; private set; }
		public IHandheldConfigPage2ViewModel HandheldPage2ViewModel { get; private set; }
		public HandheldConfigPage1ViewModel HandheldPage1ViewModel { get; private set; }

		public SensorTabViewModel HandheldPage1Tab { get; private set; }
		public SensorTabViewModel HandheldPage2Tab { get; private set; }
		public SensorTabViewModel CTSensorTab { get; private set; }
		public SensorTabViewModel PhOrpSensorTab { get; private set; }
		public SensorTabViewModel OdoSensorTab { get; private set; }
		public SensorTabViewModel TurbSensorTab { get; private set; }
		public SensorTabViewModel DepthSensorTab { get; private set; }
		public SensorTabViewModel NitrateSensorTab { get; private set; }
		public SensorTabViewModel AmmoniumSensorTab { get; private set; }
		public SensorTabViewModel ChlorideSensorTab { get; private set; }
		
		public WeakObservableCollection<SensorTabViewModel> SensorTabs { get; private set; }

		/// <summary>
		/// Returning true lets Prism reuse this instance for every navigation request to this view.
		/// </summary>
		public bool IsNavigationTarget(NavigationContext navigationContext)
		{
			return true;
		}

		public void OnNavigatedFrom(NavigationContext navigationContext)
		{
		}

		public void OnNavigatedTo(NavigationContext navigationContext)
		{
		}

		/// <summary>
		/// Setting the model also stores the configuration name value 
		/// from the original config
		/// </summary>
        private Domain.Models.Config.InstrumentConfig Model
		{
			get { return _model; }
			set
			{
				_model = value;
				_originalConfigurationName = value.Name;
			}
		}

		/// <summary>
		/// Model is assigned first, which also resets the original name, so the name notification
		/// and each child's SetModel below all see the new config.
		/// </summary>
		public void SetModel(Domain.Models.Config.InstrumentConfig instrumentConfig)
		{
			Model = instrumentConfig;
			RaisePropertyChangedEvent(() => TextConfigurationName);

			HandheldPage1ViewModel.SetModel(Model.Handheld);
		    HandheldPage2ViewModel.SetModel(Model.Handheld);
		    CTViewModel.SetModel(Model.CT);
		    PhOrpViewModel.SetModel(Model.PhOrp);
		    OdoViewModel.SetModel(Model.Odo);
		    TurbViewModel.SetModel(Model.Turbidity);
		    DepthViewModel.SetModel(Model.Depth);
		    NitrateViewModel.SetModel(Model.Nitrate);
		    AmmoniumViewModel.SetModel(Model.Ammonium);
		    ChlorideViewModel.SetModel(Model.Chloride);
		}
		public Domain.Models.Config.InstrumentConfig GetModel()
		{
			// Only the handheld sub-object is replaced from a child before returning; the sensor
			// sub-objects are returned as they are held in Model.
			Model.Handheld = HandheldPage2ViewModel.GetModel();
			return Model;
		}

        #region Data validation stuff

		/// <summary>
		/// Writes straight into Model.Name, so an edited name is part of the config that GetModel
		/// returns.
		/// </summary>
		public string TextConfigurationName
	    {
	        get { return Model.Name; }
	        set
	        {
                Model.Name = value;
	            RaisePropertyChangedEvent(() => TextConfigurationName);
	        }
	    }

		public bool IsValid()
	    {
	        // The message is not used; reading the indexer is what refreshes the dictionary entry
	        // that the next line checks.
	        var errorMessage = this["TextConfigurationName"];
	        return !_propertyValidationErrors.Any();
	    }

	    public string this[string columnName] 
        {
            get
	        {
	            // Dropping the old entry first means a name that has since been corrected no
	            // longer counts as an error.
	            if (_propertyValidationErrors.ContainsKey(columnName))
	            {
	                _propertyValidationErrors.Remove(columnName);
	            }

	            if (columnName == "TextConfigurationName")
	            {
	                // The value is trimmed, so a name of only spaces counts as empty and " Lab" is
	                // compared as "Lab".
	                var value = TextConfigurationName.Trim();
	                if (value.Length == 0)
	                {
                        var message = _translations.PleaseEnterANameForYourConfigurationSettings;
	                    _propertyValidationErrors.Add(columnName, message);
	                    return message;
	                }
	               
	                // Example: a config loaded as "Lab A" may keep "Lab A" even though that name
	                // is stored, but renaming it to an existing "Lab B" fails; the comparison is
	                // case-sensitive, so "lab b" passes.
	                if (value != _originalConfigurationName && AllConfigNames.Contains(value))
	                {
                        var message = _translations.ConfigurationNameIsNotUnique;
	                    _propertyValidationErrors.Add(columnName, message);
	                    return message;
	                }
	            }

	            // Null means no error, both for a valid name and for any other property name.
	            return null;
            }
        }
        /// <summary>
        /// No object-level error is reported; all validation is done per property in the indexer.
        /// </summary>
        public string Error { get { return string.Empty; } }

	    #endregion

        private IList<string> AllConfigNames
        {
            get
            {
                // The repository is queried only while the cache is null, so later checks reuse
                // the first list.
                if (_allConfigNames == null)
                {
                    _allConfigNames = _configurationRepository.GetAllNames().ToList();
                }
                return _allConfigNames;
            }
        }
	}
}
