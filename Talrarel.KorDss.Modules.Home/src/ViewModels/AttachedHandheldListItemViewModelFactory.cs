/*
 * Builds list-item view models for attached handhelds. It is constructed once with the navigator,
 * translations, QC score notifier, dispatcher and localization service, and passes those same
 * instances to each AttachedHandheldListItemViewModel it creates, so callers only supply the
 * device model. The panel view model calls Create once for each device that appears in the hub.
 */
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Modules.Home.Services;
using Talrarel.Localization;
using Talrarel.KorDss.Modules.Home.Domain;

namespace Talrarel.KorDss.Modules.Home.ViewModels
{
    public class AttachedHandheldListItemViewModelFactory : IAttachedHandheldListItemViewModelFactory
    {
        private readonly IHomeModuleNavigatorService _navigator;
        private readonly IHomeScreenTranslations _translations;
        private readonly IQCScoreNotifier _qcScoreNotifier;
        private readonly IDispatcher _dispatcher;
        private readonly ILocalizationService _localizationService;

        public AttachedHandheldListItemViewModelFactory(IHomeModuleNavigatorService navigator, IHomeScreenTranslations translations, IQCScoreNotifier qcScoreNotifier, IDispatcher dispatcher, ILocalizationService localizationService)
        {
            _localizationService = localizationService;
            _qcScoreNotifier = qcScoreNotifier;
            _navigator = navigator;
            _translations = translations;
            _dispatcher = dispatcher;
        }

        public AttachedHandheldListItemViewModel Create(IHandheldDeviceModel handheldDeviceModel)
        {
            // Each call returns a new item; the shared services are passed along unchanged.
            return new AttachedHandheldListItemViewModel(handheldDeviceModel, _navigator, _translations, _qcScoreNotifier, _dispatcher, _localizationService);
        }
    }
}
