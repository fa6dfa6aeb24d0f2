// Stand-in of WPF's System.Windows.UIElement (PresentationCore) for running tests under Mono:
// properties store their values; routed events reach the handlers added on the element that
// raises them (there is no element tree to route through); nothing is laid out or drawn.
using System.Collections.Generic;
using System.Windows.Input;
using System.Windows.Media;

namespace System.Windows
{
    /// <summary>
    /// An element with visibility and enabled state.
    /// </summary>
    public class UIElement : Visual
    {
        /// <summary>
        /// The MouseLeftButtonDown routed event.
        /// </summary>
        public static readonly RoutedEvent MouseLeftButtonDownEvent =
            EventManager.RegisterRoutedEvent("MouseLeftButtonDown", RoutingStrategy.Direct, typeof(MouseButtonEventHandler), typeof(UIElement));

        /// <summary>
        /// The MouseLeftButtonUp routed event.
        /// </summary>
        public static readonly RoutedEvent MouseLeftButtonUpEvent =
            EventManager.RegisterRoutedEvent("MouseLeftButtonUp", RoutingStrategy.Direct, typeof(MouseButtonEventHandler), typeof(UIElement));

        /// <summary>
        /// The MouseMove routed event.
        /// </summary>
        public static readonly RoutedEvent MouseMoveEvent =
            EventManager.RegisterRoutedEvent("MouseMove", RoutingStrategy.Bubble, typeof(MouseEventHandler), typeof(UIElement));

        /// <summary>
        /// The MouseLeave routed event.
        /// </summary>
        public static readonly RoutedEvent MouseLeaveEvent =
            EventManager.RegisterRoutedEvent("MouseLeave", RoutingStrategy.Direct, typeof(MouseEventHandler), typeof(UIElement));

        private readonly List<KeyValuePair<RoutedEvent, Delegate>> _handlers = new List<KeyValuePair<RoutedEvent, Delegate>>();
        private CommandBindingCollection _commandBindings;

        /// <summary>
        /// The Visibility property.
        /// </summary>
        public static readonly DependencyProperty VisibilityProperty =
            DependencyProperty.Register("Visibility", typeof(Visibility), typeof(UIElement), new PropertyMetadata(Visibility.Visible));

        /// <summary>
        /// The IsEnabled property.
        /// </summary>
        public static readonly DependencyProperty IsEnabledProperty =
            DependencyProperty.Register("IsEnabled", typeof(bool), typeof(UIElement), new PropertyMetadata(true));

        /// <summary>
        /// Raised when the left mouse button is pressed over the element.
        /// </summary>
        public virtual event MouseButtonEventHandler MouseLeftButtonDown
        {
            add { AddHandler(MouseLeftButtonDownEvent, value); }
            remove { RemoveHandler(MouseLeftButtonDownEvent, value); }
        }

        /// <summary>
        /// Raised when the left mouse button is released over the element.
        /// </summary>
        public virtual event MouseButtonEventHandler MouseLeftButtonUp
        {
            add { AddHandler(MouseLeftButtonUpEvent, value); }
            remove { RemoveHandler(MouseLeftButtonUpEvent, value); }
        }

        /// <summary>
        /// Raised when the mouse moves over the element.
        /// </summary>
        public virtual event MouseEventHandler MouseMove
        {
            add { AddHandler(MouseMoveEvent, value); }
            remove { RemoveHandler(MouseMoveEvent, value); }
        }

        /// <summary>
        /// Raised when the mouse leaves the element.
        /// </summary>
        public virtual event MouseEventHandler MouseLeave
        {
            add { AddHandler(MouseLeaveEvent, value); }
            remove { RemoveHandler(MouseLeaveEvent, value); }
        }

        /// <summary>
        /// Whether the element is shown.
        /// </summary>
        public Visibility Visibility
        {
            get { return (Visibility)GetValue(VisibilityProperty); }
            set { SetValue(VisibilityProperty, value); }
        }

        /// <summary>
        /// Whether the element takes input.
        /// </summary>
        public virtual bool IsEnabled
        {
            get { return (bool)GetValue(IsEnabledProperty); }
            set { SetValue(IsEnabledProperty, value); }
        }
    
        /// <summary>
        /// The command bindings of the element.
        /// </summary>
        public CommandBindingCollection CommandBindings
        {
            get { return _commandBindings ?? (_commandBindings = new CommandBindingCollection()); }
        }

        /// <summary>
        /// Adds a handler of the routed event on this element.
        /// </summary>
        public virtual void AddHandler(RoutedEvent routedEvent, Delegate handler)
        {
            _handlers.Add(new KeyValuePair<RoutedEvent, Delegate>(routedEvent, handler));
        }

        /// <summary>
        /// Removes a handler of the routed event from this element.
        /// </summary>
        public virtual void RemoveHandler(RoutedEvent routedEvent, Delegate handler)
        {
            int index = _handlers.FindIndex(pair => pair.Key == routedEvent && Equals(pair.Value, handler));
            if (index >= 0)
            {
                _handlers.RemoveAt(index);
            }
        }

        /// <summary>
        /// Raises the routed event with this element as its source: the class handlers of the
        /// element's class run, then its handlers on this element, in the order added.
        /// </summary>
        public virtual void RaiseEvent(RoutedEventArgs e)
        {
            if (e.Source == null)
            {
                e.Source = this;
            }
            foreach (var handler in EventManager.GetClassHandlers(GetType(), e.RoutedEvent))
            {
                e.InvokeHandler(handler, this);
            }
            foreach (var pair in _handlers.ToArray())
            {
                if (pair.Key == e.RoutedEvent)
                {
                    e.InvokeHandler(pair.Value, this);
                }
            }
        }
    }
}
