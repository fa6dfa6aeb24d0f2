using System;
using System.IO;
using Talrarel.Logging.Interfaces;
using Talrarel.Logging.Services;

namespace Talrarel.Logging.Tests
{
    /// <summary>
    /// A Log4NetWriter configured, as the program does, from LoggingConfiguration.log4net in the
    /// working directory; here a temporary folder whose settings send every entry to one file.
    /// </summary>
    public class LogFileFixture : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "Talrarel.Logging.Tests", Guid.NewGuid().ToString("N"));
        private readonly string _logPath;
        private int _read;

        public LogFileFixture()
        {
            Directory.CreateDirectory(_folder);
            _logPath = Path.Combine(_folder, "KorDss.log");
            File.WriteAllText(Path.Combine(_folder, "LoggingConfiguration.log4net"),
                "<log4net><appender name='File' type='log4net.Appender.FileAppender'><file value='" + _logPath + "' />" +
                "<lockingModel type='log4net.Appender.FileAppender+MinimalLock' />" +
                "<layout type='log4net.Layout.PatternLayout'><conversionPattern value='%logger %level %message%newline' /></layout></appender>" +
                "<root><level value='ALL' /><appender-ref ref='File' /></root></log4net>");

            string workingDirectory = Environment.CurrentDirectory;
            Environment.CurrentDirectory = _folder;
            try
            {
                Writer = new Log4NetWriter("Test run");
            }
            finally
            {
                Environment.CurrentDirectory = workingDirectory;
            }
        }

        public ILogWriter Writer { get; private set; }

        /// <summary>
        /// The text written to the log since the last call.
        /// </summary>
        public string ReadNew()
        {
            string text = File.ReadAllText(_logPath);
            string added = text.Substring(_read);
            _read = text.Length;
            return added;
        }

        public void Dispose()
        {
            // Closing the appenders first, as they reopen the file when closed at exit.
            log4net.LogManager.Shutdown();
            Directory.Delete(_folder, true);
        }
    }
}
