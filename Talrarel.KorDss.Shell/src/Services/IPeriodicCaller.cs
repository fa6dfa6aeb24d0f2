/*
 * Starts calling the given action, once per the given period.
 */
using System;

namespace Talrarel.KorDss.Shell.Services
{
    public interface IPeriodicCaller
    {
        void Start(TimeSpan period, Action action);
    }
}
