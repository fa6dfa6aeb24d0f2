/*
 * Runs actions on background tasks through Task.Factory.StartNew. It keeps the last task and a
 * cancellation source, so that a new Start can signal cancellation when the previous task is still
 * running.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Talrarel.ElroLin
{
    public class MediatorService : IMediatorService
    {
        #region Fields
        private CancellationTokenSource _cancellationTokenSource;
        private Task _lastTaskRun; 
        #endregion Fields

        #region Constructors
        public MediatorService()
        {
            _cancellationTokenSource = new CancellationTokenSource();
        } 
        #endregion Constructors

        #region Methods
        public void Start(Action action)
        {
            // Only the Running status triggers this. A previous task that is still waiting to run
            // leaves the current source in place, so it shares its token with the new task.
            if (_lastTaskRun != null && _lastTaskRun.Status == TaskStatus.Running)
            {
                _cancellationTokenSource.Cancel();
                _cancellationTokenSource = new CancellationTokenSource();
            }

            _lastTaskRun = Task.Factory.StartNew(action, _cancellationTokenSource.Token);
        } 
        #endregion Methods
    }
}
