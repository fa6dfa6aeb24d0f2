/*
 * Exposes the assembly version as a read-only string.
 */
namespace Talrarel.KorDss.Shell.Services
{
    public interface IAssemblyVersionProvider
    {
        string AssemblyVersion { get; }
    }
}
