/*
 * Extends the sensor configuration view model for calibratable sensors with a nested view model
 * for the recalibration prompt interval, rebuilt from the model's RecalInterval each time SetModel
 * runs.
 */
using System.Linq.Expressions;
using Talrarel.KorDss.Domain.Models.Config;

namespace Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.DeviceConfigPages
{
    public class CalibratableSensorConfigViewModel<T> : SensorConfigViewModel<T> where T : CalibratableSensorConfig
    {
        public RecalPromptIntervalConfigControlViewModel RecalPromptIntervalConfigControlViewModel { get; private set; }

        public CalibratableSensorConfigViewModel(T model) : base(model)
        {
            SetModel(model);
        }

        /// <summary>
        /// Hides the base SetModel rather than overriding it, so a call made through a base-typed
        /// reference updates only the base state and leaves the recalibration view model untouched.
        /// </summary>
        public new void SetModel(T config)
        {
            base.SetModel(config);
            RecalPromptIntervalConfigControlViewModel = new RecalPromptIntervalConfigControlViewModel(Model.RecalInterval);
            RecalPromptIntervalConfigControlViewModel.SetModel(config.RecalInterval);
            // A new nested instance replaces the old one on every call, so bindings need this
            // notification to pick up the replacement.
            RaisePropertyChangedEvent(() => RecalPromptIntervalConfigControlViewModel);
        }
    }

    public class CalibratableSensorConfigViewModel : CalibratableSensorConfigViewModel<CalibratableSensorConfig>
    {
        public CalibratableSensorConfigViewModel(CalibratableSensorConfig model) : base(model) { }
    }
}
