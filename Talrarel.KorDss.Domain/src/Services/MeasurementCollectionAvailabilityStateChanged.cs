/*
 * Handler type receiving whether measurement collection is now available.
 */
namespace Talrarel.KorDss.Domain.Services
{
    public delegate void MeasurementCollectionAvailabilityStateChangedEventHandler(bool isAvailable);
}
