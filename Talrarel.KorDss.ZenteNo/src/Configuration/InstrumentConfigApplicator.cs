/*
 * Applies a complete instrument configuration by handing each section to its own applicator, all
 * built around the same device. The handheld settings go first, then each sensor in a fixed order.
 * Conductivity and temperature both come from the CT section, and the pH and ORP pair is handled
 * by one combined applicator. No step catches exceptions, so a failure in one section leaves every
 * later section unapplied.
 */
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Domain.Models.Config;
using Talrarel.ElroLin;

namespace Talrarel.KorDss.ZenteNo.Configuration
{
    class InstrumentConfigApplicator : IConfigApplicator<InstrumentConfig>
    {
        private readonly HandheldConfigApplicator _handheldConfigApplicator;
        private readonly ConductivitySensorConfigApplicator _conductivitySensorConfigApplicator;
        private readonly TemperatureSensorConfigApplicator _temperatureSensorConfigApplicator;
        private readonly PhOrpSensorConfigApplicator _phOrpSensorConfigApplicator;
        private readonly OdoSensorConfigApplicator _odoSensorConfigApplicator;
        private readonly TurbiditySensorConfigApplicator _turbiditySensorConfigApplicator;
        private readonly DepthSensorConfigApplicator _depthSensorConfigApplicator;
        private readonly AmmoniumSensorConfigApplicator _ammoniumSensorConfigApplicator;
        private readonly NitrateSensorConfigApplicator _nitrateSensorConfigApplicator;
        private readonly ChlorideSensorConfigApplicator _chlorideSensorConfigApplicator;

        /// <summary>
        /// Every applicator receives the same device reference, so all sections write to one
        /// handheld; only the handheld applicator also gets the PC settings it needs for language
        /// and radix sync.
        /// </summary>
        internal InstrumentConfigApplicator(IHandheld device, IPcSettings pcSettings)
        {
            _handheldConfigApplicator = new HandheldConfigApplicator(device, pcSettings);
            _conductivitySensorConfigApplicator = new ConductivitySensorConfigApplicator(device);
            _temperatureSensorConfigApplicator = new TemperatureSensorConfigApplicator(device);
            _phOrpSensorConfigApplicator = new PhOrpSensorConfigApplicator(device);
            _odoSensorConfigApplicator = new OdoSensorConfigApplicator(device);
            _turbiditySensorConfigApplicator = new TurbiditySensorConfigApplicator(device);
            _depthSensorConfigApplicator = new DepthSensorConfigApplicator(device);
            _ammoniumSensorConfigApplicator = new AmmoniumSensorConfigApplicator(device);
            _nitrateSensorConfigApplicator = new NitrateSensorConfigApplicator(device);
            _chlorideSensorConfigApplicator = new ChlorideSensorConfigApplicator(device);
        }

        public void ApplyConfig(InstrumentConfig instrumentConfig)
        {
            // The handheld settings, including replacing the site list, are written before any
            // sensor setting.
            _handheldConfigApplicator.ApplyConfig(instrumentConfig.Handheld);

            // Conductivity and temperature are two separate applicators fed from the same CT
            // section.
            _conductivitySensorConfigApplicator.ApplyConfig(instrumentConfig.CT.Conductivity);

            _temperatureSensorConfigApplicator.ApplyConfig(instrumentConfig.CT.Temperature);

            _phOrpSensorConfigApplicator.ApplyConfig(instrumentConfig.PhOrp);

            _odoSensorConfigApplicator.ApplyConfig(instrumentConfig.Odo);

            _turbiditySensorConfigApplicator.ApplyConfig(instrumentConfig.Turbidity);

            _depthSensorConfigApplicator.ApplyConfig(instrumentConfig.Depth);

            _ammoniumSensorConfigApplicator.ApplyConfig(instrumentConfig.Ammonium);

            _nitrateSensorConfigApplicator.ApplyConfig(instrumentConfig.Nitrate);

            _chlorideSensorConfigApplicator.ApplyConfig(instrumentConfig.Chloride);
        }
    }


}
