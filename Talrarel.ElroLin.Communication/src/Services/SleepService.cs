/*
 * Blocks the current thread for the given time through Thread.Sleep.
 */
using System;
using System.Threading;

namespace Talrarel.ElroLin.Communication.Services
{
    public class SleepService : ISleepService
    {
        public void Sleep(System.TimeSpan timeSpan)
        {
            Thread.Sleep(timeSpan);
        }
    }
}
