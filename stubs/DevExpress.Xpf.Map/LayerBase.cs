// Stand-in for DevExpress.Xpf.Map.LayerBase: the common base of map layers.
using System.Windows.Controls;

namespace DevExpress.Xpf.Map
{
    /// <summary>
    /// A layer of a MapControl.
    /// </summary>
    public abstract class LayerBase : Control
    {
    }
}
