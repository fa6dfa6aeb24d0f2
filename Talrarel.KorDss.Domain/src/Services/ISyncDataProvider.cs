/*
 * Runs sync for a handheld and raises started, canceled and ended events. Handlers register by
 * string id and report completion under that same id.
 */
namespace Talrarel.KorDss.Domain.Services
{
    using Talrarel.ElroLin;

    public interface ISyncDataProvider
    {
        event SyncStartedEventHandler SyncStarted;
        event SyncCanceledEventHandler SyncCanceled;
        event SyncEndedEventHandler SyncEnded;

        bool StartSync(IHandheld currentDevice);
        void CancelSync();
        void RegisterSyncHandler(string syncHandlerId);
        void SyncHandlerCompleted(string syncHandlerId);
    }
}
