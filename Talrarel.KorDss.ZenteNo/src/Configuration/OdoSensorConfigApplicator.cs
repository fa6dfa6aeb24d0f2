/*
 * Sends the ODO sensor's auto-stable flag, stability threshold, stability type and recalibration
 * prompt to the handheld, in that order.
 */
using Talrarel.KorDss.Domain.Models.Config;
using Talrarel.ElroLin;

namespace Talrarel.KorDss.ZenteNo.Configuration
{
    class OdoSensorConfigApplicator : IConfigApplicator<CalibratableSensorConfig>
    {
        private readonly IHandheld _device;

        internal OdoSensorConfigApplicator(IHandheld device)
        {
            _device = device;
        }

        public void ApplyConfig(CalibratableSensorConfig config)
        {
            _device.SetOdoAutoStableEnabled(config.IsAutoStableEnabled);

            _device.SetOdoStability(config.StabilityValue);

            _device.SetOdoStabilityType(Conversions.Convert(config.StabilityValueType));

            if (config.RecalInterval.IsEnabled)
            {
                _device.SetOdoRecalibrationPrompt(config.RecalInterval.Days);
            }
            else
            {
                // When the interval is disabled, the prompt is still set explicitly, to 0 days.
                _device.SetOdoRecalibrationPrompt(0);
            }
        }
    }
}
