/*
 * Adapts a sensor configuration model for the view by exposing its stability value type as two
 * complementary booleans. UsePercent reads and writes the model directly, and UseMeasurementUnits
 * is defined as its negation. SetModel swaps the model and re-raises every derived property.
 */
using System.Linq.Expressions;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Enums.Units;
using Talrarel.KorDss.Domain.Models.Config;

namespace Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.DeviceConfigPages
{
    public class SensorConfigViewModel<T> : NotifyPropertyChangedBase where T : SensorConfig
    {
        public T Model { get; private set; }

        public bool UsePercent
        {
            // Any StabilityValueType other than Percent reads as false here, and therefore as true
            // for UseMeasurementUnits.
            get { return Model.StabilityValueType == StabilityValueType.Percent; }
            set
            {
                if(value)
                {
                    Model.StabilityValueType = StabilityValueType.Percent;
                }
                else
                {
                    Model.StabilityValueType = StabilityValueType.Unit;
                }
                RaisePropertyChangedEvent(() => UsePercent);
            }
        }

        public bool UseMeasurementUnits
        {
            get { return !UsePercent; }
            set
            {
                // Delegates to UsePercent, which writes the model and raises UsePercent; this
                // setter then raises its own property name.
                UsePercent = !value;
                RaisePropertyChangedEvent(() => UseMeasurementUnits);
            }
        }

        public SensorConfigViewModel(T model)
        {
            SetModel(model);
        }

        /// <summary>
        /// Model must be non-null before either boolean is read, because both getters dereference
        /// it.
        /// </summary>
        public void SetModel(T config)
        {
            Model = config;
            RaisePropertyChangedEvent(() => Model);
            // Both booleans derive from the model, so each is re-raised whenever the model is
            // replaced.
            RaisePropertyChangedEvent(() => UsePercent);
            RaisePropertyChangedEvent(() => UseMeasurementUnits);
        }
    }

    public class SensorConfigViewModel : SensorConfigViewModel<SensorConfig>
    {
        public SensorConfigViewModel(SensorConfig model) : base(model) { }
    }
}
