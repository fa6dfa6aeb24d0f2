/*
 * Home screen setting for automatic handheld connection.
 */
namespace Talrarel.KorDss.Domain.Settings
{
    public interface IHomeScreenSettings
    {
        bool EnableAutomaticHHConnection { get; }
    }
}
