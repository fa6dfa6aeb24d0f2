/*
 * Pushes a sensor configuration onto the handheld's temperature settings: the auto-stable flag,
 * the stability value and the stability type. Unlike the conductivity applicator, it sends no
 * recalibration prompt.
 */
using System;

using Talrarel.KorDss.Domain.Models.Config;
using Talrarel.ElroLin;

namespace Talrarel.KorDss.ZenteNo.Configuration
{
    internal class TemperatureSensorConfigApplicator : IConfigApplicator<SensorConfig>
    {
        private readonly IHandheld _device;

        internal TemperatureSensorConfigApplicator(IHandheld device)
        {
            _device = device;
        }

        #region IConfigApplicator Members

        public void ApplyConfig(SensorConfig config)
        {
            _device.SetTemperatureAutoStableEnabled(config.IsAutoStableEnabled);
            _device.SetTemperatureStability(config.StabilityValue);
            // Conversions.Convert maps the config's stability type to the value that the device
            // setter takes.
            _device.SetTemperatureStabilityType(Conversions.Convert(config.StabilityValueType));
        }

        #endregion
    }
}
