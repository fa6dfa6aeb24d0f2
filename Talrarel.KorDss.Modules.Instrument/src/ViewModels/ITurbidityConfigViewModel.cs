/*
 * Declares what a turbidity configuration view exposes: its panel visibility, six FNUNTU text
 * values and six TSS text values, plus applying the current settings to a sensor by serial number
 * and clearing calibration labels.
 */
using System.Windows;

using Talrarel.Common;
using Talrarel.Common.Models;
using Talrarel.KorDss.Domain.Models;
using Talrarel.KorDss.Wpf.ViewModels;

namespace Talrarel.KorDss.Modules.Instrument.ViewModels
{
    public interface ITurbidityConfigViewModel
    {
        Visibility TurbConfigVis { get; set; }

        /// <summary>
        /// Each value is held as text, with one property per position from 1 to 6.
        /// </summary>
        string FNUNTUValue1 { get; set; }

        string FNUNTUValue2 { get; set; }

        string FNUNTUValue3 { get; set; }

        string FNUNTUValue4 { get; set; }

        string FNUNTUValue5 { get; set; }

        string FNUNTUValue6 { get; set; }

        string TSSTurb1 { get; set; }

        string TSSTurb2 { get; set; }

        string TSSTurb3 { get; set; }

        string TSSTurb4 { get; set; }

        string TSSTurb5 { get; set; }

        string TSSTurb6 { get; set; }

        void ApplyCurrentTurbConfigSettings(string currentSensorSN);

        void ClearLastCalibrationLabels();
    }
}
