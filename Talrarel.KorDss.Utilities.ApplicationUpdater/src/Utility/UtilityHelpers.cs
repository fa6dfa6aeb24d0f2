/*
 * Waits for every process with the given name to exit, polling until none is found or the timeout
 * elapses, and reports whether none was running at the last check.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;

namespace Talrarel.KorDss.Utilities.ApplicationUpdater.Utility
{
    public class UtilityHelpers
    {
        public static Boolean ProcessNotRunning(String processName, Int32 timeOutMilliseconds)
        {
            Process[] prs;
            var timedOut = false;
            var loopNum = 0;

            // Polls every 10 ms. With 5000 ms the limit is reached on the 500th loop.
            do
            {
                Thread.Sleep(10);
                var totalTime = checked(++loopNum * 10);
                // A timeout of zero or less still allows one 10 ms sleep and one process check
                // before the loop ends.
                if (totalTime >= timeOutMilliseconds)
                {
                    timedOut = true;
                }

                prs = Process.GetProcessesByName(processName);
            } while (prs.Any() && !timedOut);

            // The result comes from the last poll, not from timedOut, so a process that exits just
            // as the limit is reached still yields true.
            return !prs.Any();
        }
    }
}
