/*
 * Declares turning a settings object of type T into a string.
 */
namespace Talrarel.KorDss.Shell.Settings
{
    public interface ISettingsSerializer<T>
    {
        string Serialize(T settings);
    }
}
