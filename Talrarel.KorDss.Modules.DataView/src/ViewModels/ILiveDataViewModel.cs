/*
 * Defines a live-data view model that reacts to single measurements and to recording start and
 * end, holding a swappable model.
 */
namespace Talrarel.KorDss.Modules.DataView.ViewModels
{
    public interface ILiveDataViewModel
    {
        void ReactToSingleMeasurement();
        void ReactToBeginRecording();
        void ReactToEndRecording();
        ILiveDataModel Model { get; }
        void SetModel(ILiveDataModel model);
        bool IsDeviceConnected { get; set; }
    }
}
