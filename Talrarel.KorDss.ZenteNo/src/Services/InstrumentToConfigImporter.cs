/*
 * Builds a domain InstrumentConfig from a connected handheld instrument by querying it setting by
 * setting. Import fills each section through a private helper. Most calibratable sensors go
 * through GetSensorConfig, which creates a CalibratableSensorConfig and hands it to
 * UpdateSensorConfig. pH calls UpdateSensorConfig directly on its PhSensorConfig after setting its
 * buffer type. Device enums are mapped to domain values with Conversions.Convert. The class keeps
 * no fields, so each Import call depends only on the device passed in.
 */
using System;
using System.Linq;
using Talrarel.KorDss.Domain.Models.Config;
using Talrarel.KorDss.Domain.Models.Config.Handheld;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.ZenteNo.Configuration;
using Talrarel.ElroLin;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Enums;

namespace Talrarel.KorDss.ZenteNo.Services
{
    public class InstrumentToConfigImporter : IInstrumentToConfigImporter
    {
        /// <summary>
        /// Reads each sensor group and the handheld settings from the device one query at a time;
        /// any failed query aborts the whole import, except the averaging-mode fallback.
        /// </summary>
        public InstrumentConfig Import(IHandheld device)
        {
            // The object initializer runs the helpers in the order written, so the device is
            // queried Ammonium first and Turbidity last. If any helper throws, no partially built
            // config is returned.
            var config = new InstrumentConfig
                {
                    Ammonium = GetAmmoniumConfig(device),
                    Chloride = GetChlorideConfig(device),
                    CT = GetCtConfig(device),
                    Depth = GetDepthConfig(device),
                    Handheld = GetHandheldConfig(device),
                    Nitrate = GetNitrateConfig(device),
                    Odo = GetOdoConfig(device),
                    PhOrp = GetPhOrpConfig(device),
                    Turbidity = GetTurbidityConfig(device)
                };

            return config;
        }

        private CalibratableSensorConfig GetTurbidityConfig(IHandheld device)
        {
            // Arguments are evaluated left to right, so the device queries run in this order:
            // recalibration prompt, auto-stable flag, stability value, stability type.
            return GetSensorConfig(device.GetTurbidityRecalibrationPrompt(),
                                   device.GetIsTurbidityAutoStableEnabled(),
                                   device.GetTurbidityStability(),
                                   device.GetTurbidityStabilityType());
        }

        private CalibratableSensorConfig GetOdoConfig(IHandheld device)
        {
            return GetSensorConfig(device.GetOdoRecalibrationPrompt(),
                                   device.GetIsOdoAutoStableEnabled(),
                                   device.GetOdoStability(),
                                   device.GetOdoStabilityType());
        }

        private CalibratableSensorConfig GetNitrateConfig(IHandheld device)
        {
            return GetSensorConfig(device.GetNitrateRecalibrationPrompt(),
                                   device.GetIsNitrateAutoStableEnabled(),
                                   device.GetNitrateStability(),
                                   device.GetNitrateStabilityType());
        }

        private DepthSensorConfig GetDepthConfig(IHandheld device)
        {
            // Depth reads only its recalibration interval. RecalInterval is written through
            // without being created here, so it must already exist on a new config.
            var cfg = new DepthSensorConfig
                {
                };

            var recalVal = device.GetDepthRecalibrationPrompt();
            // A recalibration prompt of zero means the reminder is off; Days is then left at its
            // default.
            cfg.RecalInterval.IsEnabled = recalVal != 0;
            if (cfg.RecalInterval.IsEnabled)
                cfg.RecalInterval.Days = recalVal;

            return cfg;
        }

