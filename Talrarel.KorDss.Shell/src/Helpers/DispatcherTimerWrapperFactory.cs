namespace Talrarel.KorDss.Shell.Helpers
{
    /// <summary>
    /// Makes a new dispatcher timer for each caller.
    /// </summary>
    public class DispatcherTimerWrapperFactory : IDispatcherTimerFactory
    {
        /// <summary>
        /// A new, stopped timer.
        /// </summary>
        public IDispatcherTimer Create()
        {
            return new DispatcherTimerWrapper();
        }
    }
}
