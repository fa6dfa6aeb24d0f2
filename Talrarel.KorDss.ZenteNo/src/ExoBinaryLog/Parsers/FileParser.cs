/*
 * Opens a log file for reading and hands its contents, together with the bare file name, to the
 * injected stream parser, which produces the measurement sessions and a failure log. Progress
 * reported by the stream parser is copied into this object's CurrentProgress, which re-raises it
 * to its own subscribers.
 */
#region

using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Domain.Models;

#endregion

namespace Talrarel.KorDss.ZenteNo.ExoBinaryLog.Parsers
{
    public class FileParser : IExoBinaryLogFileParser
    {
        private readonly IExoBinaryLogStreamParser _streamParser;

        public FileParser(IExoBinaryLogStreamParser streamParser)
        {
            _streamParser = streamParser;
            _streamParser.ProgressChangedEvent += delegate(object sender, ProgressChangedEventArgs args)
            {
                CurrentProgress = args.ProgressPercentage;
            };
        }

        public IEnumerable<MultiSensorParameterMeasurementSession> Parse(string filePath, out FailureLog failLog)
        {
            // FileShare.ReadWrite lets the file be opened even while another handle has it open
            // for writing. The stream is disposed once parsing returns.
            using (var fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                return _streamParser.Parse(StreamToMemoryConverter.StreamToMemory(fileStream),
                    Path.GetFileName(filePath), out failLog);
            }
        }

        public event ProgressChangedEventHandler ProgressChangedEvent;

        private int _currentProgress;

        public int CurrentProgress
        {
            get { return _currentProgress; }
            private set
            {
                // Repeated values are swallowed, so subscribers only see real changes.
                if (value == _currentProgress)
                {
                    return;
                }

                _currentProgress = value;

                if (ProgressChangedEvent != null)
                {
                    ProgressChangedEvent(this, new ProgressChangedEventArgs(CurrentProgress, null));
                }
            }
        }
    }
}