        private CtSensorConfig GetCtConfig(IHandheld device)
        {
            // Conductivity gets the full calibratable set of fields. Temperature uses a plain
            // SensorConfig, which has no recalibration interval, so no recalibration prompt is
            // queried for it.
            return new CtSensorConfig
                {
                    Conductivity = GetSensorConfig(device.GetConductivityRecalibrationPrompt(),
                                                   device.GetIsConductivityAutoStableEnabled(),
                                                   device.GetConductivityStability(),
                                                   device.GetConductivityStabilityType()),
                    Temperature = new SensorConfig
                        {
                            IsAutoStableEnabled = device.GetIsTemperatureAutoStableEnabled(),
                            StabilityValue = device.GetTemperatureStability(),
                            StabilityValueType = Conversions.Convert(device.GetTemperatureStabilityType())
                        }
                };
        }

        private CalibratableSensorConfig GetChlorideConfig(IHandheld device)
        {
            return GetSensorConfig(device.GetChlorideRecalibrationPrompt(),
                                   device.GetIsChlorideAutoStableEnabled(),
                                   device.GetChlorideStability(),
                                   device.GetChlorideStabilityType());
        }

        private CalibratableSensorConfig GetAmmoniumConfig(IHandheld device)
        {
            return GetSensorConfig(device.GetAmmoniumRecalibrationPrompt(),
                                   device.GetIsAmmoniumAutoStableEnabled(),
                                   device.GetAmmoniumStability(),
                                   device.GetAmmoniumStabilityType());
        }

        /// <summary>
        /// For example, an interval of 30 gives IsEnabled true and Days 30. An interval of 0 gives
        /// IsEnabled false, and Days keeps whatever the new config started with.
        /// </summary>
        private CalibratableSensorConfig GetSensorConfig(int interval,
                                                         bool isAutoStableEnabled,
                                                         float stability,
                                                         ElroLin.Communication.Enums.StabilityType stabilityType)
        {
            var cfg = new CalibratableSensorConfig
            {
            };

            UpdateSensorConfig(cfg, interval, isAutoStableEnabled, stability, stabilityType);

            return cfg;
        }

        /// <summary>
        /// Shared by GetSensorConfig and GetPhConfig so that pH, which needs its own buffer-type
        /// field, is filled in the same way as the other sensors.
        /// </summary>
        private void UpdateSensorConfig(CalibratableSensorConfig cfg, int interval, bool isAutoStableEnabled, float stability, ElroLin.Communication.Enums.StabilityType stabilityType)
        {
            cfg.IsAutoStableEnabled = isAutoStableEnabled;
            // Any non-zero value, including a negative one, turns the reminder on and is copied to
            // Days unchanged.
            cfg.RecalInterval.IsEnabled = interval != 0;
            cfg.StabilityValue = stability;
            // Maps the communication-layer StabilityType enum to the domain's stability value
            // type.
            cfg.StabilityValueType = Conversions.Convert(stabilityType);

            // Days is only written when the interval is non-zero, so a zero interval never
            // overwrites the default.
            if (cfg.RecalInterval.IsEnabled)
                cfg.RecalInterval.Days = interval;
        }

        /// <summary>
        /// pH is read before ORP because the initializer runs in the order written.
        /// </summary>
        private PhOrpSensorConfig GetPhOrpConfig(IHandheld device)
        {
            var cfg = new PhOrpSensorConfig
                {
                    Ph = GetPhConfig(device),
                    Orp = GetSensorConfig(device.GetOrpRecalibrationPrompt(),
                                          device.GetIsOrpAutoStableEnabled(),
                                          device.GetOrpStability(),
                                          device.GetOrpStabilityType())
                };

            return cfg;
        }

        private PhSensorConfig GetPhConfig(IHandheld device)
        {
            // BufferType is set first, but the order does not matter here because
            // UpdateSensorConfig never touches BufferType.
            var cfg = new PhSensorConfig
                {
                    BufferType = Conversions.Convert(device.GetPhStandard())
                };

            // Fills the same auto-stable, stability and recalibration fields that the other
            // calibratable sensors get, using the pH-specific queries.
            UpdateSensorConfig(cfg,
                               device.GetPhRecalibrationPrompt(),
                               device.GetIsPhAutoStableEnabled(),
                               device.GetPhStability(),
                               device.GetPhStabilityType());

            return cfg;
        }

