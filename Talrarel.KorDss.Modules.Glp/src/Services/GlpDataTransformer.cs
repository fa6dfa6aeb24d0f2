/*
 * Flattens a tree of handhelds, their sensors and each sensor's calibration records into grid
 * rows, one per calibration record. It also maps a selected row back to its calibration record.
 * Both methods walk the tree in the same nested order, handheld, then sensor, then calibration.
 */
#region Using Directives

using System.Collections.ObjectModel;
using System.Collections.Generic;
using Talrarel.KorDss.Modules.Glp.Services.Interfaces;
using Talrarel.KorDss.Modules.Glp.ViewModels;
using Talrarel.KorDss.Modules.Glp.Domain;

#endregion

namespace Talrarel.KorDss.Modules.Glp.Services
{
	/// <summary>
	/// Stateless, so the single container instance can be shared by all callers.
	/// </summary>
	public class GlpDataTransformer : IGlpDataTransformer
	{
        /// <summary>
        /// Pull from the list of handhelds and sensors and create a list of Calibration data.
        /// This is the visual model that is presented to the user in the gridview with the CalInfo_By
        /// calibration date options.
        /// </summary>
        public ObservableCollection<FilterCalibrationInfoViewModel> Generate_FilteredCalInfoList_From_HandheldDescriptionList(ObservableCollection<HandheldDescription> sourceHandheldList)
        {
            // An empty source list, or handhelds with no sensors or calibrations, yields an empty
            // collection rather than null.
            var calInfoFilteredViewModels = new ObservableCollection<FilterCalibrationInfoViewModel>();
            foreach (var curItHandheldDescription in sourceHandheldList)
            {
                foreach (var curItSensorDesc in curItHandheldDescription.SensorDescriptionInfo)
                {
                    // Rows come out in source order: two handhelds with two sensors of three
                    // calibrations each produce 12 rows, grouped by handheld and then sensor.
                    foreach (var curItSensorCalInfo in curItSensorDesc.SensorCalInfo)
                    {
                        // Sensor and device serials, device firmware and sensor type are read
                        // through the calibration's parent links, while sensor firmware comes from
                        // the loop's sensor. CalibrationDate uses the standard "G" pattern, so its
                        // text follows the current culture.
                        var calInfoByViewModel = new FilterCalibrationInfoViewModel
                                                    {
                                                        RecordCreationDate = curItSensorCalInfo.RecordCreationDate,
                                                        SensorFirmwareVersion = curItSensorDesc.SensorFW,
                                                        CalParm = curItSensorCalInfo.CalParm,
                                                        SensorSN = curItSensorCalInfo.ParentSensorDesc.SensorSN,
                                                        CalibrationDate = curItSensorCalInfo.SensorCalDate.Value.ToString("G"),
                                                        DeviceSN = curItSensorCalInfo.ParentSensorDesc.ParentDevice.HandheldSN,
                                                        DeviceFirmwareVersion = curItSensorCalInfo.ParentSensorDesc.ParentDevice.HandheldFW,
                                                        Sensor = curItSensorCalInfo.ParentSensorDesc.SensorType,
                                                        TechName = curItSensorCalInfo.CalibratorName
                                                    };
                        calInfoFilteredViewModels.Add(calInfoByViewModel);
                    }
                }
            }

            return calInfoFilteredViewModels;
        }

        /// <summary>
        /// Linear search over the same hierarchy that built the rows; its cost grows with the total
        /// number of calibration records.
        /// </summary>
        public CalInfo FindCalInfoMatchingFilterCalibrationInfo(IEnumerable<HandheldDescription> sourceHandheldDescriptionList, FilterCalibrationInfoViewModel filteredCalInfoViewModel)
        {
            foreach (var curItHandheldDescription in sourceHandheldDescriptionList)
            {
                foreach (var curItSensorDesc in curItHandheldDescription.SensorDescriptionInfo)
                {
                    foreach (var curItSensorCalInfo in curItSensorDesc.SensorCalInfo)
                    {
                        // Matching is delegated entirely to CalInfo.AreEqual, so what counts as
                        // the same record is decided there.
                        if (curItSensorCalInfo.AreEqual(filteredCalInfoViewModel))
                        {
                            // Returns the first match in traversal order, so a later duplicate is
                            // never reached.
                            return curItSensorCalInfo;
                        }
                    }
                }
            }

            // Null means no calibration record matched the row; callers must check for it.
            return null;
        }
 
	}
}
