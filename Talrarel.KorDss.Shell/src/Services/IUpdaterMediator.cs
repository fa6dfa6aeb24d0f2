/*
 * Starts a manual or automatic update asynchronously. Reports firmware and software progress as
 * UpdateState values, and raises PropertyChanged so bindings see those states change.
 */
using System.ComponentModel;
using Talrarel.KorDss.Shell.Services.UpdateAcquisition;

namespace Talrarel.KorDss.Shell.Services
{
    public interface IUpdaterMediator : INotifyPropertyChanged
    {
        void UpdateAsync();
        void TryAutomaticUpdateAsync();
        UpdateState FirmwareUpdaterState { get; }
        UpdateState SoftwareUpdaterState { get; }
        bool IsAutomaticUpdateEnabled { get; }
        string FirmwarePackageVersion { get; }
    }
}
