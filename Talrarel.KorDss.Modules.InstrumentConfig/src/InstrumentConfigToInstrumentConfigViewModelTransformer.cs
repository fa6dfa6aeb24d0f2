/*
 * Builds the printable view model of an instrument configuration from the domain model. The public
 * Transform walks the handheld settings and then each sensor section. Sensor sections go through
 * private overloads that C# picks by the static type of each argument, so calibratable sensors
 * gain recalibration fields and depth gets only those. Enumerated settings and sensor auto-stable
 * flags pass through the translation service, while numbers and most handheld flags are copied as
 * they are.
 */
using System.Linq;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Domain.Models.Config;
using Talrarel.KorDss.Domain.Models.Config.Handheld;
using Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.Printing;

namespace Talrarel.KorDss.Modules.InstrumentConfig
{
    /// <summary>
    /// Holds no state apart from the translation service, so one instance can transform any number
    /// of configurations.
    /// </summary>
    public class InstrumentConfigToInstrumentConfigViewModelTransformer
    {
        /// <summary>
        /// Supplies the display value for every enumerated or auto-stable setting, and all
        /// Transform overloads share it.
        /// </summary>
        readonly IInstrumentConfigTranslations _translations;

        public InstrumentConfigToInstrumentConfigViewModelTransformer(IInstrumentConfigTranslations translations)
        {
            _translations = translations;
        }

        /// <summary>
        /// Plain sensor: maps the auto-stable flag, the stability value and the stability type
        /// only, with no recalibration fields.
        /// </summary>
        SensorConfigViewModel Transform(SensorConfig model)
        {
            var viewModel = new SensorConfigViewModel
            {
                IsAutoStableEnabled = _translations.TranslateIsAutoStableEnabled(model.IsAutoStableEnabled),
                StabilityValue = model.StabilityValue,
                StabilityType = _translations.TranslateStabilityValueType(model.StabilityValueType)
            };
            return viewModel;
        }

        /// <summary>
        /// Maps the same stability fields as the plain overload, plus the recalibration prompt flag
        /// and its interval in days taken from RecalInterval.
        /// </summary>
        CalibratableSensorConfigViewModel Transform(CalibratableSensorConfig model)
        {
            var viewModel = new CalibratableSensorConfigViewModel
            {
                IsAutoStableEnabled = _translations.TranslateIsAutoStableEnabled(model.IsAutoStableEnabled),
                StabilityValue = model.StabilityValue,
                StabilityType = _translations.TranslateStabilityValueType(model.StabilityValueType),
                IsRecalibrationPromptEnabled = model.RecalInterval.IsEnabled,
                RecalibrationPromptInterval = model.RecalInterval.Days
            };

            return viewModel;
        }

        /// <summary>
        /// Depth sections carry only the recalibration prompt, and no stability settings are
        /// mapped.
        /// </summary>
        DepthSensorConfigViewModel Transform(DepthSensorConfig model)
        {
            var viewModel = new DepthSensorConfigViewModel
            {
                IsRecalibrationPromptEnabled = model.RecalInterval.IsEnabled,
                RecalibrationPromptInterval = model.RecalInterval.Days
            };

            return viewModel;
        }



