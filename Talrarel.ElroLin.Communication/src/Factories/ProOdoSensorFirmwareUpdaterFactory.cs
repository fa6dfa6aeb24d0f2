/*
 * Builds a firmware updater for ProOdo sensors. It closes the generic SensorFirmwareUpdater over
 * the ProOdo firmware and code section types, and hands it a new ProOdoSensorFirmwareParser plus
 * the caller's device description, common commander and clock. Each call returns a separate
 * updater.
 */
using Talrarel.ElroLin.Communication.Commanders;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Factories
{
    public class ProOdoSensorFirmwareUpdaterFactory
    {
        public IFirmwareUpdater Create(DeviceDescription deviceDescription, ICommonCommander commonCommander,
                                       IDateTimeProvider dateTimeProvider)
        {
            return new SensorFirmwareUpdater<ProOdoSensorFirmware, ProOdoCodeSection>(deviceDescription,
                                                                                      new ProOdoSensorFirmwareParser(),
                                                                                      commonCommander, dateTimeProvider);
        }
    }
}
