using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Talrarel.Wpf.Utilities
{
    /// <summary>
    /// Runs actions when a source raises PropertyChanged, without the source keeping this handler
    /// alive: the source holds only a weak reference to it, so the owner must keep the handler in a
    /// field. Once the handler is collected, the next event unsubscribes it from the source.
    /// </summary>
    public class WeakPropertyChangedHandler
    {
        private readonly List<KeyValuePair<string, Action>> _handlers = new List<KeyValuePair<string, Action>>();

        /// <summary>
        /// Subscribes weakly to the source's PropertyChanged.
        /// </summary>
        public WeakPropertyChangedHandler(INotifyPropertyChanged source)
        {
            var reference = new WeakReference(this);
            PropertyChangedEventHandler forward = null;
            forward = (sender, e) =>
            {
                var handler = reference.Target as WeakPropertyChangedHandler;
                if (handler == null)
                {
                    source.PropertyChanged -= forward;
                    return;
                }
                handler.OnPropertyChanged(e.PropertyName);
            };
            source.PropertyChanged += forward;
        }

        /// <summary>
        /// Runs the action when the property named by the expression (such as () => model.State)
        /// changes, or when the source reports that all properties changed.
        /// </summary>
        public void AddHandler<TProperty>(Expression<Func<TProperty>> property, Action action)
        {
            _handlers.Add(new KeyValuePair<string, Action>(((MemberExpression)property.Body).Member.Name, action));
        }

        /// <summary>
        /// Runs the action on every change of any property.
        /// </summary>
        public void AnyChange(Action action)
        {
            _handlers.Add(new KeyValuePair<string, Action>(null, action));
        }

        private void OnPropertyChanged(string propertyName)
        {
            foreach (var handler in _handlers.ToArray())
            {
                if (handler.Key == null || string.IsNullOrEmpty(propertyName) || handler.Key == propertyName)
                {
                    handler.Value();
                }
            }
        }
    }
}
