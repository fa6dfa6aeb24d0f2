using System.ComponentModel;

namespace Talrarel.Wpf.Utilities
{
    /// <summary>
    /// A WeakPropertyChangedHandler typed by its source.
    /// </summary>
    public class WeakPropertyChangedHandler<T> : WeakPropertyChangedHandler
        where T : INotifyPropertyChanged
    {
        /// <summary>
        /// Subscribes weakly to the source's PropertyChanged.
        /// </summary>
        public WeakPropertyChangedHandler(T source)
            : base(source)
        {
        }
    }
}
