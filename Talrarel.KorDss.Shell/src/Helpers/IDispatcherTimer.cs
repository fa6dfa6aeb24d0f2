/*
 * Timer contract: set Interval and subscribe to Tick, then call Start. IsEnabled can be read or
 * set.
 */
using System;

namespace Talrarel.KorDss.Shell.Helpers
{
    public interface IDispatcherTimer
    {
        event EventHandler Tick;
        bool IsEnabled { get; set; }
        TimeSpan Interval { get; set; }
        void Start();
    }
}
