/*
 * Builds a site provider for a given handheld device.
 */
using Talrarel.KorDss.Domain.Services;
using Talrarel.ElroLin;

namespace Talrarel.KorDss.Domain.Factories
{
    public interface ISiteProviderFactory
    {
        ISiteProvider Create(IHandheld handheld);
    }
}
