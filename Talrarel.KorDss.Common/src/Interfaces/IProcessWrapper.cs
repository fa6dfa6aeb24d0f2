/*
 * Process launching contract: start by path or URL, start by ProcessStartInfo, or run a file
 * without a window.
 */
using System.Diagnostics;

namespace Talrarel.KorDss.Common.Interfaces
{
    public interface IProcessWrapper
    {
        void Start(string processUrl);
        void Start(ProcessStartInfo startInfo);
        void ExecuteFileWindowless(string filePath);
    }
}
