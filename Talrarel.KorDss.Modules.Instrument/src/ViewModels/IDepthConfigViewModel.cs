using System.Windows;

using Talrarel.Common;
using Talrarel.Common.Models;
using Talrarel.KorDss.Domain.Models;
using Talrarel.KorDss.Wpf.ViewModels;

namespace Talrarel.KorDss.Modules.Instrument.ViewModels
{
    /// <summary>
    /// Contract for the depth sensor configuration panel, with its values held as display strings.
    /// </summary>
    public interface IDepthConfigViewModel
    {
        Visibility DepthConfigVis { get; set; }

        //Label that holds the latitude measurement.
        string DepthLatitudeStr { get; set; }

        //Label that holds the offset of the barometer measurement.
        string DepthOffsetStr { get; set; }

        //Label that holds the altitude of the sonde after it has been calibrated.
        string DepthAltitudeStr { get; set; }

        /// <summary>
        /// Loads the panel's labels from the given depth configuration model.
        /// </summary>
        void SetModel(DepthConfigModel depthConfigModel);

        /// <summary>
        /// Applies the shown depth settings to the sensor with the given serial number.
        /// </summary>
        void ApplyCurrentDepthConfigSettings(string currentSensorSN);

        void ClearLastCalibrationLabels();
    }
}
