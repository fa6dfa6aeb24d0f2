using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace KorDss.TestSupport
{
    /// <summary>
    /// Runs jobs on the stand-in devices, and waits for what they bring about, with a time limit.
    /// </summary>
    public static class DeviceJob
    {
        /// <summary>
        /// Runs a device job, failing the test if it takes over 20 seconds.
        /// </summary>
        public static T Within<T>(Func<T> job)
        {
            var task = Task.Run(job);
            Assert.True(((IAsyncResult)task).AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(20)), "the device job did not finish");
            return task.GetAwaiter().GetResult();
        }

        /// <summary>
        /// Waits until the condition holds, failing the test with the given text after 20 seconds.
        /// </summary>
        public static void WaitUntil(Func<bool> condition, string what)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(20), what);
                Thread.Sleep(20);
            }
        }
    }
}
