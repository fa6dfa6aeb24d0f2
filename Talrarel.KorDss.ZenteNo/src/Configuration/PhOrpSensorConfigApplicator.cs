/*
 * Splits a combined pH/ORP configuration into its two halves and applies pH first, then ORP,
 * through two applicators that share one device.
 */
using Talrarel.KorDss.Domain.Models.Config;
using Talrarel.ElroLin;

namespace Talrarel.KorDss.ZenteNo.Configuration
{
    class PhOrpSensorConfigApplicator : IConfigApplicator<PhOrpSensorConfig>
    {
        private readonly PhSensorConfigApplicator _phApplicator;
        private readonly OrpSensorConfigApplicator _orpApplicator;

        internal PhOrpSensorConfigApplicator(IHandheld device)
        {
            _phApplicator = new PhSensorConfigApplicator(device);
            _orpApplicator = new OrpSensorConfigApplicator(device);
        }

        public void ApplyConfig(PhOrpSensorConfig config)
        {
            // If the pH step throws, the ORP settings are not applied.
            _phApplicator.ApplyConfig(config.Ph);
            _orpApplicator.ApplyConfig(config.Orp);
        }
    }
}
