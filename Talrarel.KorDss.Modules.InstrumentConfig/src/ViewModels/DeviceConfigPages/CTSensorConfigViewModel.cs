/*
 * Wraps a CT sensor configuration and exposes separate view models for its conductivity and
 * temperature parts. SetModel points the existing child view models at the new model's parts
 * instead of creating new ones. Views bound to ConductivityDataContext and TemperatureDataContext
 * therefore keep the same objects.
 */
namespace Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.DeviceConfigPages
{
    public class CtSensorConfigViewModel : Common.Utilities.NotifyPropertyChangedBase
    {
        public Domain.Models.Config.CtSensorConfig Model { get; private set; }
        public CalibratableSensorConfigViewModel ConductivityDataContext { get; private set; }
        public SensorConfigViewModel TemperatureDataContext { get; private set; }

        public CtSensorConfigViewModel(Domain.Models.Config.CtSensorConfig model)
        {
            Model = model;

            ConductivityDataContext = new CalibratableSensorConfigViewModel(model.Conductivity);
            TemperatureDataContext = new SensorConfigViewModel(model.Temperature);
        }

        public void SetModel(Domain.Models.Config.CtSensorConfig model)
        {
            Model = model;

            ConductivityDataContext.SetModel(model.Conductivity);
            TemperatureDataContext.SetModel(model.Temperature);
        }
    }
}
