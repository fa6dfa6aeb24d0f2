/*
 * Declares two copy calls, OverWrite and Restore, each taking a source and a destination.
 */
namespace Talrarel.KorDss.Shell.Services
{
    public interface IFileCopier
    {
        void OverWrite(string source, string destination);
        void Restore(string source, string destination);
    }
}
