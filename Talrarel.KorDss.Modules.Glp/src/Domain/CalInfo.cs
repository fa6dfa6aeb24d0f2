using System.Windows.Media;
using Talrarel.KorDss.Domain.Entities;
using Talrarel.KorDss.Modules.Glp.ViewModels;
using Talrarel.KorDss.Common.Services;

namespace Talrarel.KorDss.Modules.Glp.Domain
{
    /// <summary>
    /// Calibration information object containing additional properties
    /// </summary>
    public class CalInfo : CalibrationInfoEntity
    {
        /// <summary>
        /// Gets or sets the unique ID
        /// </summary>
        public int UniqueID { get; set; }

        /// <summary>
        /// Gets the text for the calibration date
        /// </summary>
        public string SensorCalDateStr { get { return SensorCalDate.Value.ToString(); } }

        /// <summary>
        /// Gets or sets a value indicating whether the view is enabled
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Gets a string containing the display text for the parameter
        /// code and associated units
        /// </summary>
        public string ParamName
        {
            // The name and unit text are looked up from CalParm on every read.
            get { return _paramCodeStringService.GetNameWithUnit(CalParm); }
        }

        /// <summary>
        /// Gets An <see cref="ImageSource" /> that corresponds to the
        /// status of the calibration
        /// </summary>
        public global::System.Windows.Media.ImageSource CalStatusImage
        {
            get { return global::Talrarel.KorDss.Common.Extensions.SensorCalibrationResultExtensions.ImageSource(CalStatus); }
        }

        /// <summary>
        /// Gets or sets the <see cref="SensorDescription" /> associated with the
        /// calibration
        /// </summary>
        public SensorDescription ParentSensorDesc { get; set; }

        /// <summary>
        /// Determines whether the filteredCalInfoViewModel is equal to the current class instance
        /// </summary>
        /// <param name="filteredCalInfoViewModel">
        /// The <see cref="FilterCalibrationInfoViewModel" /> to compare to
        /// </param>
        /// <returns>True if the two instance are equal, false otherwise</returns>
        public bool AreEqual(FilterCalibrationInfoViewModel filteredCalInfoViewModel)
        {
            // The calibration date is compared as text, so the view model's CalibrationDate must
            // use the same format SensorCalDateStr produces. ParentSensorDesc and the argument
            // must be non-null, or this throws. The sensor serial comes from the parent
            // description, while the firmware and handheld fields come from the entity itself.
            return filteredCalInfoViewModel.CalParm == CalParm
                && filteredCalInfoViewModel.CalibrationDate == SensorCalDateStr
                && filteredCalInfoViewModel.DeviceFirmwareVersion == HandheldFirmwareVersion
                && filteredCalInfoViewModel.DeviceSN == HandheldSerialNumber
                && filteredCalInfoViewModel.SensorFirmwareVersion == SensorFirmwareVersion
                && filteredCalInfoViewModel.SensorSN == ParentSensorDesc.SensorSN;
        }

        #region Data Members

        /// <summary>
        /// Each CalInfo creates its own ParamCodeStringService when it is constructed.
        /// </summary>
        private readonly ParamCodeStringService _paramCodeStringService = new ParamCodeStringService();

        #endregion
    }
}
