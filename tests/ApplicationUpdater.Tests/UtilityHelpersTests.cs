/*
 * Checks UtilityHelpers.ProcessNotRunning against a name that matches no process and against the
 * name of the running test process itself.
 */
using System.Diagnostics;
using Talrarel.KorDss.Utilities.ApplicationUpdater.Utility;
using Xunit;

namespace Talrarel.KorDss.Utilities.ApplicationUpdater.Tests
{
    /// <summary>
    /// The wait for the program to exit before its files are replaced.
    /// </summary>
    public class UtilityHelpersTests
    {
        [Fact]
        public void ProcessNotRunning_NoSuchProcess_ReportsNotRunningEvenWhenTheLastPollReachesTheTimeout()
        {
            // No process has this name, so true is expected even with a timeout of only 10.
            Assert.True(UtilityHelpers.ProcessNotRunning("KorDssNoSuchProcess", 10));
        }

        [Fact]
        public void ProcessNotRunning_ProcessStillRunning_ReportsRunningAfterTheTimeout()
        {
            // The test's own process runs throughout the call, so false is expected once the
            // timeout runs out.
            Assert.False(UtilityHelpers.ProcessNotRunning(Process.GetCurrentProcess().ProcessName, 50));
        }
    }
}
