/*
 * Pairs a depth reading with another parameter's reading from the same measurement record; both
 * are fixed at construction.
 */
namespace Talrarel.KorDss.Domain.Models
{
    public class DepthValue
    {
        public double Depth
        {
            get;
            private set;
        }

        public double Value
        {
            get;
            private set;
        }

        public DepthValue(double depth, double value)
        {
            Depth = depth;
            Value = value;
        }
    }
}
