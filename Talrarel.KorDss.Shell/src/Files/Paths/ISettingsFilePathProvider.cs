/*
 * Exposes a read-only string that holds the settings file path.
 */
namespace Talrarel.KorDss.Shell.Files.Paths
{
    public interface ISettingsFilePathProvider
    {
        string SettingsFilePath { get; }
    }
}
