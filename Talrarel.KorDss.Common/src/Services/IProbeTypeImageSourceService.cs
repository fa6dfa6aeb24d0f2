/*
 * Returns the image to show for a given ProbeType.
 */
using System.Windows.Media;
using Talrarel.Common.Enums;

namespace Talrarel.KorDss.Common.Services
{
    public interface IProbeTypeImageSourceService
    {
        ImageSource GetImageSource(ProbeType probeType);
    }
}
