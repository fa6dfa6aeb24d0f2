/*
 * Runs an action once as a thread-pool task and does not return the task to the caller.
 */
using System;
using System.Threading.Tasks;

namespace Talrarel.KorDss.Shell.Services
{
    internal class ThreadLauncher : IThreadLauncher
    {
        public void Start(Action action)
        {
            Task.Factory.StartNew(action);
        }
    }
}
