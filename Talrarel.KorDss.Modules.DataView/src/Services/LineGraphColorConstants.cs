/*
 * Holds a fixed fraction, 0.65, and a fully opaque color as shared statics.
 */
namespace Talrarel.KorDss.Modules.DataView.Services
{
    using System.Windows.Media;

    public static class LineGraphColorConstants
    {
        public const double Amount = 0.65;

        public static Color Offset = Color.FromArgb(255, 95, 140, 200);
    }
}
