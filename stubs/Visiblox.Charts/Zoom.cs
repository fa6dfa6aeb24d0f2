// Stand-in for Visiblox.Charts.Zoom: which part of an axis range is shown, as an offset and a
// scale of the whole range.
namespace Visiblox.Charts
{
    /// <summary>
    /// The shown part of an axis range: it starts Offset into the range (0 to 1) and spans Scale
    /// of it.
    /// </summary>
    public class Zoom
    {
        /// <summary>
        /// The whole range.
        /// </summary>
        public Zoom()
            : this(0, 1)
        {
        }

        /// <summary>
        /// The part starting at offset and spanning scale of the range.
        /// </summary>
        public Zoom(double offset, double scale)
        {
            Offset = offset;
            Scale = scale;
        }

        /// <summary>
        /// Where the shown part starts, as a fraction of the range.
        /// </summary>
        public double Offset { get; private set; }

        /// <summary>
        /// How much of the range is shown, as a fraction of it.
        /// </summary>
        public double Scale { get; private set; }
    }
}
