/*
 * Sends the depth sensor's recalibration prompt to the handheld: the configured day count when the
 * interval is enabled, otherwise 0.
 */
using Talrarel.KorDss.Domain.Models.Config;
using Talrarel.ElroLin;

namespace Talrarel.KorDss.ZenteNo.Configuration
{
    class DepthSensorConfigApplicator : IConfigApplicator<DepthSensorConfig>
    {
        private readonly IHandheld _device;

        internal DepthSensorConfigApplicator(IHandheld device)
        {
            _device = device;
        }

        public void ApplyConfig(DepthSensorConfig config)
        {
            if (config.RecalInterval.IsEnabled)
            {
                _device.SetDepthRecalibrationPrompt(config.RecalInterval.Days);
            }
            else
            {
                // A disabled interval still produces a call with 0 days instead of skipping the
                // setter.
                _device.SetDepthRecalibrationPrompt(0);
            }
        }
    }
}
