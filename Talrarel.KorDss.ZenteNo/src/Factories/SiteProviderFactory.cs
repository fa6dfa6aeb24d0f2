using Talrarel.KorDss.Domain.Factories;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.ZenteNo.Services;
using Talrarel.ElroLin;

namespace Talrarel.KorDss.ZenteNo.Factories
{
    /// <summary>
    /// Builds a site provider around a given handheld. Each call returns a new instance.
    /// </summary>
    public class SiteProviderFactory : ISiteProviderFactory
    {
        /// <summary>
        ///     Creates an instance of a <see cref="ISiteProvider" />
        /// </summary>
        /// <returns>The instance</returns>
        public ISiteProvider Create(IHandheld handheld)
        {
            return new SiteProvider(handheld);
        }
    }
}
