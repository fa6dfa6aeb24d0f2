/*
 * Reports through one bool property whether polling is enabled.
 */
namespace Talrarel.ElroLin.Communication.Services {
    public interface IPollStateProvider {
        bool IsPollingEnabled { get; }
    }
}
