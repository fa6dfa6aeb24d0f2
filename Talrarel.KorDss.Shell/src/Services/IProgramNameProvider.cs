/*
 * Exposes the program's name as a read-only string.
 */
namespace Talrarel.KorDss.Shell.Services
{
    public interface IProgramNameProvider
    {
        string ProgramName { get; }
    }
}
