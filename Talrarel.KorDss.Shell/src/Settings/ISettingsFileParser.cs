/*
 * Declares producing a T from a settings file location; T must be newable.
 */
namespace Talrarel.KorDss.Shell.Settings
{
    public interface ISettingsFileParser<out T> where T : new()
    {
        T Parse(string settingsFileLocation);
    }
}
