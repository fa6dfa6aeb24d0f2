/*
 * Exposes a combined pH and ORP sensor configuration, giving each half its own
 * CalibratableSensorConfigViewModel built from the matching part of the model. SetModel hands the
 * new parts to the existing child view models instead of creating new ones. As a result, the
 * OrpDataContext and PhDataContext objects stay the same for the life of this instance.
 */
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Enums;
using Talrarel.KorDss.Domain.Models.Config;

namespace Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.DeviceConfigPages
{
    public class PhOrpSensorConfigViewModel : NotifyPropertyChangedBase
    {
        public PhOrpSensorConfig Model { get; private set; }

        public CalibratableSensorConfigViewModel OrpDataContext { get; private set; }
        public CalibratableSensorConfigViewModel PhDataContext { get; private set; }

        public PhOrpSensorConfigViewModel(PhOrpSensorConfig model)
        {
            Model = model;
            OrpDataContext = new CalibratableSensorConfigViewModel(model.Orp);
            PhDataContext = new CalibratableSensorConfigViewModel(model.Ph);
        }

        public void SetModel(PhOrpSensorConfig model)
        {
            Model = model;
            OrpDataContext.SetModel(model.Orp);
            PhDataContext.SetModel(model.Ph);

            RaisePropertyChangedEvent(() => SelectedBufferType);
        }


        public PhBufferType SelectedBufferType
        {
            // The buffer type lives on the pH part, which is the same object that was handed to
            // PhDataContext.
            get { return Model.Ph.BufferType; }
            set
            {
                if (value == Model.Ph.BufferType)
                {
                    return;
                }
                Model.Ph.BufferType = value;
                RaisePropertyChangedEvent(() => SelectedBufferType);
            }
        }
    }
}
