/*
 * Writes a calibratable sensor configuration to the handheld's chloride settings. It makes one
 * device call each for the auto-stable flag, the stability value, the converted stability type and
 * the recalibration prompt.
 */
using Talrarel.KorDss.Domain.Models.Config;
using Talrarel.ElroLin;

namespace Talrarel.KorDss.ZenteNo.Configuration
{
    internal class ChlorideSensorConfigApplicator : IConfigApplicator<CalibratableSensorConfig>
    {
        private readonly IHandheld _device;

        internal ChlorideSensorConfigApplicator(IHandheld device)
        {
            _device = device;
        }

        public void ApplyConfig(CalibratableSensorConfig config)
        {
            _device.SetChlorideAutoStableEnabled(config.IsAutoStableEnabled);
            _device.SetChlorideStability(config.StabilityValue);

            _device.SetChlorideStabilityType(Conversions.Convert(config.StabilityValueType));

            // When the interval is disabled the prompt is set with 0 days, and the configured Days
            // is ignored; it is only sent while the interval is enabled.
            if (config.RecalInterval.IsEnabled)
            {
                _device.SetChlorideRecalibrationPrompt(config.RecalInterval.Days);
            }
            else
            {
                _device.SetChlorideRecalibrationPrompt(0);
            }
        }
    }
}
