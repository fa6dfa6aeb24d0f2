// Stand-in of WPF's System.Windows.Input.CommandManager (PresentationCore) for running tests under
// Mono: asking for a requery raises RequerySuggested once, later, from the calling thread's
// dispatcher at background priority; handlers are held weakly, as WPF holds them.
using System.Collections.Generic;
using System.Windows.Threading;

namespace System.Windows.Input
{
    /// <summary>
    /// Tells commands' listeners when to ask again whether the commands can run.
    /// </summary>
    public sealed class CommandManager
    {
        private static readonly List<WeakReference> Handlers = new List<WeakReference>();
        private static bool _requeryPending;

        private CommandManager()
        {
        }

        /// <summary>
        /// Raised when commands may have changed whether they can run. A handler nothing else keeps
        /// alive may be collected and not called.
        /// </summary>
        public static event EventHandler RequerySuggested
        {
            add
            {
                lock (Handlers)
                {
                    Handlers.Add(new WeakReference(value));
                }
            }
            remove
            {
                lock (Handlers)
                {
                    Handlers.RemoveAll(handler => !handler.IsAlive || Equals(handler.Target, value));
                }
            }
        }

        /// <summary>
        /// Has RequerySuggested raised on this thread's dispatcher once it reaches background work;
        /// requests made before then are answered by the same raise.
        /// </summary>
        public static void InvalidateRequerySuggested()
        {
            lock (Handlers)
            {
                if (_requeryPending)
                {
                    return;
                }
                _requeryPending = true;
            }
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new Action(RaiseRequerySuggested));
        }

        private static void RaiseRequerySuggested()
        {
            List<EventHandler> handlers;
            lock (Handlers)
            {
                _requeryPending = false;
                Handlers.RemoveAll(handler => !handler.IsAlive);
                handlers = Handlers.ConvertAll(handler => (EventHandler)handler.Target);
            }
            foreach (var handler in handlers)
            {
                if (handler != null)
                {
                    handler(null, EventArgs.Empty);
                }
            }
        }
    }
}
