/*
 * Writes log entries through two static log4net loggers named "BufferLogger" and
 * "ImmediateLogger". The constructor loads the log4net configuration file and then writes start
 * markers to the immediate logger. Buffered messages go to the buffer logger at Debug level, or at
 * Error level for exceptions, and only when that level is enabled. Every message is first made CSV
 * friendly: a leading '-' gets an apostrophe, line breaks become " {NewLine} ", and commas become
 * spaces.
 */
using System;
using System.IO;
using log4net;

namespace Talrarel.Logging.Services
{
    public class Log4NetWriter : Interfaces.ILogWriter
    {
        private static readonly ILog BufferLog = LogManager.GetLogger("BufferLogger"); 
        private static readonly ILog ImmediateLog = LogManager.GetLogger("ImmediateLogger");

        public Log4NetWriter(string beginningTextData)
        {
            // The relative path is resolved against the current directory. Configuration must be
            // done before the markers below are logged.
            log4net.Config.XmlConfigurator.Configure(new FileInfo("LoggingConfiguration.log4net"));
            MarkBeginningOfLog(beginningTextData);
        }

        private void MarkBeginningOfLog(string beginningTextData)
        {
            ImmediateLog.Info(FormatMessageStringForCSV("Logging started").ToUpper());
            ImmediateLog.Info(FormatMessageStringForCSV(beginningTextData));
        }

        public void WriteBufferedExceptionLog(string message)
        {
            if (BufferLog.IsErrorEnabled)
            {
                BufferLog.Error(FormatMessageStringForCSV(message));
            }
        }

        public void FlushBufferedLogNow()
        {
            // The flush is requested by writing an Error-level entry to the buffer logger rather
            // than by calling a flush method.
            WriteBufferedExceptionLog("User initated Buffer Log Flush");
        }

        public void WriteBufferedLog(string message)
        {
            if (BufferLog.IsDebugEnabled)
            {
                BufferLog.Debug(FormatMessageStringForCSV(message));
            }
        }

        private string FormatMessageStringForCSV(string message)
        {
            // An empty message is returned as it is. A null message throws here.
            if (message.Length == 0)
            {
                return message;
            }

            if (message[0] == '-')
            {
                // The apostrophe stops a spreadsheet from reading a value such as "-5 returned" as
                // a formula.
                message = "'" + message;
            }

            // Line breaks are replaced before commas, so "a,b" followed by a new line and "c"
            // becomes "a b {NewLine} c".
            message = message.Replace(Environment.NewLine, " {NewLine} ");
            message = message.Replace(",", " ");
            return message;
        }
    }
}
