/*
 * Pushes a turbidity sensor configuration onto a handheld device in the same order as the pH
 * applicator: the auto-stable flag, the stability value and its type, then the recalibration
 * prompt. No buffer standard is sent.
 */
using System;
using Talrarel.KorDss.Domain.Models.Config;
using Talrarel.ElroLin;

namespace Talrarel.KorDss.ZenteNo.Configuration
{
    internal class TurbiditySensorConfigApplicator : IConfigApplicator<CalibratableSensorConfig>
    {
        private readonly IHandheld _device;

        internal TurbiditySensorConfigApplicator(IHandheld device)
        {
            _device = device;
        }

        public void ApplyConfig(CalibratableSensorConfig config)
        {
            _device.SetTurbidityAutoStableEnabled(config.IsAutoStableEnabled);
            _device.SetTurbidityStability(config.StabilityValue);
            _device.SetTurbidityStabilityType(config.StabilityValueType.Convert());

            // When the interval is disabled, zero days is written instead of the configured Days
            // value.
            if (config.RecalInterval.IsEnabled)
            {
                _device.SetTurbidityRecalibrationPrompt(config.RecalInterval.Days);
            }
            else
            {
                _device.SetTurbidityRecalibrationPrompt(0);
            }
        }
    }
}
