/*
 * Pushes a calibratable sensor configuration onto the handheld's ammonium settings. It makes one
 * device call each for the stability value, the stability type (converted through
 * Conversions.Convert), the auto-stable flag and the recalibration prompt.
 */
using Talrarel.KorDss.Domain.Models.Config;
using Talrarel.ElroLin;

namespace Talrarel.KorDss.ZenteNo.Configuration
{
    internal class AmmoniumSensorConfigApplicator : IConfigApplicator<CalibratableSensorConfig>
    {
        private readonly IHandheld _device;

        internal AmmoniumSensorConfigApplicator(IHandheld device)
        {
            _device = device;
        }

        public void ApplyConfig(CalibratableSensorConfig config)
        {
            _device.SetAmmoniumStability(config.StabilityValue);

            _device.SetAmmoniumStabilityType(Conversions.Convert(config.StabilityValueType));

            _device.SetAmmoniumAutoStableEnabled(config.IsAutoStableEnabled);

            // A disabled interval is sent as a day count of 0, so the stored Days value is only
            // forwarded while the interval is enabled.
            if (config.RecalInterval.IsEnabled)
            {
                _device.SetAmmoniumRecalibrationPrompt(config.RecalInterval.Days);
            }
            else
            {
                _device.SetAmmoniumRecalibrationPrompt(0);
            }
        }
    }
}
