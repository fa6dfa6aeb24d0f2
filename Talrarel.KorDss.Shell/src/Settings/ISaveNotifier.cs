/*
 * Pairs a saved-event handler type, which receives the settings manager, with its event.
 */
namespace Talrarel.KorDss.Shell.Settings
{
    public delegate void SettingsSavedEventHandler(ISettingsManager settings);

    public interface ISaveNotifier
    {
        event SettingsSavedEventHandler SettingsSavedEvent;
    }
}
