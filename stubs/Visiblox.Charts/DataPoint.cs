// Stand-in for Visiblox.Charts.DataPoint: one X/Y point of a series.
namespace Visiblox.Charts
{
    /// <summary>
    /// A point: its X and Y values.
    /// </summary>
    public class DataPoint<TX, TY>
    {
        /// <summary>
        /// The point at x, y.
        /// </summary>
        public DataPoint(TX x, TY y)
        {
            X = x;
            Y = y;
        }

        /// <summary>
        /// The X value.
        /// </summary>
        public TX X { get; set; }

        /// <summary>
        /// The Y value.
        /// </summary>
        public TY Y { get; set; }
    }
}
