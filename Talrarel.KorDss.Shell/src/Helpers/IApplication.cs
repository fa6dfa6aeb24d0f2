/*
 * Exposes a single parameterless Shutdown call for the application.
 */
namespace Talrarel.KorDss.Shell.Helpers
{
    public interface IApplication
    {
        void Shutdown();
    }
}