        /// <summary>
        /// Every sub-object of the model, such as Handheld, CT, PhOrp and each sensor, is
        /// dereferenced without a null check, so a missing section throws NullReferenceException.
        /// </summary>
        public InstrumentConfigViewModel Transform(Domain.Models.Config.InstrumentConfig model)
        {
            // UserIds and SiteGroups are deferred LINQ queries, so they reread the handheld's
            // users and site groups each time they are enumerated. The handheld's recalibration
            // prompt comes from BarometerRecalInterval. The pH section is built inline rather than
            // through the calibratable overload because it also carries the buffer type.
            // Temperature, Orp, Odo, Turbidity, Nitrate, Ammonium and Chloride reuse the
            // overloads, and VentedDepth10mConfig takes its values from model.Depth. A new view
            // model is built on every call.
            return new InstrumentConfigViewModel
            {
                Name = model.Name,
                HandheldConfig = new HandheldConfigViewModel
                {
                    Name = model.Handheld.Name,
                    AveragingMode = _translations.TranslateAveragingMode(model.Handheld.AveragingMode),
                    SamplingMode = _translations.TranslateSamplingMode(model.Handheld.SamplingMode),
                    UserIds = model.Handheld.Users.Select(user => user.Name),
                    Language = _translations.TranslateHandheldLanguages(model.Handheld.Language),
                    Radix = _translations.TranslateRadixType(model.Handheld.RadixType),
                    TimeFormat = _translations.TranslateClockType(model.Handheld.ClockType),
                    IsCalibrationProtected = model.Handheld.IsProtectCalEnabled,
                    IsAutoStableHoldEnabled = model.Handheld.IsStableHoldEnabled,
                    IsAutoStableAudioEnabled = model.Handheld.IsAutoStableAudioEnabled,
                    IsContinuousModeEnabled = model.Handheld.IsContinuousModeEnabled,
                    IsSampleLoggingEnabled = model.Handheld.IsSampleLoggingEnabled,
                    SamplePeriod = model.Handheld.SamplePeriod,
                    SampleCount = model.Handheld.SampleCount,
                    IsRecalibrationPromptEnabled = model.Handheld.BarometerRecalInterval.IsEnabled,
                    RecalibrationPromptInterval = model.Handheld.BarometerRecalInterval.Days,
                    LoggingType = _translations.TranslateLoggingType(model.Handheld.LoggingType),
                    LoggingInterval = model.Handheld.LoggingInterval,
                    SiteGroups = model.Handheld.SiteGroups.Select(group => group.Name),
                    UserSalinity = model.Handheld.UserSalinity,
                    LcdBrightness = model.Handheld.LcdBrightness.Value,
                    BacklightMode = _translations.TranslateBacklightMode(model.Handheld.BacklightMode),
                    GpsMode = _translations.TranslateGpsMode(model.Handheld.GpsMode),
                    UserDefinedFields = model.Handheld.UserDefinedFields.IncludedFields,
                    UserDefinedField1 = new UserDefinedFieldViewModel
                    {
                        IsEnabled = model.Handheld.UserDefinedFields.Field1.IsEnabled,
                        Text = model.Handheld.UserDefinedFields.Field1.SelectedField
                    },
                    UserDefinedField2 = new UserDefinedFieldViewModel
                    {
                        IsEnabled = model.Handheld.UserDefinedFields.Field2.IsEnabled,
                        Text = model.Handheld.UserDefinedFields.Field2.SelectedField
                    },                    
                    IsPowerSavingEnabled = model.Handheld.IsAutoShutoffEnabled,
                    AutoShutoffInterval = model.Handheld.AutoShutoffInterval
                },

                CTConfig = new CtConfigViewModel
                {
                    Conductivity = Transform(model.CT.Conductivity),
                    Temperature = Transform(model.CT.Temperature)
                },
                
                PhOrpConfig = new PhOrpConfigViewModel
                {
                    PhConfig = new PhConfigViewModel
                    {
                        IsAutoStableEnabled = _translations.TranslateIsAutoStableEnabled(model.PhOrp.Ph.IsAutoStableEnabled),
                        StabilityValue = model.PhOrp.Ph.StabilityValue,
                        StabilityType = _translations.TranslateStabilityValueType(model.PhOrp.Ph.StabilityValueType),
                        IsRecalibrationPromptEnabled = model.PhOrp.Ph.RecalInterval.IsEnabled,
                        RecalibrationPromptInterval = model.PhOrp.Ph.RecalInterval.Days,
                        BufferType = _translations.TranslateBufferType(model.PhOrp.Ph.BufferType)
                    },
                    OrpConfig = Transform(model.PhOrp.Orp)
                },

                OdoConfig = Transform(model.Odo),
                TurbidityConfig = Transform(model.Turbidity),

                VentedDepth10mConfig = Transform(model.Depth),
                NitrateConfig = Transform(model.Nitrate),
                AmmoniumConfig = Transform(model.Ammonium),
                ChlorideConfig = Transform(model.Chloride)
            };
        }
    }
}
