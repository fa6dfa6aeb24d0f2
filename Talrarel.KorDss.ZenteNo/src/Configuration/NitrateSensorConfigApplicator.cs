/*
 * Sends the nitrate sensor's auto-stable flag, stability threshold, stability type and
 * recalibration prompt to the handheld, in that order.
 */
using Talrarel.KorDss.Domain.Models.Config;
using Talrarel.ElroLin;

namespace Talrarel.KorDss.ZenteNo.Configuration
{
    class NitrateSensorConfigApplicator : IConfigApplicator<CalibratableSensorConfig>
    {
        private readonly IHandheld _device;

        internal NitrateSensorConfigApplicator(IHandheld device)
        {
            _device = device;
        }

        public void ApplyConfig(CalibratableSensorConfig config)
        {
            _device.SetNitrateAutoStableEnabled(config.IsAutoStableEnabled);

            _device.SetNitrateStability(config.StabilityValue);

            _device.SetNitrateStabilityType(Conversions.Convert(config.StabilityValueType));

            if (config.RecalInterval.IsEnabled)
            {
                _device.SetNitrateRecalibrationPrompt(config.RecalInterval.Days);
            }
            else
            {
                // A disabled interval is still sent, as 0 days, instead of the prompt call being
                // skipped.
                _device.SetNitrateRecalibrationPrompt(0);
            }
        }
    }
}
