/*
 * Produces an IDispatcherTimer from each Create call.
 */
namespace Talrarel.KorDss.Shell.Helpers
{
    public interface IDispatcherTimerFactory
    {
        IDispatcherTimer Create();
    }
}
