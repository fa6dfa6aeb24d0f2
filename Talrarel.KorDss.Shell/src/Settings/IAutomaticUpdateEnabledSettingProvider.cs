/*
 * Gets or sets whether automatic updates are enabled.
 */
namespace Talrarel.KorDss.Shell.Settings
{
    public interface IAutomaticUpdateEnabledSettingProvider
    {
        bool EnableAutomaticUpdate { get; set; }
    }
}
