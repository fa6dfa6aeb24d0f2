/*
 * Starts acquiring an update and exposes its UpdateState, with change notification.
 */
using System.ComponentModel;

namespace Talrarel.KorDss.Shell.Services.UpdateAcquisition
{
    public interface IUpdateAcquirer : INotifyPropertyChanged
    {
        void AcquireUpdate();
        UpdateState UpdateState { get; }
    }
}
