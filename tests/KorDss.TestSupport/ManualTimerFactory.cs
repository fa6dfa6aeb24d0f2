/*
 * Gives the code under test timers that never fire by themselves. Create records every timer it
 * hands out, and Tick raises the Tick event only of those enabled at that moment, so a test
 * decides exactly when periodic work runs. Interval is stored but plays no part in when a timer
 * fires.
 */
using System;
using System.Collections.Generic;
using Talrarel.KorDss.Shell.Helpers;

namespace KorDss.TestSupport
{
    /// <summary>
    /// Timers that tick when the test calls Tick, each while it is enabled.
    /// </summary>
    public sealed class ManualTimerFactory : IDispatcherTimerFactory
    {
        private readonly List<ManualTimer> _timers = new List<ManualTimer>();

        public IDispatcherTimer Create()
        {
            var timer = new ManualTimer();
            _timers.Add(timer);
            return timer;
        }

        /// <summary>
        /// One tick of every enabled timer.
        /// </summary>
        public void Tick()
        {
            // FindAll copies the enabled timers first, so a handler that creates a timer during
            // this tick does not change the list being walked; the new timer waits for the next
            // Tick.
            foreach (var timer in _timers.FindAll(t => t.IsEnabled))
            {
                timer.RaiseTick();
            }
        }

        /// <summary>
        /// Start only sets IsEnabled, and the event is raised only through RaiseTick.
        /// </summary>
        private sealed class ManualTimer : IDispatcherTimer
        {
            public event EventHandler Tick;

            public bool IsEnabled { get; set; }

            public TimeSpan Interval { get; set; }

            public void Start()
            {
                IsEnabled = true;
            }

            public void RaiseTick()
            {
                var tick = Tick;
                if (tick != null)
                {
                    tick(this, EventArgs.Empty);
                }
            }
        }
    }
}
