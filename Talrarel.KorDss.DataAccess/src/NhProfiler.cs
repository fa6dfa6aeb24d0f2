/*
 * Starts the NHibernate profiler appender through a single static Init call, meant to run at
 * startup.
 */
using HibernatingRhinos.Profiler.Appender.NHibernate;

namespace Talrarel.KorDss.DataAccess
{
    public class NhProfiler
    {
        public static void Init()
        {
            NHibernateProfiler.Initialize();
        }
    }
}
