/*
 * Creates a new IBackgroundWorker of type T on each call through T's parameterless constructor.
 */
using Talrarel.KorDss.Common.Interfaces;

namespace Talrarel.KorDss.Shell.Services
{
    public class BackgroundWorkerFactory<T> : IBackgroundWorkerFactory where T : IBackgroundWorker, new()
    {
        public IBackgroundWorker Create()
        {
            return new T();
        }
    }
}