        private HandheldConfig GetHandheldConfig(IHandheld device)
        {
            var cfg = new HandheldConfig();

            // A NAK on this query is treated as averaging off, keeping the import going on
            // instruments that reject it.
            try
            {
                // Only NakException is caught. Any other failure of this query still propagates
                // and ends the import.
                cfg.AveragingMode = Conversions.Convert(device.GetAveragingMode());
            }
            catch (ElroLin.Communication.Exceptions.NakException)
            {
                cfg.AveragingMode = Conversions.Convert(AveragingMode.AverageOff);
            }
            // The instrument reports auto-shutoff in minutes; zero also means auto-shutoff is
            // disabled.
            cfg.AutoShutoffInterval = new TimeSpan(0, device.GetAutoShutoff(), 0);
            // Each of the following lines is one device query. A failure on any of them aborts the
            // handheld section, and with it the whole Import.
            cfg.ClockType = Conversions.Convert(device.GetTimeFormat());
            // Each device user is wrapped in an InstrumentUser. ToList copies the result, so later
            // reads of Users do not enumerate the device result again.
            cfg.Users = device.GetUsers().Select(user => new InstrumentUser(user)).ToList();
            cfg.Language = Conversions.Convert(device.GetLanguage());

            // The logging interval is reported in seconds and truncated to a whole second, e.g.
            // 2.7 becomes 2.
            cfg.LoggingInterval = new TimeSpan(0, 0, 0, (int)device.GetLoggingInterval());
            cfg.LoggingType = Conversions.Convert(device.GetLoggingContinuous());
            cfg.IsProtectCalEnabled = device.GetPasswordProtectCalibration();
            cfg.Name = device.GetName();
            cfg.RadixType = Conversions.Convert(device.GetRadixPoint());
            cfg.SamplingMode = Conversions.Convert(device.GetSamplingMode());
            cfg.IsStableHoldEnabled = device.GetAutoStableHoldAllReadings();
            // The raw brightness value is stored unchanged inside the LcdBrightness wrapper.
            cfg.LcdBrightness = new LcdBrightness { Value = device.GetLcdBrightness() };
            cfg.BacklightMode = Conversions.Convert(device.GetBacklightMode());
            cfg.GpsMode = Conversions.Convert(device.GetGpsMode());
            cfg.UserSalinity = device.GetUserSalinity();
            cfg.IsAutoStableAudioEnabled = device.GetAutoStableAudioEnabled();
            cfg.IsContinuousModeEnabled = device.GetContinousMode();
            cfg.IsSampleLoggingEnabled = device.GetSampleLoggingEnabled();
            cfg.SamplePeriod = device.GetSamplePeriod();
            cfg.SampleCount = device.GetSampleCount();
            // The field list is copied into a new list on the config rather than kept as the
            // device's sequence.
            cfg.UserDefinedFields = new UserDefinedFieldConfig { IncludedFields = device.GetUserDefinedFields().ToList() };

            // The barometer prompt is read a second time when setting Days, which costs a second
            // device query.
            var recalVal = device.GetBaromRecalibrationPrompt();
            // Days is written only for a non-zero prompt, which mirrors the rule in
            // UpdateSensorConfig.
            if (recalVal != 0)
                cfg.BarometerRecalInterval.Days = device.GetBaromRecalibrationPrompt();
            // Set after Days, although the order does not matter because both depend only on
            // recalVal.
            cfg.BarometerRecalInterval.IsEnabled = recalVal != 0;
            // Set after AutoShutoffInterval, from which it is derived.
            cfg.IsAutoShutoffEnabled = cfg.AutoShutoffInterval.TotalMinutes != 0;

            // CancellationToken.None means this query cannot be cancelled by whoever calls Import.
            // Each site is mapped through the Conversions.Convert method group and collected into
            // a list.
            cfg.IndividualSites = device.GetSites(System.Threading.CancellationToken.None).Select(Conversions.Convert).ToList();

            // Returns the handheld section to Import, which places it in the Handheld property of
            // the result.
            return cfg;
        }
    }
}
