/*
 * Thin IProcessWrapper implementation over Process.Start.
 */
using System.Diagnostics;
using Talrarel.KorDss.Common.Interfaces;

namespace Talrarel.KorDss.Common.Wrappers
{
    public class ProcessWrapper : IProcessWrapper
    {
        public void Start(string processUrl)
        {
            Process.Start(processUrl);
        }

        public void Start(ProcessStartInfo startInfo)
        {
            Process.Start(startInfo);
        }

        public void ExecuteFileWindowless(string filePath)
        {
            var startInfo = new ProcessStartInfo
            {
                FileName = filePath,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                CreateNoWindow = true
            };

            // UseShellExecute must be false for output redirection to work; this call does not
            // wait for the process to exit.
            Process p = Process.Start(startInfo);
            // Starts asynchronous reading so the redirected output pipe keeps draining; no
            // OutputDataReceived handler is attached, so the lines are dropped.
            p.BeginOutputReadLine();
        }
    }
}
