using System.Diagnostics;
using System.Reflection;
using Talrarel.Logging.Interfaces;

namespace Talrarel.KorDss.Shell.LoggingMetadata
{
    /// <summary>
    /// Puts the program's version before each logged exception.
    /// </summary>
    public class AppVersionLoggingMetadata : ILoggingMetadata
    {
        /// <summary>
        /// "Application Version: " and the file version of the assembly holding this class.
        /// </summary>
        public string Metadata
        {
            get
            {
                return "Application Version: " +
                       FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
            }
        }
    }
}
