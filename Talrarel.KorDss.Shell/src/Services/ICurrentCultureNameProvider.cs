/*
 * Exposes the current culture's name as a read-only string.
 */
namespace Talrarel.KorDss.Shell.Services
{
    public interface ICurrentCultureNameProvider
    {
        string CultureName { get; }
    }
}
