/*
 * Base for settings pages: it holds the shared settings manager and a translated header. Each
 * property change the manager raises is re-raised from the page under the same name, so
 * pass-through properties on derived pages refresh without their own notifications. A change in
 * the header translation re-raises Header.
 */
using System.Linq.Expressions;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Shell.Settings;
using Talrarel.Localization;

namespace Talrarel.KorDss.Shell.ViewModels.Settings
{
    public abstract class SettingsViewModel : NotifyPropertyChangedBase, ISettingsViewModel
    {
        protected readonly ISettingsManager SettingsManager;

        private readonly TranslationViewModel _header;

       protected SettingsViewModel(ISettingsManager settingsManager, TranslationViewModel headerTranslation)
        {
            _header = headerTranslation;

            _header.PropertyChanged += (sender, e) => RaisePropertyChangedEvent(() => Header);

            SettingsManager = settingsManager;

            SettingsManager.PropertyChanged += (sender, args) => RaisePropertyChangedEvent(args.PropertyName);
        }

        public string Header
        {
            get { return _header.Value; }
        }
    }
}
