using System;
using System.Collections.ObjectModel;
using System.Windows.Media;
using Talrarel.KorDss.Modules.Glp.Domain;
using StickyNotesListBox;

namespace Talrarel.KorDss.Modules.Glp.ViewModels
{
    /// <summary>
    /// Exposes the values the GLP view binds to.
    /// </summary>
    public interface IViewGlpViewModel
    {
        /// <summary>
        /// The currently selected note in the listbox
        /// </summary>
        Note SelectedNote { get; }

        /// <summary>
        /// The sensor descriptions with a bool rather than the CalInfo
        /// </summary>
        ObservableCollection<SensorDescription> SensorDescriptionInfoList { get; }

        /// <summary>
        /// The sensor header in the format of Sensor Type (Sensor Serial Number)
        /// </summary>
        String GLPHeaderText { get; }

        /// <summary>
        /// The sensor image source. Based off of current sensor type.
        /// </summary>
        ImageSource GLPSensorImageSource { get; }

        /// <summary>
        /// The height of the notes area.
        /// </summary>
        double NotesAreaHeight { get; }

        /// <summary>
        /// If we have a calibration result to view (CalPointViewResults)
        /// </summary>
        System.Windows.Visibility GLPResultsSelected { get; }

        /// <summary>
        /// If we don't have a calibration result selected (is the bolt of lightning thing)
        /// </summary>
        System.Windows.Visibility SelectGLPResults { get; }

        /// <summary>
        /// If we do have a calibration selected show these results. In reality this
        /// goes to quite a few different results, based off of the sensor type.
        /// </summary>
        System.Windows.Visibility GLPResult1Visible { get; }

        #region Visibility Properties

        /// <summary>
        /// When true - the Glp Result Slope data is visible (CalPointViewResults)
        /// </summary>
        System.Windows.Visibility SlopeVis { get; }

        /// <summary>
        /// When true - the Glp Result User Field 1 data is visible (CalPointViewResults)
        /// </summary>
        System.Windows.Visibility UserField1Vis { get; }

        /// <summary>
        /// When true - the Glp Result User Field 2 data is visible (CalPointViewResults)
        /// </summary>
        System.Windows.Visibility UserField2Vis { get; }

        /// <summary>
        /// When true - the Glp Result Overall User Field 1 data is visible (CalPointViewResults)
        /// </summary>
        System.Windows.Visibility OverallUserFieldVis { get; }

        /// <summary>
        /// When true - the Glp Result Gain data is visible (CalPointViewResults)
        /// </summary>
        System.Windows.Visibility GainVis { get; }

        /// <summary>
        /// When true - the Glp Result Sensor Value data is visible (CalPointViewResults)
        /// </summary>
        System.Windows.Visibility SensorValueVis { get; }

        /// <summary>
        /// When true - the Glp Result Method data is visible (CalPointViewResults)
        /// </summary>
        System.Windows.Visibility MethodVis { get; }

        /// <summary>
        /// When true - the Glp Result PreCal Value data is visible (CalPointViewResults)
        /// </summary>
        System.Windows.Visibility PreCalValueVis { get; }

        /// <summary>
        /// When true - the Glp Result Cal Offset data is visible (CalPointViewResults)
        /// </summary>
        System.Windows.Visibility CalOffsetVis { get; }

        /// <summary>
        /// When true - the Glp Result Raw Value data is visible (CalPointViewResults)
        /// </summary>
        System.Windows.Visibility RawValueVis { get; }

        /// <summary>
        /// When true - the Glp Result Cell Constant data is visible (CalPointViewResults)
        /// </summary>
        System.Windows.Visibility CellConstantVis { get; }

        #endregion

        #region CalResult Properties

        /// <summary>
        /// GLP Result Cal 1 Post Cal Value Text (the value displayed on the post-cal screen)
        /// </summary>
        string GLPResult1PostCalValueText { get; }

        /// <summary>
        /// GLP Result Cal 1 Temperature value (water temp measured during the cal)
        /// </summary>
        string GLPResult1TemperatureText { get; }

        /// <summary>
        /// GLP Result Cal 1 Sensor Value Text (Raw CalPoint Value)
        /// </summary>
        string GLPResult1SensorValueText { get; }

        /// <summary>
        /// GLP Result Cal 1 Slope value (Manual LTU / Dry Cal Result) If turned on.
        /// </summary>
        string GLPResult1SlopeText { get; }

        /// <summary>
        /// GLP Result Cal 1 Slope Percent value (Slope Percentage Quotient). If turned on.
        /// </summary>
        string GLPResult1SlopePercentText { get; }

        /// <summary>
        /// GLP Result Cal 2 Post Cal Value Text (the value displayed on the post-cal screen)
        /// </summary>
        string GLPResult2PostCalValueText { get; }

        /// <summary>
        /// GLP Result Cal 2 Temperature value (water temp measured during the cal)
        /// </summary>
        string GLPResult2TemperatureText { get; }

        /// <summary>
        /// GLP Result Cal 2 Sensor Value Text (Raw CalPoint Value)
        /// </summary>
        string GLPResult2SensorValueText { get; }

        /// <summary>
        /// GLP Result Cal 2 Slope value (Manual LTU / Dry Cal Result) If turned on.
        /// </summary>
        string GLPResult2SlopeText { get; }

