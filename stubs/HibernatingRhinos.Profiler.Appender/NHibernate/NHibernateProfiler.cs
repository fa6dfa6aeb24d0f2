// Stand-in for HibernatingRhinos.Profiler.Appender.NHibernate.NHibernateProfiler: the real one sends
// NHibernate's activity to the NHibernate Profiler application, which is not here, so starting it
// attaches nothing and sessions run as without it.
namespace HibernatingRhinos.Profiler.Appender.NHibernate
{
    /// <summary>
    /// Starts profiling of NHibernate sessions.
    /// </summary>
    public static class NHibernateProfiler
    {
        /// <summary>
        /// Starts the profiler; with no profiler application to send to, nothing is attached.
        /// </summary>
        public static void Initialize()
        {
        }
    }
}
