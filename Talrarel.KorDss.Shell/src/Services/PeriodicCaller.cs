/*
 * Runs an action repeatedly on a System.Timers.Timer, first after one period and then once each
 * period, on a thread-pool thread.
 */
using Talrarel.KorDss.Common.Interfaces;
using System;
using System.Timers;

namespace Talrarel.KorDss.Shell.Services
{
    public class PeriodicCaller : IPeriodicCaller
    {
        public void Start(TimeSpan period, Action action)
        {
            var timer = new Timer(period.TotalMilliseconds);
            timer.Elapsed += (sender, args) => action();
            timer.Start();
        }
    }
}
