/*
 * Dispatcher-style contract offering Invoke for a callback and BeginInvoke for an action.
 */
using System;

namespace Talrarel.KorDss.Common.Interfaces
{
    public interface IDispatcher
    {
        void Invoke(Action callback);
        void BeginInvoke(Action action);
    }
}
