// Stand-in of WPF's System.Windows.RoutedEvent (PresentationCore) for running tests under Mono.
namespace System.Windows
{
    /// <summary>
    /// The identity of a routed event, made by EventManager.RegisterRoutedEvent.
    /// </summary>
    public sealed class RoutedEvent
    {
        internal RoutedEvent(string name, RoutingStrategy routingStrategy, Type handlerType, Type ownerType)
        {
            Name = name;
            RoutingStrategy = routingStrategy;
            HandlerType = handlerType;
            OwnerType = ownerType;
        }

        /// <summary>
        /// The event's name.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// How the event travels.
        /// </summary>
        public RoutingStrategy RoutingStrategy { get; private set; }

        /// <summary>
        /// The delegate type of its handlers.
        /// </summary>
        public Type HandlerType { get; private set; }

        /// <summary>
        /// The type that registered it.
        /// </summary>
        public Type OwnerType { get; private set; }

        /// <summary>
        /// Owner type and name.
        /// </summary>
        public override string ToString()
        {
            return OwnerType.Name + "." + Name;
        }
    }
}
