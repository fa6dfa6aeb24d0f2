/*
 * Factory contract whose Create method hands out an IBackgroundWorker.
 */
namespace Talrarel.KorDss.Common.Interfaces
{
    public interface IBackgroundWorkerFactory
    {
        IBackgroundWorker Create();
    }
}
