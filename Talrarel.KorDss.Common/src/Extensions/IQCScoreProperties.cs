/*
 * Describes how a QcScore is shown: the score itself, a fill color and a foreground text color.
 */
using System.Windows.Media;
using Talrarel.Common.Enums;

namespace Talrarel.KorDss.Common.Extensions
{
    public interface IQCScoreProperties
    {
        QcScore QcScore { get; }
        Color DisplayColor { get; }
        Color ForegroundTextColor { get; }
    }
}
