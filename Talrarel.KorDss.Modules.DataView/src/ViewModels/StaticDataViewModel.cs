#region Usings

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using DevExpress.Xpf.Map;

using GalaSoft.MvvmLight.Messaging;

using Microsoft.Practices.Prism.Regions;

using Talrarel.Common.Enums;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Models.Sites;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Modules.DataView.Domain;
using Talrarel.KorDss.Modules.DataView.Messenging;
using Talrarel.KorDss.Modules.DataView.Services;
using Talrarel.KorDss.Modules.DataView.Views.Controls;
using Talrarel.KorDss.Wpf.Domain;
using Talrarel.KorDss.Wpf.Views.Controls;

#endregion

namespace Talrarel.KorDss.Modules.DataView.ViewModels
{
    public class StaticDataViewModel : NotifyPropertyChangedBase, IStaticDataViewModel, INavigationAware
    {
        #region Fields

        private readonly Talrarel.KorDss.Common.Interfaces.IDispatcher _dispatcher;
        private readonly IPathProvider _pathProvider;
        private readonly IMessenger _messenger;
        private readonly SolidColorBrush _sitePushPinBrush = new SolidColorBrush(Colors.Orange);
        private readonly SolidColorBrush _measurementDataPushPinBrush = new SolidColorBrush(Colors.DodgerBlue);
        private int _selectedMeasurementDataGridIndex;
        private ObservableCollection<MeasurementDataGridRowItemViewModel> _measurementRowItemViewModels;
        private ObservableCollection<ColumnDetail> _measurementColumns;

        #endregion

        #region Ctor

        public StaticDataViewModel(StaticDataGraphTabViewModel graphTabViewModel, IMessenger messenger, Talrarel.KorDss.Common.Interfaces.IDispatcher dispatcher, IPathProvider pathProvider)
        {
            GraphTab = graphTabViewModel;
            this._messenger = messenger;
            this._dispatcher = dispatcher;
            this._pathProvider = pathProvider;
        }

        #endregion

        #region IStaticDataViewModel implementation

        #region Binding Properties

        /// <summary>
        ///  instance of viewmodel for graph view tab
        /// </summary>
        public StaticDataGraphTabViewModel GraphTab { get; private set; }

        /// <summary>
        /// This controls visibility of display of "click search tot load" or
        /// "GPS Info Not Available" message
        /// </summary>
        public Visibility ClickSearchVisibility
        {
            get
            {
                // The message visibility is the inverse of the graph tab visibility, so exactly
                // one of them is shown.
                return GraphTab.SavedSessionsPopulated
                       ? Visibility.Hidden
                       : Visibility.Visible;

            }
        }

        /// <summary>
        ///  This controls the StaticDataGraphTab visibility
        /// </summary>
        public Visibility StaticDataGraphTabVisibility
        {
            get
            {
                return GraphTab.SavedSessionsPopulated
                       ? Visibility.Visible
                       : Visibility.Hidden;
            }
        }

        /// <summary>
        /// This controls the Mapping Tab visibility
        /// </summary>
        public Visibility MappingTabVisibility
        {
            get
            {
                // This throws if read before SetMapProvider has supplied a service.
                return MappingService.IsMappingServiceAvailable
                       ? Visibility.Visible
                       : Visibility.Hidden;
            }
        }

        /// <summary>
        /// The service connected to the Custom Map Control that provides the
        /// available status from the Custom Map Control Service Client
        /// </summary>
        public ICustomMapControl MappingService { get; private set; }

        /// <summary>
        /// When clicking the pushpin this is set to the index of the
        /// DataGridRowItemViewModel list so the measurement data grid can navigate to the pin
        /// </summary>
        public int SelectedMeasurementDataGridIndex
        {
            get
            {
                return _selectedMeasurementDataGridIndex;
            }
            set
            {
                _selectedMeasurementDataGridIndex = value;
                RaisePropertyChangedEvent(() => SelectedMeasurementDataGridIndex);
            }
        }

        /// <summary>
        /// Item viewmodels used by grid for binding
        /// </summary>
        public ObservableCollection<MeasurementDataGridRowItemViewModel> MeasurementRowItemViewModels
        {
            get
            {
                return _measurementRowItemViewModels;
            }
            set
            {
                _measurementRowItemViewModels = value;
                RaisePropertyChangedEvent(() => MeasurementRowItemViewModels);
            }
        }

        /// <summary>
        /// Column details used by grid for binding
        /// </summary>
        public ObservableCollection<ColumnDetail> MeasurementColumns
        {
            get
            {
                return _measurementColumns;
            }
            set { _measurementColumns = value; RaisePropertyChangedEvent(() => MeasurementColumns); }
        }

        #endregion