        /// <summary>
        /// GLP Result Cal 2 Slope Percent value (Slope Percentage Quotient). If turned on.
        /// </summary>
        string GLPResult2SlopePercentText { get; }

        /// <summary>
        /// GLP Result Cal 3 Post Cal Value Text (the value displayed on the post-cal screen)
        /// </summary>
        string GLPResult3PostCalValueText { get; }

        /// <summary>
        /// GLP Result Cal 3 Temperature value (water temp measured during the cal)
        /// </summary>
        string GLPResult3TemperatureText { get; }

        /// <summary>
        /// GLP Result Cal 3 Sensor Value Text (Raw CalPoint Value)
        /// </summary>
        string GLPResult3SensorValueText { get; }

        /// <summary>
        /// GLP Result Cal 3 Slope value (Manual LTU / Dry Cal Result) If turned on.
        /// </summary>
        string GLPResult3SlopeText { get; }

        /// <summary>
        /// GLP Result Cal 3 Slope Percent value (Slope Percentage Quotient). If turned on.
        /// </summary>
        string GLPResult3SlopePercentText { get; }

        /// <summary>
        /// When true - the Glp 1 calibration data is visible (CalPointViewResults)
        /// </summary>
        System.Windows.Visibility Calibration1ResultVis { get; }

        /// <summary>
        /// When true - the Glp 2 calibration data is visible (CalPointViewResults)
        /// </summary>
        System.Windows.Visibility Calibration2ResultVis { get; }

        /// <summary>
        /// When true - the Glp 3 calibration data is visible (CalPointViewResults)
        /// </summary>
        System.Windows.Visibility Calibration3ResultVis { get; }
        
        /// <summary>
        /// GLP Result Cal 1 Gain value. If turned on.
        /// </summary>
        string GLPResult1GainText { get; }

        /// <summary>
        /// GLP Result Cal 1 PreCal Value displayed during pre-cal. If turned on.
        /// </summary>
        string GLPResult1PreCalValueText { get; }

        /// <summary>
        /// GLP Result Cal 1 Cal Offset value. RoundSensorValue(val.Cal) - RoundSensorValue(val.Raw) If turned on.
        /// </summary>
        string GLPResult1CalOffsetText { get; }

        /// <summary>
        /// GLP Result Cal 1 Cell Constant value if turned on.
        /// </summary>
        string GLPResult1CellConstantText { get; }

        /// <summary>
        /// GLP Result Cal 1 Raw Value (value displayed on screen, not adjusted for anything by us) If turned on.
        /// </summary>
        string GLPResult1RawValueText { get; }

        /// <summary>
        /// GLP Result Cal 1 Method value (internal, manual, sudo-manual, other?) If turned on.
        /// </summary>
        string GLPResult1MethodText { get; }

        /// <summary>
        /// GLP Result Cal 2 Gain value. If turned on.
        /// </summary>
        string GLPResult2GainText { get; }

        /// <summary>
        /// GLP Result Cal 2 PreCal Value. If turned on.
        /// </summary>
        string GLPResult2PreCalValueText { get; }

        /// <summary>
        /// GLP Result Cal 2 Cal Offset value. If turned on.
        /// </summary>
        string GLPResult2CalOffsetText { get; }

        /// <summary>
        /// GLP Result Cal 2 Cell Constant value if turned on.
        /// </summary>
        string GLPResult2CellConstantText { get; }

        /// <summary>
        /// GLP Result Cal 2 Raw Value. If turned on.
        /// </summary>
        string GLPResult2RawValueText { get; }

        /// <summary>
        /// GLP Result Cal 2 Method value. If turned on.
        /// </summary>
        string GLPResult2MethodText { get; }

        /// <summary>
        /// GLP Result Cal 3 Gain value. If turned on.
        /// </summary>
        string GLPResult3GainText { get; }

        /// <summary>
        /// GLP Result Cal 3 PreCal Value. If turned on.
        /// </summary>
        string GLPResult3PreCalValueText { get; }

        /// <summary>
        /// GLP Result Cal 3 Cal Offset value. If turned on.
        /// </summary>
        string GLPResult3CalOffsetText { get; }

        /// <summary>
        /// GLP Result Cal 3 Cell Constant value if turned on.
        /// </summary>
        string GLPResult3CellConstantText { get; }

        /// <summary>
        /// GLP Result Cal 3 Raw Value. If turned on.
        /// </summary>
        string GLPResult3RawValueText { get; }

        /// <summary>
        /// GLP Result Cal 3 Method value. If turned on.
        /// </summary>
        string GLPResult3MethodText { get; }

        /// <summary>
        /// GLP Result Number of cal points in this calibration.
        /// x of 3 cal points.
        /// </summary>
        string GLPResultCalPointNumberText { get; }

        /// <summary>
        /// GLP Result Overall User Field 1 value if turned on.
        /// </summary>
        string GLPResultUserField1 { get; }

        /// <summary>
        /// GLP Result Overall User Field 2 value if turned on.
        /// </summary>
        string GLPResultUserField2 { get; }

        /// <summary>
        /// GLP Result Overall Calibration pass/fail status.
        /// </summary>
        string GLPResultCalibrationStatus { get; }
        #endregion       

        /// <summary>
        /// Refreshes the properties of the view model.
        /// </summary>
        void RefreshViewGlpViewModelProperties();        
    }
}
