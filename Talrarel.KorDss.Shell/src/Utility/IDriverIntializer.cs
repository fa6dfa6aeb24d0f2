/*
 * Declares one parameterless, void attempt to copy driver files.
 */
namespace Talrarel.KorDss.Shell.Utility
{
    public interface IDriverIntializer
    {
        void TryCopyDriverFilesToInfDirectory();
    }
}
