/*
 * Disposable source of an Attached event that passes the sender and an AttachedEvent to each
 * handler.
 */
using System;

namespace Talrarel.ElroLin
{
    public interface IAttachedEventWatcher : IDisposable
    {
        event Action<object, AttachedEvent> Attached;
    }
}
