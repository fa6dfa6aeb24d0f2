using System.Collections.Generic;
using System.Diagnostics;
using Talrarel.KorDss.Common.Interfaces;

namespace KorDss.TestSupport
{
    /// <summary>
    /// The processes that the program starts (the user manual, the support page, the error
    /// report's folder), kept rather than started: no help viewer, browser or explorer runs here.
    /// </summary>
    public sealed class ProcessLog : IProcessWrapper
    {
        public readonly List<string> Started = new List<string>();

        public void Start(string processUrl)
        {
            Started.Add(processUrl);
        }

        public void Start(ProcessStartInfo startInfo)
        {
            Started.Add(startInfo.FileName + " " + startInfo.Arguments);
        }

        public void ExecuteFileWindowless(string filePath)
        {
            Started.Add(filePath);
        }
    }
}
