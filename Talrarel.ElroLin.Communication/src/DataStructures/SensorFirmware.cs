/*
 * Holds a boot and an app code section of one section type and takes the version from the boot
 * section.
 */
namespace Talrarel.ElroLin.Communication.DataStructures
{
    internal class SensorFirmware<TCodeSection> where TCodeSection : CodeSection
    {
        public SensorFirmware(TCodeSection boot, TCodeSection app)
        {
            // The version is copied from boot at construction, and a null boot section throws
            // NullReferenceException here.
            Version = boot.Version;
            Boot = boot;
            App = app;
        }

        public string Version { get; private set; }
        public TCodeSection Boot { get; private set; }
        public TCodeSection App { get; private set; }
    }
}
