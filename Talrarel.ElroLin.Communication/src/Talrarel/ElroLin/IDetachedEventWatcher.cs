/*
 * Disposable source of a Detached event that passes the sender and a DetachedEvent to each
 * handler.
 */
using System;

namespace Talrarel.ElroLin
{
    public interface IDetachedEventWatcher : IDisposable
    {
        event Action<object, DetachedEvent> Detached;
    }
}
