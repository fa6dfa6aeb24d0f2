using System.Windows.Threading;

namespace Talrarel.KorDss.Shell.Helpers
{
    /// <summary>
    /// A WPF dispatcher timer behind IDispatcherTimer: it ticks on the thread that created it.
    /// </summary>
    public class DispatcherTimerWrapper : IDispatcherTimer
    {
        private readonly DispatcherTimer _timer = new DispatcherTimer();

        /// <summary>
        /// Raised every Interval while the timer is enabled.
        /// </summary>
        public event System.EventHandler Tick
        {
            add { _timer.Tick += value; }
            remove { _timer.Tick -= value; }
        }

        /// <summary>
        /// Whether the timer runs.
        /// </summary>
        public bool IsEnabled
        {
            get { return _timer.IsEnabled; }
            set { _timer.IsEnabled = value; }
        }

        /// <summary>
        /// The time between ticks.
        /// </summary>
        public System.TimeSpan Interval
        {
            get { return _timer.Interval; }
            set { _timer.Interval = value; }
        }

        /// <summary>
        /// Starts the timer.
        /// </summary>
        public void Start()
        {
            _timer.Start();
        }
    }
}
