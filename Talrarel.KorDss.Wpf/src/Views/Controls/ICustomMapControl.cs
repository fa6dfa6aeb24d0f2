/*
 * Declares what a map control exposes to callers: centering, zoom level, push pins for points and
 * sites, clearing the GPS vector layer, and mapping service availability with a change event.
 */
namespace Talrarel.KorDss.Wpf.Views.Controls
{
    using System.Windows.Input;
    using DevExpress.Xpf.Map;

    using System.Windows.Media;


    public interface ICustomMapControl
    {
        void CenterMap(GeoPoint geoPoint);        

        void ResetGpsVectorLayer();
        void AddPushPin(MapPushpin geoPoint);
        void AddSitePushPin(GeoPoint geoPoint, Brush pushPinBrush, string textDescription, ImageSource image, MouseButtonEventHandler mouseButtonEventHandler = null);
        /// <summary>
        /// Optional parts default to an empty pin ID, no click handler, no image and the default
        /// data template.
        /// </summary>
        void AddPushPin(GeoPoint geoPoint, Brush pushPinBrush, string informationDescription, string textDescription, string pushPinID = "", MouseButtonEventHandler mouseButtonEventHandler = null, ImageSource image = null, bool useDefaultDataTemplate = true);
        void RefreshMappingServiceAvailability();        
        double ZoomLevel { get; set; }        
        GeoPoint CenterPoint { get; set; }
        bool IsMappingServiceAvailable { get; }
        void CenterMapFromPushPins();
        event MappingServiceAvailabilityChangedEventHandler MappingServiceAvailabilityChangedEvent;
    }

    /// <summary>
    /// Carries no arguments, so handlers read IsMappingServiceAvailable to learn the new state.
    /// </summary>
    public delegate void MappingServiceAvailabilityChangedEventHandler();
}
