// Stand-in of WPF's System.Windows.EventManager (PresentationCore) for running tests under Mono:
// routed events and their class handlers.
using System.Collections.Generic;

namespace System.Windows
{
    /// <summary>
    /// Registers routed events and class handlers.
    /// </summary>
    public static class EventManager
    {
        private static readonly List<Tuple<Type, RoutedEvent, Delegate>> ClassHandlers = new List<Tuple<Type, RoutedEvent, Delegate>>();

        /// <summary>
        /// A new routed event of the owner type.
        /// </summary>
        public static RoutedEvent RegisterRoutedEvent(string name, RoutingStrategy routingStrategy, Type handlerType, Type ownerType)
        {
            return new RoutedEvent(name, routingStrategy, handlerType, ownerType);
        }

        /// <summary>
        /// Adds a handler that runs, before the instance handlers, whenever an element of the class
        /// (or a class derived from it) raises the routed event.
        /// </summary>
        public static void RegisterClassHandler(Type classType, RoutedEvent routedEvent, Delegate handler)
        {
            lock (ClassHandlers)
            {
                ClassHandlers.Add(Tuple.Create(classType, routedEvent, handler));
            }
        }

        internal static List<Delegate> GetClassHandlers(Type elementType, RoutedEvent routedEvent)
        {
            lock (ClassHandlers)
            {
                return ClassHandlers.FindAll(h => h.Item2 == routedEvent && h.Item1.IsAssignableFrom(elementType)).ConvertAll(h => h.Item3);
            }
        }
    }
}
