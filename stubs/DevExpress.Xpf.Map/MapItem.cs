// Stand-in for DevExpress.Xpf.Map.MapItem: the base of items on a vector layer, with the mouse
// events of an element.
using System.Windows;

namespace DevExpress.Xpf.Map
{
    /// <summary>
    /// An item of a vector layer.
    /// </summary>
    public abstract class MapItem : FrameworkElement
    {
    }
}
