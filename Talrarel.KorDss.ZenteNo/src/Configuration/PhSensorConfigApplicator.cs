/*
 * Pushes one pH sensor configuration onto a handheld device through a fixed sequence of setter
 * calls: the auto-stable flag, the stability value and its type, the recalibration prompt and then
 * the buffer standard.
 */
using System;
using Talrarel.KorDss.Domain.Models.Config;
using Talrarel.ElroLin;

namespace Talrarel.KorDss.ZenteNo.Configuration
{
    internal class PhSensorConfigApplicator : IConfigApplicator<PhSensorConfig>
    {
        private readonly IHandheld _device;

        internal PhSensorConfigApplicator(IHandheld device)
        {
            _device = device;
        }

        public void ApplyConfig(PhSensorConfig config)
        {
            _device.SetPhAutoStableEnabled(config.IsAutoStableEnabled);
            _device.SetPhStability(config.StabilityValue);
            _device.SetPhStabilityType(config.StabilityValueType.Convert());

            // A disabled interval is sent as 0 days, so the configured Days value is ignored
            // unless the interval is enabled.
            if (config.RecalInterval.IsEnabled)
            {
                _device.SetPhRecalibrationPrompt(config.RecalInterval.Days);
            }
            else
            {
                _device.SetPhRecalibrationPrompt(0);
            }

            // The buffer type is converted through the static Conversions.Convert call, while the
            // stability type uses the Convert extension on the value itself.
            _device.SetPhStandard(Conversions.Convert(config.BufferType));
        }
    }
}
