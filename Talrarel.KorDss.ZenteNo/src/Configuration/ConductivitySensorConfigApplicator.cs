/*
 * Pushes a calibratable sensor configuration onto the handheld's conductivity settings: the
 * auto-stable flag, the stability value, the converted stability type, and then the recalibration
 * prompt interval.
 */
using System;

using Talrarel.KorDss.Domain.Models.Config;
using Talrarel.ElroLin;

namespace Talrarel.KorDss.ZenteNo.Configuration
{
    internal class ConductivitySensorConfigApplicator : IConfigApplicator<CalibratableSensorConfig>
    {
        private readonly IHandheld _device;

        internal ConductivitySensorConfigApplicator(IHandheld device)
        {
            _device = device;
        }

        #region IConfigApplicator Members

        public void ApplyConfig(CalibratableSensorConfig config)
        {
            _device.SetConductivityAutoStableEnabled(config.IsAutoStableEnabled);
            _device.SetConductivityStability(config.StabilityValue);
            _device.SetConductivityStabilityType(Conversions.Convert(config.StabilityValueType));

            // When the interval is disabled, the prompt call is still made, with zero days. This
            // means the device receives a prompt value in every case.
            if (config.RecalInterval.IsEnabled)
            {
                _device.SetConductivityRecalibrationPrompt(config.RecalInterval.Days);
            }
            else
            {
                _device.SetConductivityRecalibrationPrompt(0);
            }
        }

        #endregion
    }
}
