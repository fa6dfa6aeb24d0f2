/*
 * Declares a single parameterless Clean operation for an image directory cleaner.
 */
namespace Talrarel.KorDss.Modules.InstrumentConfig.Services
{
    public interface IImageDirectoryCleaner
    {
        void Clean();
    }
}
