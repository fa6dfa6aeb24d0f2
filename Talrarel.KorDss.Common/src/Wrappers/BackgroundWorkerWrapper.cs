/*
 * Exposes one System.ComponentModel.BackgroundWorker through IBackgroundWorker, forwarding its
 * properties, event subscriptions and RunWorkerAsync to that worker, and disposing it through the
 * standard dispose pattern.
 */
using System;
using System.ComponentModel;
using Talrarel.KorDss.Common.Interfaces;

namespace Talrarel.KorDss.Common.Wrappers
{
    public class BackgroundWorkerWrapper : IBackgroundWorker
    {
        /// <summary>
        /// Each wrapper owns exactly one worker, which Dispose releases.
        /// </summary>
        private readonly BackgroundWorker _bWorker = new BackgroundWorker();

        public bool IsBusy { get { return _bWorker.IsBusy; } }

        public bool WorkerSupportsCancellation
        {
            get { return _bWorker.WorkerSupportsCancellation; }
            set { _bWorker.WorkerSupportsCancellation = value; }
        }

        public bool WorkerReportsProgress
        {
            get { return _bWorker.WorkerReportsProgress; }
            set { _bWorker.WorkerReportsProgress = value; }
        }

        /// <summary>
        /// Handlers are attached directly to the inner worker, so they run on its thread-pool
        /// thread.
        /// </summary>
        public event DoWorkEventHandler DoWork
        {
            add { _bWorker.DoWork += value; }
            remove { _bWorker.DoWork -= value; }
        }

        public event RunWorkerCompletedEventHandler RunWorkerCompleted
        {
            add { _bWorker.RunWorkerCompleted += value; }
            remove { _bWorker.RunWorkerCompleted -= value; }
        }

        /// <summary>
        /// The argument reaches DoWork handlers as DoWorkEventArgs.Argument; BackgroundWorker
        /// throws InvalidOperationException if this is called while IsBusy is true.
        /// </summary>
        public void RunWorkerAsync(object arg) { _bWorker.RunWorkerAsync(arg); }
      
        /// <summary>
        /// The inner worker is released only when disposing is true.
        /// </summary>
        protected virtual void Dispose( bool disposing )
        {
            if ( disposing )
            {
                _bWorker.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }
       
    }
}
