/*
 * Notifies score availability and updates; both events pass a list of device map information.
 */
namespace Talrarel.KorDss.Domain.Services
{
    public interface IQCScoreNotifier
    {
        event QCScoreAvailableEventHandler NewQCScoreAvailableEvent;
        event QCScoreAvailableEventHandler UpdateToQCScoreEvent;
        event BeginQCScoreUpdateEventHandler BeginQCScoreUpdate;
    }
}
