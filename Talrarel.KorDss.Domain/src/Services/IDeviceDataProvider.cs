/*
 * Supplies measurements and handheld state. Events fire when measurement collection availability
 * or handheld state changes.
 */
namespace Talrarel.KorDss.Domain.Services
{
    using Talrarel.KorDss.Domain.Models;
    using Talrarel.KorDss.Domain.Models.Sites;
    
    public interface IDeviceDataProvider
    {
        event MeasurementCollectionAvailabilityStateChangedEventHandler MeasurementCollectionAvailabilityStateChangedEvent;
        event HandheldStateChangedEventHandler HandheldStateChangedEvent;
        MultiSensorParameterMeasurement GetMultiSensorParameterMeasurement();
        /// <summary>
        /// Builds the state from the given session name, technician, site and session start time.
        /// </summary>
        HandheldState GetHandheldState(string sessionName, string technicanName, Site site, System.DateTime sessionStartDateTime);

        bool IsMeasurementCollectionAvailable { get; }
        bool IsProODOConnected { get; }
    }
}
