using System;
using Talrarel.KorDss.Common.Interfaces;

namespace KorDss.TestSupport
{
    /// <summary>
    /// Runs each call on the calling thread, as the dispatcher does for its own thread.
    /// </summary>
    public sealed class CallingThreadDispatcher : IDispatcher
    {
        public void Invoke(Action callback)
        {
            callback();
        }

        public void BeginInvoke(Action action)
        {
            action();
        }
    }
}
