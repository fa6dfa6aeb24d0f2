using System.Collections.Concurrent;
using Talrarel.KorDss.Modules.DataView.ViewModels;

namespace Talrarel.KorDss.Modules.DataView.Tests
{
    /// <summary>
    /// The live data screen that the controller drives: LiveDataViewModel needs WPF and the
    /// program has no other ILiveDataViewModel, so this keeps the model it is given and logs
    /// what it is told.
    /// </summary>
    internal sealed class LiveDataScreen : ILiveDataViewModel
    {
        public readonly ConcurrentQueue<string> Log = new ConcurrentQueue<string>();

        public ILiveDataModel Model { get; private set; }

        public bool IsDeviceConnected { get; set; }

        public void SetModel(ILiveDataModel model)
        {
            Model = model;
        }

        public void ReactToSingleMeasurement()
        {
            Log.Enqueue("screen: single point");
        }

        public void ReactToBeginRecording()
        {
            Log.Enqueue("screen: recording");
        }

        public void ReactToEndRecording()
        {
            Log.Enqueue("screen: recorded");
        }
    }
}
