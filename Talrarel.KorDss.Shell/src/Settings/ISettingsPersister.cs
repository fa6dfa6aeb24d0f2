/*
 * Declares saving and loading KorDssSettings without any location argument.
 */
namespace Talrarel.KorDss.Shell.Settings
{
    public interface ISettingsPersister
    {
        void Save(KorDssSettings korDssSettings);
        KorDssSettings Load();
    }
}
