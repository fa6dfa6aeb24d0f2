using System;
using System.Threading.Tasks;
using Xunit;

namespace KorDss.TestSupport
{
    /// <summary>
    /// Runs jobs on the stand-in devices with a time limit.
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
    }
}
