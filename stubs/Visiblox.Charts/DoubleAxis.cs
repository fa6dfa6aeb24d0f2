// Stand-in for Visiblox.Charts.DoubleAxis: an axis of numbers.
namespace Visiblox.Charts
{
    /// <summary>
    /// An axis over numbers.
    /// </summary>
    public class DoubleAxis : AxisBase<double>
    {
    }
}
