using System.Collections.ObjectModel;
using Talrarel.KorDss.Modules.Instrument.Models;

namespace Talrarel.KorDss.Modules.Instrument.ViewModels
{
    /// <summary>
    /// This interface defines the viewmodel of the instrument map: the device tree and the
    /// calibration details of the selected node.
    /// </summary>
    public interface IInstrumentMapViewModel
    {
        /// <summary>
        /// The device tree: the handheld, its bulkheads and their sensors.
        /// </summary>
        ObservableCollection<HandheldDescriptionViewModel> MainList { get; }

        /// <summary>
        /// Calibratable parameters of the selected node with their last calibration dates.
        /// </summary>
        ObservableCollection<SensorParamCalDetails> SensorCalParmList { get; }

        /// <summary>
        /// Shows the calibration details and the settings panel of the selected sensor.
        /// </summary>
        void SensorDescriptionSelected(SensorDescriptionViewModel sensorDescriptionViewModel);

        /// <summary>
        /// Shows the calibration details of the selected handheld.
        /// </summary>
        void HandheldDescriptionSelected(HandheldDescriptionViewModel handheldDescriptionViewModel);

        /// <summary>
        /// Clears the selection's details and hides the settings panels.
        /// </summary>
        void ClearLastCalibrationLabels();
    }
}