        /// <summary>
        /// When launching the mapping planner naviagation we need this event to navigate to the 
        /// current selected item in the measurement data grid
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="mouseButtonEventArgs">The <see cref="System.Windows.Input.MouseButtonEventArgs"/> instance containing the event data.</param>
        private void MeasurementPushPinOnMouseLeftButtonDown(object sender, MouseButtonEventArgs mouseButtonEventArgs)
        {

            // The navigation message is sent before the index is changed, so the grid view is
            // showing when the selected row updates.
            _messenger.Send(new NavigateToMeasurementDataGridMessage());

            // The pin ID is the DataGridRowIndex string set when the pin was added, so Parse only
            // sees integer text. The cast assumes the sender is always a MapPushPinExtended.
            SelectedMeasurementDataGridIndex = Int32.Parse(((MapPushPinExtended)sender).ID);

        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // Refresh CustomMapControl Availability
            if (MappingService != null)
                MappingService.RefreshMappingServiceAvailability();

            // Update the binding properties to reflect current state
            this.RaisePropertyChangedEvent(() => ClickSearchVisibility);
            this.RaisePropertyChangedEvent(() => StaticDataGraphTabVisibility);
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Returning true means this instance is reused for every navigation request.
            return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        /// <summary>
        /// This sets the ICustomMapControl in the Static Data panel;
        /// </summary>
        /// <param name="mappingService"></param>
        public void SetMapProvider(ICustomMapControl mappingService)
        {
            // No null check is done here, so passing null throws when the event handler is
            // attached.
            MappingService = mappingService;
            // The availability event may be raised off the UI thread, so the property change is
            // marshalled through the dispatcher. Each call adds another handler and never removes
            // earlier ones.
            MappingService.MappingServiceAvailabilityChangedEvent +=
                (()
                =>
                this._dispatcher.Invoke(() => this.RaisePropertyChangedEvent(() => MappingTabVisibility)));
        }

        /// <summary>
        /// This assumes that MappingService is populated with ICustomMapControl object
        /// then it uses the GPSindex property to extract Site gps balloons and Measurement gps balloons
        /// and puts them into the mapping control.
        /// </summary>
        public void AddPushPointsFromAvailableData()
        {
            // If the service is missing or unavailable, or there are no parameter rows, the map
            // keeps its existing pins.
            if (MappingService == null ||
                !MappingService.IsMappingServiceAvailable ||
                GraphTab.ParameterRowItemViewModels == null)
                return;

            // Clearing happens first so each call replaces the pins rather than adding to them.
            // Sites are added before measurements.
            ClearPushPinsFromMap();
            AddSitePushPinsFromAvailableData();
            AddMeasurementPushpinsFromAvailableData();
        }

        #endregion

        #region Helpers

        private void AddMeasurementPushpinsFromAvailableData()
        {
            // Get the list of GPS Info from the Measurements                
            var distinctSerialNumbers = GraphTab.ParameterRowItemViewModels.Select(p => p.SensorSerialNumber).Distinct();
            var measurementGpsInfoList = new List<MeasurementGPSInfo>();
            int index = 0;
            foreach (var serialNumber in distinctSerialNumbers)
            {
                var longitudeParameters = GraphTab.ParameterRowItemViewModels.Where(p =>
                            p.ParamCode == ParamCode.Longitude &&
                            !p.Measurements.Contains(-180.0) &&
                            p.SensorSerialNumber == serialNumber);

                var latitudeParameters = GraphTab.ParameterRowItemViewModels.Where(p =>
                            p.ParamCode == ParamCode.Latitude &&
                            !p.Measurements.Contains(-90.0) &&
                            p.SensorSerialNumber == serialNumber);

                // The as-casts avoid running the deferred Where query a second time when the
                // result is already an array.
                var longitudeParameterArray = longitudeParameters as ParameterDataGridRowItemViewModel[] ?? longitudeParameters.ToArray();
                var latitudeParameterArray = latitudeParameters as ParameterDataGridRowItemViewModel[] ?? latitudeParameters.ToArray();
                if (longitudeParameterArray.Any() && latitudeParameterArray.Any())
                {
                    var latitudeMeasurements = latitudeParameterArray.SelectMany(x => x.Measurements).ToList();
                    var longitudeMeasurementsList = longitudeParameterArray.SelectMany(x => x.Measurements).ToList();

                    // Exclude all duplicate lat-longs
                    for (var i = 0; i < Math.Min(latitudeMeasurements.Count, longitudeMeasurementsList.Count); i++)
                    {
                        // A point is skipped when both coordinates fall within 0.001 of a point
                        // already collected, from any sensor. For example, 51.5004 and 51.5009
                        // count as the same point.
                        if (!measurementGpsInfoList.Any(x=> 
                            WithinRange(x.GPSPoint.Latitude, latitudeMeasurements[i], 0.001) &&
                            WithinRange(x.GPSPoint.Longitude, longitudeMeasurementsList[i], 0.001)))
                        {
                            //Possible gpspoints that have blank values (0)
                            //Remove these values...rare but possible
                            if (Math.Abs(latitudeMeasurements[i] - longitudeMeasurementsList[i]) >= .00001f ||
                                Math.Abs(latitudeMeasurements[i]) >= .00001f)
                            {
                                measurementGpsInfoList.Add(new MeasurementGPSInfo
                                {
                                    Tooltip = string.Empty,
                                    GPSPoint = new GeoPoint
                                    {
                                        Latitude = latitudeMeasurements[i],
                                        Longitude = longitudeMeasurementsList[i]
                                    },
                                    DataGridRowIndex = i + index
                                });
                            }
                        }
                    }
                    // The grid has one row per reading time, so the next sensor's readings
                    // start after the rows of this sensor's readings.
                    index += latitudeMeasurements.Count;
                }
            }            
            

            AddMeasurmenGPSMarkerToControlFromMeasurementGPSList(measurementGpsInfoList);
        }

        /// <summary>
        /// Checks that a passed double values are within the range provided
        /// </summary>
        /// <param name="firstValue"></param>
        /// <param name="secondValue"></param>
        /// <param name="withinRange"></param>
        /// <returns></returns>
        private static bool WithinRange(double firstValue, double secondValue, double withinRange)
        {
            return Math.Abs(secondValue - firstValue) <= withinRange;
        }

        private void ClearPushPinsFromMap()
        {
            MappingService.ResetGpsVectorLayer();
        }

        private void AddSitePushPinsFromAvailableData()
        {            
            // Get the list of GPS Info from the currently associated sites

            var uniqueSites = new List<SiteGPSInfo>();
            // Distinct uses the Site type's own equality, so separate instances that are
            // considered equal collapse to one site.
            var distinctSites = GraphTab.ParameterRowItemViewModels.Select(x => x.Site).Distinct();
            foreach (var site in distinctSites)
            {
                // Skip any site with the default GPS value
                if (site.GpsCoordinate.Latitude.Equals(-90f) && site.GpsCoordinate.Longitude.Equals(-180f))
                    continue;

                var siteGpsInfo = new SiteGPSInfo
                                {
                                    SiteName = site.Name,
                                    GPS_Lat = site.GpsCoordinate.Latitude,
                                    GPS_Long = site.GpsCoordinate.Longitude,
                                    SiteDescription = site.Description
                                };

                BitmapImage image = null;
                var imageDirectoryPath = _pathProvider.ImageDirectoryPath;
                // The site's own image is preferred, and unknown-icon.png is used as a fallback.
                // If neither file exists, the pin is added with a null picture.
                if (File.Exists(imageDirectoryPath + "\\" + site.ImageFileName))
                {
                    image = new BitmapImage(new Uri((imageDirectoryPath + "\\" + site.ImageFileName)));
                }                    
                else if (File.Exists(imageDirectoryPath + "\\" + "unknown-icon.png"))
                {
                    image = new BitmapImage(new Uri((imageDirectoryPath + "\\" + "unknown-icon.png")));
                }

                if (image != null)
                {
                    siteGpsInfo.SitePicture = image;
                    siteGpsInfo.SitePictureLocation = image.UriSource;
                }

                //Excludes Sites with matching GPS Location (duplicate lat-longs)
                if (!uniqueSites.Any(p=> p.GPS_Lat == siteGpsInfo.GPS_Lat && p.GPS_Long == siteGpsInfo.GPS_Long))
                {
                    uniqueSites.Add(siteGpsInfo);
                }
                
            }
                       
            AddSiteGPSMarkerToControl(uniqueSites);

        }
      
        private void AddSiteGPSMarkerToControl(IEnumerable<SiteGPSInfo> siteGPSInfo)
        {
            foreach (var info in siteGPSInfo)
            {
                MappingService.AddSitePushPin(new GeoPoint(info.GPS_Lat, info.GPS_Long), _sitePushPinBrush, info.SiteName, info.SitePicture, null);
            }
            
            // The map is centred twice, once after sites and again after measurements, so the
            // final view includes both kinds of pins.
            MappingService.CenterMapFromPushPins();

        }

        private void AddMeasurmenGPSMarkerToControlFromMeasurementGPSList(IEnumerable<MeasurementGPSInfo> measurementGpsList)
        {
       

            foreach (var item in measurementGpsList)
            {
                MappingService.AddPushPin(item.GPSPoint, _measurementDataPushPinBrush,
                    item.Tooltip, string.Empty, item.DataGridRowIndex.ToString(), MeasurementPushPinOnMouseLeftButtonDown, null, true);
            }
            
            MappingService.CenterMapFromPushPins();
        }

        #endregion
    }
}
