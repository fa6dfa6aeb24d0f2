/*
 * Puts the WPF Dispatcher behind IDispatcher and forwards each call unchanged. Invoke blocks until
 * the delegate has run, while BeginInvoke queues it and returns at once.
 */
using System;
using System.Windows.Threading;
using Talrarel.KorDss.Common.Interfaces;

namespace Talrarel.KorDss.Shell.Services
{
    public class DispatcherAdapter : IDispatcher
    {
        private readonly Dispatcher _dispatcher;


        public DispatcherAdapter()
        {
            // This captures the dispatcher of the constructing thread, so the adapter must be
            // created on the UI thread for calls to be marshalled there.
            _dispatcher = Dispatcher.CurrentDispatcher;
        }


        public void Invoke(Action callback)
        {
            _dispatcher.Invoke(callback);
        }


        public void BeginInvoke(Action action)
        {
            _dispatcher.BeginInvoke(action);
        }


        public void Invoke(DispatcherPriority priority, Delegate method, object arg)
        {
            _dispatcher.Invoke(priority, method, arg);
        }


        public void Invoke(Delegate callback, params object[] parameter)
        {
            _dispatcher.Invoke(callback, parameter);
        }
    }
}
