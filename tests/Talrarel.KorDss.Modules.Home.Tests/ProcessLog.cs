using System.Collections.Generic;
using System.Diagnostics;
using Talrarel.KorDss.Common.Interfaces;

namespace Talrarel.KorDss.Modules.Home.Tests
{
    /// <summary>
    /// The processes that the program starts (the user manual, the support page), kept rather than
    /// started: no help viewer or browser runs here.
    /// </summary>
    internal sealed class ProcessLog : IProcessWrapper
    {
        public readonly List<string> Started = new List<string>();

        public void Start(string processUrl)
        {
            Started.Add(processUrl);
        }

        public void Start(ProcessStartInfo startInfo)
        {
            Started.Add(startInfo.FileName);
        }

        public void ExecuteFileWindowless(string filePath)
        {
            Started.Add(filePath);
        }
    }
}
