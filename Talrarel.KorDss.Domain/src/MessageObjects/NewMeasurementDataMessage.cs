/*
 * Holds a list of DeviceParamData handed to the constructor; the list reference is stored as
 * given, so later changes by its owner show through.
 */
namespace Talrarel.KorDss.Domain.MessageObjects
{
    using System.Collections.Generic;
    using ElroLin.Communication.DataStructures;

    public class NewMeasurementDataMessage
    {
        public List<DeviceParamData> DeviceParamData { get; private set; }

        public NewMeasurementDataMessage(List<DeviceParamData> deviceParamData)
        {
            DeviceParamData = deviceParamData;
        }
    }
}
