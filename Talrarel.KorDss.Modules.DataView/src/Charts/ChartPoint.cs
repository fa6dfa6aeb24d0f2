/*
 * Holds one immutable x/y pair for a chart point, with the types of both axes left generic.
 */
namespace Talrarel.KorDss.Modules.DataView.Charts
{
               public class ChartPoint<Tx, Ty>
    {
        public ChartPoint(Tx xValue, Ty yValue)
        {
            XValue = xValue;
            YValue = yValue;
        }

        public Tx XValue { get; private set; }

        public Ty YValue { get; private set; }
    }
}
