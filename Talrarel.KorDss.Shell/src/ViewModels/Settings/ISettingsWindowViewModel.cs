/*
 * Declares the settings window: its tabs, save and cancel commands, and a directly callable Save
 * method.
 */
using System.Collections.Generic;
using System.Windows.Input;

namespace Talrarel.KorDss.Shell.ViewModels.Settings
{
    public interface ISettingsWindowViewModel
    {
        IEnumerable<ISettingsViewModel> Tabs { get; }
        ICommand SaveCommand { get; }
        ICommand Cancel { get; }

        void Save();
    }
}
