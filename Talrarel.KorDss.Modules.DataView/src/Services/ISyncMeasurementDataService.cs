/*
 * Defines a measurement-data sync service exposing only a Register method.
 */
namespace Talrarel.KorDss.Modules.DataView.Services
{
    public interface ISyncMeasurementDataService
    {
        void Register();
    }
}
