/*
 * Wraps a depth sensor configuration and exposes a view model for its recalibration interval.
 */
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Domain.Models.Config;

namespace Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.DeviceConfigPages
{
    public class DepthSensorConfigViewModel : NotifyPropertyChangedBase
    {
        private readonly IInstrumentConfigTranslations _translations;

        public DepthSensorConfigViewModel(DepthSensorConfig model, IInstrumentConfigTranslations translations)
        {
            _translations = translations;
            // The child must exist before SetModel runs, because SetModel hands it the interval.
            // At construction it therefore receives the same interval twice.
            RecalPromptIntervalConfigControlViewModel = new RecalPromptIntervalConfigControlViewModel(model.RecalInterval);
            SetModel(model);
        }

        /// <summary>
        /// Reuses the existing interval view model, so bindings to it survive a model change.
        /// </summary>
        public void SetModel(DepthSensorConfig config)
        {
            Model = config;
            RecalPromptIntervalConfigControlViewModel.SetModel(config.RecalInterval);
        }

        public DepthSensorConfig Model { get; private set; }

        public RecalPromptIntervalConfigControlViewModel RecalPromptIntervalConfigControlViewModel { get; private set; }
    }
}
