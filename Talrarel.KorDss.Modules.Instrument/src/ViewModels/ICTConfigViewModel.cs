/*
 * Declares what a configuration view exposes: editable text values, two reference-temperature
 * flags and a panel visibility, plus loading a CTConfigModel, applying settings to a sensor and
 * clearing calibration labels.
 */
using System.Windows;

using Talrarel.Common.Models;
using Talrarel.KorDss.Domain.Models;
using Talrarel.KorDss.Wpf.ViewModels;

namespace Talrarel.KorDss.Modules.Instrument.ViewModels
{
    public interface ICTConfigViewModel
    {
        #region Properties

        string CTCellConstantStr { get; set; }

        /// <summary>
        /// The 20 and 25 degree flags are separate settable bools, and nothing here keeps them
        /// exclusive.
        /// </summary>
        bool IsCT20DegRefTempChecked { get; set; }

        bool IsCT25DegRefTempChecked { get; set; }

        string CTSpCondStr { get; set; }

        string CTtdsConvStr { get; set; }

        Visibility CTConfigVis { get; set; }

        #endregion Properties

        #region Methods

        void ClearLastCalibrationLabels();

        void ApplyCurrentCTConfigSettings(string currentSensorSN);

        void SetModel(CTConfigModel ctConfigModel);

        #endregion Methods
    }

}
