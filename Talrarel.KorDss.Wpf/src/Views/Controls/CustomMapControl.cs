/*
 * Shows a DevExpress map with an image tile layer and a vector layer of pushpins, and keeps track
 * of whether the tile service can be reached. Every public method that touches the map first
 * checks the vector layer's Dispatcher and, when called off its thread, re-invokes itself
 * synchronously there, so callers may use any thread. Pins go through the AddPushPin overloads
 * into GPSvectorLayer.Items. CenterMapFromPushPins computes the pins' bounding box, centres on its
 * midpoint and arms a flag so the next SizeChanged of the layer sets the zoom to fit that box. The
 * availability check downloads one tile on a background worker, and the result is announced
 * through MappingServiceAvailabilityChangedEvent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Navigation;
using DevExpress.Xpf.Map;
using Talrarel.KorDss.Common;
using Talrarel.KorDss.Common.Enums;
using Talrarel.KorDss.Common.Wrappers;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Wpf.Domain;
using Talrarel.KorDss.Wpf.Services;
using Image = System.Windows.Controls.Image;

namespace Talrarel.KorDss.Wpf.Views.Controls
{
    /// <summary>
    /// Interaction logic for CustomMapControl.xaml
    /// </summary>
    public partial class CustomMapControl : ICustomMapControl
    {
        #region Fields

        private readonly IPathProvider _pathProvider;

        /// <summary>
        /// Stays null until SetLicenseProvider is called, and while it is null the availability
        /// check skips its feature-set test.
        /// </summary>
        private ILicenseFeatureSetManager _licenseFeatureSetManager;
        private bool _isMappingServiceAvailable;
        /// <summary>
        /// Bounds of the current pin set in degrees, filled by
        /// RefreshMaxMinCoordinatesFromAvailablePushPins and read when centring and when fitting
        /// the zoom.
        /// </summary>
        private double _maxLatitudeOfPushPinSet;
        private double _minLatitudeOfPushPinSet;
        private double _maxLongitudeOfPushPinSet;
        private double _minLongitudeOfPushPinSet;

        /// <summary>
        /// Marker template applied to pins added with useDefaultDataTemplate false, which includes
        /// every site pin.
        /// </summary>
        private readonly DataTemplate _pushPinDataTemplate;

        /// <summary>
        /// One-shot flag: CenterMapFromPushPins sets it, and
        /// AdjustZoomLevelBasedOnMinMaxCoordinates clears it after a zoom is computed for a layer
        /// with a real size.
        /// </summary>
        private bool _allowAutomaticZoomLevelAdjustment;
        #endregion

        #region Properties

        public IEnumerable<GeoPoint> PushpinCoordinates
        {
            get { return (IEnumerable<GeoPoint>)GetValue(PushpinCoordinatesProperty); }
            set { SetValue(PushpinCoordinatesProperty, value); }
        }

        public static readonly DependencyProperty PushpinCoordinatesProperty =
            DependencyProperty.Register("PushpinCoordinates", typeof(IEnumerable<GeoPoint>), typeof(CustomMapControl), new FrameworkPropertyMetadata(null, OnPushpinCoordinatesPropertyChanged));

        /// <summary>
        /// Replacing the bound collection rebuilds the vector layer from scratch, which removes
        /// every pin, site pins included, and then adds one orange pin with no text for each point.
        /// </summary>
        private static void OnPushpinCoordinatesPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            var mapControl = source as CustomMapControl;
            if (mapControl == null)
            {
                return;
            }

            // A null value is treated as an empty list, so the layer is just cleared.
            var geoPoints = e.NewValue == null ? new List<GeoPoint>() : ((IEnumerable<GeoPoint>)e.NewValue).ToList();

            mapControl.ResetGpsVectorLayer();

            foreach (var geoPoint in geoPoints)
            {
                mapControl.AddPushPin(geoPoint, new SolidColorBrush(Colors.Orange), string.Empty, string.Empty);
            }

            // The map centres on the first point rather than on the middle of the set, and the
            // zoom is left as it was.
            if (geoPoints.Any())
            {
                mapControl.CenterMap(geoPoints.First());
            }
        }

        public double ZoomLevel
        {
            get { return GPSMap.ZoomLevel; }
            set { GPSMap.ZoomLevel = value; }
        }

        public GeoPoint CenterPoint
        {
            get { return GPSMap.CenterPoint; }
            set { GPSMap.CenterPoint = value; }
        }

        /// <summary>
        /// With no pins the map falls back to a fixed world view at zoom 2. Otherwise it centres at
        /// once, but the zoom is only fitted on the vector layer's next SizeChanged.
        /// </summary>
        public void CenterMapFromPushPins()
        {
            if (!GPSvectorLayer.Dispatcher.CheckAccess())
            {
                GPSvectorLayer.Dispatcher.Invoke(CenterMapFromPushPins);
                return;
            }

            if (!GPSvectorLayer.Items.Any())
            {
                GPSMap.CenterPoint = new GeoPoint(24, 18);
                GPSMap.ZoomLevel = 2;
                return;
            }
            // Bounds must be refreshed before centring, because CenterMapBasedOnMinMaxCoordinates
            // reads the fields this call fills.
            RefreshMaxMinCoordinatesFromAvailablePushPins();
            CenterMapBasedOnMinMaxCoordinates();
            _allowAutomaticZoomLevelAdjustment = true;
        }

        public bool IsMappingServiceAvailable
        {
            get { return _isMappingServiceAvailable; }

            // The event is raised on every assignment, even when the value does not change.
            // Because the assignment happens inside the worker's DoWork handler, handlers run on
            // whatever thread executes that work.
            private set
            {
                _isMappingServiceAvailable = value;

                if (MappingServiceAvailabilityChangedEvent != null)
                {
                    MappingServiceAvailabilityChangedEvent();
                }
            }
        }

        #endregion Properties

        #region Events

        public event MappingServiceAvailabilityChangedEventHandler MappingServiceAvailabilityChangedEvent;

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns at once, and the outcome arrives later through IsMappingServiceAvailable and its
        /// event.
        /// </summary>
        public void RefreshMappingServiceAvailability()
        {
            // The URI of a single tile at zoom level 2 is taken here, on the caller's thread, and
            // handed to the worker as its argument.
            var tileUri = ImageTilesLayer.DataProvider.TileSource.GetTileByZoomLevel(2, 0, 0);

            var bw = new BackgroundWorkerWrapper();
            bw.DoWork += bwRefreshMappingServiceAvailabilityWorker;
            bw.RunWorkerAsync(tileUri);
        }

        public void CenterMap(GeoPoint geoPoint)
        {
            if (!GPSvectorLayer.Dispatcher.CheckAccess())
            {
                // Invoke the same method that is on the GUI thread for UI
                GPSvectorLayer.Dispatcher.Invoke(() => CenterMap(geoPoint));
                return;
            }

            GPSMap.CenterPoint = geoPoint;
        }

        public void ResetGpsVectorLayer()
        {
            if (!GPSvectorLayer.Dispatcher.CheckAccess())
            {
                GPSvectorLayer.Dispatcher.Invoke(ResetGpsVectorLayer);
                return;
            }

            GPSvectorLayer.Items.Clear();
        }

        /// <summary>
        /// Subscribing here makes every change of the licence feature set start a new availability
        /// check. The call itself does not start a check.
        /// </summary>
        public void SetLicenseProvider(ILicenseFeatureSetManager licenseFeatureSetManager)
        {
            if (!GPSvectorLayer.Dispatcher.CheckAccess())
            {
                GPSvectorLayer.Dispatcher.Invoke(() => SetLicenseProvider(licenseFeatureSetManager));
                return;
            }

            _licenseFeatureSetManager = licenseFeatureSetManager;
            _licenseFeatureSetManager.CurrentFeatureSetTypeChangedEventHandler += RefreshMappingServiceAvailability;
        }

        /// <summary>
        /// The description text is passed as the information text, the label text and the pin ID,
        /// and the pin uses the custom marker template.
        /// </summary>
        public void AddSitePushPin(GeoPoint geoPoint, Brush pushPinBrush, string textDescription, ImageSource image, MouseButtonEventHandler mouseButtonEventHandler = null)
        {
            if (!GPSvectorLayer.Dispatcher.CheckAccess())
            {
                // Invoke the same method that is on the GUI thread for UI
                GPSvectorLayer.Dispatcher.Invoke(() => AddSitePushPin(geoPoint, pushPinBrush, textDescription, image, mouseButtonEventHandler));
                return;
            }

            AddPushPin(geoPoint, pushPinBrush, textDescription, textDescription, textDescription, mouseButtonEventHandler, image, false);
        }

        /// <summary>
        /// Builds one pin: a pin starts at brush opacity 0.4, goes to 1 and a hand cursor while the
        /// mouse is over it, and goes back on leave. Empty strings leave Text and Information
        /// unset.
        /// </summary>
        public void AddPushPin(GeoPoint geoPoint, Brush pushPinBrush, string informationDescription, string textDescription, string pushPinID = "", MouseButtonEventHandler mouseButtonEventHandler = null, ImageSource image = null, bool useDefaultDataTemplate = true)
        {
            if (!GPSvectorLayer.Dispatcher.CheckAccess())
            {
                // Invoke the same method that is on the GUI thread for UI
                GPSvectorLayer.Dispatcher.Invoke(() => AddPushPin(geoPoint, pushPinBrush, informationDescription, textDescription, pushPinID, mouseButtonEventHandler, image, useDefaultDataTemplate));
                return;
            }

            // Trimming comes before the empty check, so whitespace-only information counts as
            // empty and is not set.
            informationDescription = informationDescription.Trim();

            var pushPin = new MapPushPinExtended(image, pushPinID)
                              {
                                  Location = geoPoint,
                                  Brush = pushPinBrush
                              };

            if (mouseButtonEventHandler != null)
            {
                pushPin.MouseLeftButtonUp += mouseButtonEventHandler;
            }

            if (textDescription != string.Empty)
            {
                pushPin.Text = textDescription;
            }

            if (informationDescription != string.Empty)
            {
                pushPin.Information = informationDescription;
            }

            // A custom template also gets black text on the pin.
            if (!useDefaultDataTemplate)
            {
                pushPin.MarkerTemplate = _pushPinDataTemplate;
                pushPin.TextBrush = new SolidColorBrush(Colors.Black);
            }

            pushPin.MouseEnter += (sender, args) =>
            {
                var mapPushPinExtended = sender as MapPushPinExtended;

                if (mapPushPinExtended != null)
                {
                    mapPushPinExtended.Brush.Opacity = 1d;
                }

                Cursor = Cursors.Hand;
            };

            pushPin.MouseLeave += (sender, args) =>
            {
                var mapPushPinExtended = sender as MapPushPinExtended;

                if (mapPushPinExtended != null)
                {
                    mapPushPinExtended.Brush.Opacity = 0.4;
                }

                Cursor = Cursors.Arrow;
            };

            pushPin.Brush.Opacity = 0.4;
            pushPin.IsHighlighted = true;

            AddPushPin(pushPin);
        }

        /// <summary>
        /// All pins end up here, and the bounds code relies on every layer item being a MapPushpin.
        /// </summary>
        public void AddPushPin(MapPushpin pushPin)
        {
            if (!GPSvectorLayer.Dispatcher.CheckAccess())
            {
                // Invoke the same method that is on the GUI thread for UI
                GPSvectorLayer.Dispatcher.Invoke(() => AddPushPin(pushPin));
                return;
            }

            GPSvectorLayer.Items.Add(pushPin);
        }

        #endregion Public Methods

        #region Constructors & Destructor)

        public CustomMapControl()
        {
            InitializeComponent();
            _pathProvider = new PathProvider();

            ImageTilesLayer.DataProvider = new CustomMapDataProvider();
            // FindResource throws if no resource named "pushpin" exists, and the as-cast yields
            // null if that resource is not a DataTemplate.
            _pushPinDataTemplate = FindResource("pushpin") as DataTemplate;

            // Zoom fitting is tied to layer resizes because it needs the layer's actual pixel
            // size.
            GPSvectorLayer.SizeChanged += (param0, param1) =>
                                              {
                                                  if(_allowAutomaticZoomLevelAdjustment)
                                                  {
                                                      AdjustZoomLevelBasedOnMinMaxCoordinates();
                                                  }
                                              };

            InitCacheOptions();
        }

        /// <summary>
        /// Makes sure the tile cache folder exists before the map is pointed at it, and keeps
        /// cached tiles for 30 days.
        /// </summary>
        private void InitCacheOptions()
        {
            var cachedMapPath = _pathProvider.MapTileCacheDirectoryPath;

            if (!Directory.Exists(cachedMapPath))
            {
                Directory.CreateDirectory(cachedMapPath);
            }

            GPSMap.CacheOptions = new CacheOptions
            {
                Directory = cachedMapPath,
                KeepInterval = TimeSpan.FromDays(30)
            };
        }

        #endregion Constructors & Destructor)

        #region Private Methods

        /// <summary>
        /// The result is false when a licence manager is set and its feature set is not Gps; in
        /// that case no download is tried. Otherwise the result is true only if the tile download
        /// returns data.
        /// </summary>
        private void bwRefreshMappingServiceAvailabilityWorker(object sender, DoWorkEventArgs args)
        {
            byte[] tile = null;

            if (_licenseFeatureSetManager != null && _licenseFeatureSetManager.CurrentFeatureSetType != FeatureSetType.Gps)
            {
                IsMappingServiceAvailable = false;
                return;
            }

            // A WebException leaves tile null, so the service reads as unavailable. Other
            // exception types are not caught here.
            using (var webClient = new WebClient())
            {
                try
                {
                    tile = webClient.DownloadData((Uri)args.Argument);
                }
                catch (WebException)
                {
                }
            }

            IsMappingServiceAvailable = tile != null;
        }

        /// <summary>
        /// Opens the link's absolute URI through Process.Start, which hands it to the shell's
        /// default handler.
        /// </summary>
        private void OnHyperlinkRequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            System.Diagnostics.Process.Start(e.Uri.AbsoluteUri);
        }

        /// <summary>
        /// The sentinels -190 and 190 lie outside every valid latitude and longitude, so the first
        /// pin replaces all four of them. Any layer item that is not a MapPushpin makes the Cast
        /// throw.
        /// </summary>
        private void RefreshMaxMinCoordinatesFromAvailablePushPins()
        {
            _maxLatitudeOfPushPinSet = _maxLongitudeOfPushPinSet = -190;
            _minLatitudeOfPushPinSet = _minLongitudeOfPushPinSet = 190;

            foreach (var item in GPSvectorLayer.Items.Cast<MapPushpin>())
            {
                _maxLatitudeOfPushPinSet = Math.Max(item.Location.Latitude, _maxLatitudeOfPushPinSet);
                _minLatitudeOfPushPinSet = Math.Min(item.Location.Latitude, _minLatitudeOfPushPinSet);
                _maxLongitudeOfPushPinSet = Math.Max(item.Location.Longitude, _maxLongitudeOfPushPinSet);
                _minLongitudeOfPushPinSet = Math.Min(item.Location.Longitude, _minLongitudeOfPushPinSet);
            }
        }

        /// <summary>
        /// For example, pins at latitudes 10 and 20 and longitudes 30 and 50 centre the map at (15,
        /// 40).
        /// </summary>
        private void CenterMapBasedOnMinMaxCoordinates()
        {
            var meanLatitude = ((_maxLatitudeOfPushPinSet + _minLatitudeOfPushPinSet) / 2);
            var meanLongitude = ((_maxLongitudeOfPushPinSet + _minLongitudeOfPushPinSet) / 2);

            // The centre is the midpoint of the pin set's bounds.
            var point = new GeoPoint(meanLatitude, meanLongitude);

            CenterMap(point);
        }

        /// <summary>
        /// The zoom is left unchanged while the layer has no measurable size. The flag then stays
        /// set, so a later SizeChanged tries again.
        /// </summary>
        private void AdjustZoomLevelBasedOnMinMaxCoordinates()
        {
            if (!GPSvectorLayer.Dispatcher.CheckAccess())
            {
                GPSvectorLayer.Dispatcher.Invoke(AdjustZoomLevelBasedOnMinMaxCoordinates);
                return;
            }

            if (double.IsNaN(GPSvectorLayer.ActualWidth) || double.IsNaN(GPSvectorLayer.ActualHeight) || GPSvectorLayer.ActualWidth == 0 || GPSvectorLayer.ActualHeight == 0)
            {
                return;
            }

            _allowAutomaticZoomLevelAdjustment = false;

            // adding 0.05 so we wont show marker at border of map
            var maxLatitude = (_maxLatitudeOfPushPinSet + 0.05);
            // The top-left corner uses the smallest longitude, the west edge, and the bottom-right
            // corner uses the largest. For example, pins spanning latitude 0–10 and longitude 0–10
            // give corners (10.05, -0.05) and (-0.05, 10.05).
            var maxLongitude = (_minLongitudeOfPushPinSet - 0.05);
            maxLatitude = Math.Min(maxLatitude, 90);
            maxLongitude = Math.Max(maxLongitude, -180);
            var topLeftPoint = new GeoPoint(maxLatitude, maxLongitude);

            var minLatitude = (_minLatitudeOfPushPinSet - 0.05);
            var minLongitude = (_maxLongitudeOfPushPinSet + 0.05);
            minLatitude = Math.Max(minLatitude, -90);
            minLongitude = Math.Min(minLongitude, 180);
            var bottomRightPoint = new GeoPoint(minLatitude, minLongitude);

            var minZoomLevel = CalcMinZoomLevel(GPSvectorLayer.ActualWidth, GPSvectorLayer.ActualHeight, topLeftPoint, bottomRightPoint);

            GPSMap.ZoomLevel = minZoomLevel;
        }

        /// <summary>
        /// Gets the zoom at which the padded box fits both the layer's width and its height, taking
        /// the whole world as 512 px wide at zoom 1.
        /// </summary>
        private double CalcMinZoomLevel(double width, double height, GeoPoint targetTopLeft, GeoPoint targetBottomRight)
        {
            // These are the world width in pixels at which the box's longitude span fills the
            // layer width, and the same for latitude against height using a 170-degree world
            // height.
            var widthDependantZoomLevel = Math.Abs(width * 360.0 / (targetBottomRight.Longitude - targetTopLeft.Longitude));
            var heightDependantZoomLevel = height * (180.0 - 10) / (targetTopLeft.Latitude - targetBottomRight.Latitude);

            // Takes log2 of the smaller ratio. For a 1024×512 layer and the corners above:
            // 1024·360/10.1 ≈ 36499 and 512·170/10.1 ≈ 8618, and log2(8618/512) + 1 ≈ 5.07.
            return Math.Log((Math.Min(widthDependantZoomLevel, heightDependantZoomLevel)) / 512) / Math.Log(2) + 1;
        }
        #endregion Private Methods

        #region EventHandlers

        /// <summary>
        /// Doubles the image on enter, and the leave handler halves it again. A NaN (auto) size
        /// stays NaN.
        /// </summary>
        private void ImageElement_OnMouseEnter(object sender, MouseEventArgs e)
        {
            var myImage = sender as Image;
            if (myImage != null)
            {
                myImage.Width *= 2;
                myImage.Height *= 2;
            }
        }

        private void ImageElement_OnMouseLeave(object sender, MouseEventArgs e)
        {
            var myImage = sender as Image;
            if (myImage != null)
            {
                myImage.Width /= 2;
                myImage.Height /= 2;
            }
        }
        #endregion EventHandlers
    }
}
