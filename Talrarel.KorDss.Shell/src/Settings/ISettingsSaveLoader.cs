/*
 * Declares parameterless Save and Load; the licence key manager inherits them.
 */
namespace Talrarel.KorDss.Shell.Settings
{
    public interface ISettingsSaveLoader
    {
        void Save();

        void Load();
    }
}
