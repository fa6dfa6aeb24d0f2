// Stand-in of WPF's System.Windows.RoutedEventArgs (PresentationCore) for running tests under Mono.
namespace System.Windows
{
    /// <summary>
    /// The data of a routed event.
    /// </summary>
    public class RoutedEventArgs : EventArgs
    {
        private object _source;

        /// <summary>
        /// Data of no event yet.
        /// </summary>
        public RoutedEventArgs()
        {
        }

        /// <summary>
        /// Data of this event.
        /// </summary>
        public RoutedEventArgs(RoutedEvent routedEvent)
        {
            RoutedEvent = routedEvent;
        }

        /// <summary>
        /// Data of this event raised by source.
        /// </summary>
        public RoutedEventArgs(RoutedEvent routedEvent, object source)
        {
            RoutedEvent = routedEvent;
            _source = source;
            OriginalSource = source;
        }

        /// <summary>
        /// The event raised.
        /// </summary>
        public RoutedEvent RoutedEvent { get; set; }

        /// <summary>
        /// Whether a handler has dealt with the event.
        /// </summary>
        public bool Handled { get; set; }

        /// <summary>
        /// The element that raised the event.
        /// </summary>
        public object Source
        {
            get { return _source; }
            set
            {
                _source = value;
                if (OriginalSource == null)
                {
                    OriginalSource = value;
                }
            }
        }

        /// <summary>
        /// The element that first raised the event.
        /// </summary>
        public object OriginalSource { get; private set; }

        /// <summary>
        /// Calls one handler with this data.
        /// </summary>
        protected virtual void InvokeEventHandler(Delegate genericHandler, object genericTarget)
        {
            var handler = genericHandler as RoutedEventHandler;
            if (handler != null)
            {
                handler(genericTarget, this);
            }
            else
            {
                genericHandler.DynamicInvoke(genericTarget, this);
            }
        }

        internal void InvokeHandler(Delegate handler, object target)
        {
            InvokeEventHandler(handler, target);
        }
    }
}
