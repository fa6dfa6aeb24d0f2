/*
 * Holds an instrument configuration for the printing views as plain settable properties: a name,
 * the handheld settings and one configuration object per sensor, with no logic of its own.
 */
namespace Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.Printing
{
    public class InstrumentConfigViewModel
    {
        public string Name { get; set; }
        public HandheldConfigViewModel HandheldConfig { get; set; }
        public CtConfigViewModel CTConfig { get; set; }
        public PhOrpConfigViewModel PhOrpConfig { get; set; }
        /// <summary>
        /// OdoConfig, TurbidityConfig, NitrateConfig, AmmoniumConfig and ChlorideConfig share one
        /// type, CalibratableSensorConfigViewModel.
        /// </summary>
        public CalibratableSensorConfigViewModel OdoConfig { get; set; }
        public CalibratableSensorConfigViewModel TurbidityConfig { get; set; }
        public DepthSensorConfigViewModel VentedDepth10mConfig { get; set; }
        public CalibratableSensorConfigViewModel NitrateConfig { get; set; }
        public CalibratableSensorConfigViewModel AmmoniumConfig { get; set; }
        public CalibratableSensorConfigViewModel ChlorideConfig { get; set; }
    }
}
