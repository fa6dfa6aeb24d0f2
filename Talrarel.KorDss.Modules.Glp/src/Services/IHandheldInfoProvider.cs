using Talrarel.ElroLin;

namespace Talrarel.KorDss.Modules.Glp.Services
{
    /// <summary>
    /// Provides static data on a handheld.
    /// </summary>
    public interface IHandheldInfoProvider
    {
        /// <summary>
        /// Gets static handheld data.
        /// </summary>
        HandheldInfo GetHandheldInfo(IHandheld connectedDevice);
    }
}
