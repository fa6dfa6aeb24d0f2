/*
 * Declares one parameterless RestoreAll call that returns nothing.
 */
namespace Talrarel.KorDss.Shell.Services
{
    public interface IDefaultFilesManager
    {
        void RestoreAll();
    }
}
