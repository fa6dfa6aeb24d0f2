/*
 * Chooses a line color for a parameter code, and blends it with a fixed offset color when more
 * than one series of that parameter is drawn.
 */
using System.Windows.Media;
using Talrarel.Common.Enums;
using Talrarel.KorDss.Common.Extensions;
using Talrarel.KorDss.Common.Services;
using Talrarel.KorDss.Modules.DataView.Services;

namespace Talrarel.KorDss.Modules.DataView.Charts
{
               public class LineSeriesColorPicker
    {
        private readonly ParamColorProvider _colorProvider = new ParamColorProvider();

        public Color GetColor(ParamCode paramCode, int iteration)
        {
            Color color = _colorProvider.GetColor(paramCode);
            // Iteration 0 or below keeps the parameter's own color; higher ones blend by iteration
            // times 0.65, e.g. 1.3 for iteration 2.
            if (iteration > 0)
            {
                color = color.Blend(LineGraphColorConstants.Offset, iteration*.65);
            }
            return color;
        }
    }
}
