using System.IO;

namespace Talrarel.ElroLin.Communication.Services
{
    /// <remarks>
    ///  No sonde firmware update requires an update of the language files on the handheld.
    ///  But as we are introducing new languages and sonde's this is required.
    /// </remarks>
    public interface IHandheldLanguageUpdater
    {
        /// <summary>
        /// forceUpdate defaults to false, so updates depend on the version unless forced.
        /// </summary>
        void Update(uint languageVersion, DirectoryInfo languagesDirectory, bool forceUpdate = false);
    }
}
