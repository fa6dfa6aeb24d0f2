/*
 * Firmware built from Exo code sections, exposing the boot section's product code.
 */
namespace Talrarel.ElroLin.Communication.DataStructures
{
    internal class ExoSensorFirmware : SensorFirmware<ExoCodeSection>
    {
        public ExoSensorFirmware(ExoCodeSection boot, ExoCodeSection app)
            : base(boot, app)
        {
            // Only the boot section's ProductCode is read; the app section's is not consulted
            // here.
            ProductCode = boot.ProductCode;
        }

        public ProductCode ProductCode { get; private set; }
    }
}
