/*
 * Declares building the settings tab view models, each exposing only a Header string.
 */
using System.Collections.Generic;
using Talrarel.KorDss.Shell.ViewModels.Settings;

namespace Talrarel.KorDss.Shell.ViewModels
{
    public interface ISettingsViewModelFactory
    {
        IEnumerable<ISettingsViewModel> BuildSettingsViewModels();
    }
}
