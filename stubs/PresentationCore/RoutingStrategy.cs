// Stand-in of WPF's System.Windows.RoutingStrategy (PresentationCore) for running tests under Mono.
namespace System.Windows
{
    /// <summary>
    /// How a routed event travels the element tree.
    /// </summary>
    public enum RoutingStrategy
    {
        Tunnel = 0,
        Bubble = 1,
        Direct = 2
    }
}
