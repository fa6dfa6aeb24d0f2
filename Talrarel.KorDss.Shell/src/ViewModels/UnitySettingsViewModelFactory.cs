/*
 * Supplies the settings pages by asking the Unity container for its ISettingsViewModel
 * registrations.
 */
using System.Collections.Generic;
using Unity;
using Talrarel.KorDss.Shell.ViewModels.Settings;

namespace Talrarel.KorDss.Shell.ViewModels
{
    public class UnitySettingsViewModelFactory : ISettingsViewModelFactory
    {
        private readonly IUnityContainer _container;

        public UnitySettingsViewModelFactory(IUnityContainer container)
        {
            _container = container;
        }

        public IEnumerable<ISettingsViewModel> BuildSettingsViewModels()
        {
            // Resolved again on each call, so the registrations' lifetimes decide whether
            // instances are shared.
            return _container.ResolveAll<ISettingsViewModel>();
        }
    }
}
