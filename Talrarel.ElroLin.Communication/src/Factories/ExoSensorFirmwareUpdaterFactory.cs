/*
 * Builds a firmware updater for Exo sensors. It closes the generic SensorFirmwareUpdater over the
 * Exo firmware and code section types, and hands it a new ExoSensorFirmwareParser along with the
 * caller's device description, common commander and clock. Each call returns a separate updater.
 */
using Talrarel.ElroLin.Communication.Commanders;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Factories
{
    public class ExoSensorFirmwareUpdaterFactory
    {
        public IFirmwareUpdater Create(DeviceDescription deviceDescription, ICommonCommander commonCommander,
                                       IDateTimeProvider dateTimeProvider)
        {
            return new SensorFirmwareUpdater<ExoSensorFirmware, ExoCodeSection>(deviceDescription,
                                                                                new ExoSensorFirmwareParser(),
                                                                                commonCommander, dateTimeProvider);
        }
    }
}
