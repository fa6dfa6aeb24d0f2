/*
 * Sensor firmware built from a boot section and an application section, both ProOdoCodeSection,
 * passed to the SensorFirmware base constructor in boot-then-app order.
 */
namespace Talrarel.ElroLin.Communication.DataStructures
{
    internal class ProOdoSensorFirmware : SensorFirmware<ProOdoCodeSection>
    {
        public ProOdoSensorFirmware(ProOdoCodeSection boot,
                                    ProOdoCodeSection app)
            : base(boot, app)
        {
        }
    }
}
