/*
 * Mirrors the System.ComponentModel BackgroundWorker members in use: cancellation and progress
 * flags, busy state, the DoWork and RunWorkerCompleted events, and RunWorkerAsync with an argument
 * that defaults to null.
 */
using System;
using System.ComponentModel;

namespace Talrarel.KorDss.Common.Interfaces
{
    public interface IBackgroundWorker : IDisposable
    {
        bool WorkerSupportsCancellation { get; set; }
        bool WorkerReportsProgress { get; set; }
        bool IsBusy { get; }

        event DoWorkEventHandler DoWork;
        event RunWorkerCompletedEventHandler RunWorkerCompleted;

        void RunWorkerAsync(object arg = null);
    }
}
