/*
 * Sends the ORP sensor's auto-stable flag, stability threshold, stability type and recalibration
 * prompt to the handheld, in that order.
 */
using Talrarel.KorDss.Domain.Models.Config;
using Talrarel.ElroLin;

namespace Talrarel.KorDss.ZenteNo.Configuration
{
    class OrpSensorConfigApplicator : IConfigApplicator<CalibratableSensorConfig>
    {
        private readonly IHandheld _device;

        internal OrpSensorConfigApplicator(IHandheld device)
        {
            _device = device;
        }

        public void ApplyConfig(CalibratableSensorConfig config)
        {
            _device.SetOrpAutoStableEnabled(config.IsAutoStableEnabled);

            _device.SetOrpStability(config.StabilityValue);

            _device.SetOrpStabilityType(Conversions.Convert(config.StabilityValueType));

            if (config.RecalInterval.IsEnabled)
            {
                _device.SetOrpRecalibrationPrompt(config.RecalInterval.Days);
            }
            else
            {
                // A disabled interval is sent as 0 days, so the prompt setter runs in both
                // branches.
                _device.SetOrpRecalibrationPrompt(0);
            }
        }
    }
}
