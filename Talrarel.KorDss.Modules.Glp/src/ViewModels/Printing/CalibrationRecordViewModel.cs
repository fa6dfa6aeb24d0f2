/*
 * Carries one calibration point of a GLP record for printing, as preformatted strings plus a
 * show-or-hide flag for seven optional columns. Values and flags are fixed in the constructor.
 * Setters are private and nothing raises change notifications, so a layout built from an instance
 * reflects exactly what was passed in. Each flag feeds one Visibility property that a print
 * template can bind to, turning that column on or off per record.
 */
using System.Collections.Generic;
using System.Windows;

namespace Talrarel.KorDss.Modules.Glp.ViewModels.Printing
{
    public class CalibrationRecordViewModel
    {
        /// <summary>
        /// Flags are captured once, and each is read only by its matching Vis property;
        /// PostCalibrationValue, Temperature, Technician, Status and Notes have no flag.
        /// </summary>
        private readonly bool _isGainVisible;
        private readonly bool _isSensorValueVisible;
        private readonly bool _isMethodVisible;
        private readonly bool _isPreCalValueVisible;
        private readonly bool _isCalOffsetVisible;
        private readonly bool _isRawValueVisible;
        private readonly bool _isCellConstantVisible;

        /// <summary>
        /// Each value is followed by its own flag, all positional. The flags are all bool, so
        /// swapping two at a call site still compiles and shows the wrong column; callers must keep
        /// the order from sensorValue/isSensorValueVisible through rawValue/isRawValueVisible.
        /// </summary>
        public CalibrationRecordViewModel(
            string postCalibrationValue,
            string temperature,
            string technician,
            string status,
            IEnumerable<string> notes,
            string sensorValue,
            bool isSensorValueVisible,
            string gain,
            bool isGainVisible,
            string cellConstant,
            bool isCellConstantVisible,
            string method,
            bool isMethodVisible,
            string preCalValue,
            bool isPreCalValueVisible,
            string calOffset,
            bool isCalOffsetVisible,
            string rawValue,
            bool isRawValueVisible)
        {
            SensorValue = sensorValue;
            PostCalibrationValue = postCalibrationValue;
            Temperature = temperature;
            Technician = technician;
            Status = status;
            // The notes sequence is stored as passed, so a lazy query is enumerated again each
            // time Notes is read.
            Notes = notes;
            Gain = gain;
            CellConstant = cellConstant;
            Method = method;
            CalOffset = calOffset;
            RawValue = rawValue;
            PreCalValue = preCalValue;
            _isGainVisible = isGainVisible;
            _isSensorValueVisible = isSensorValueVisible;
            _isMethodVisible = isMethodVisible;
            _isPreCalValueVisible = isPreCalValueVisible;
            _isCalOffsetVisible = isCalOffsetVisible;
            _isRawValueVisible = isRawValueVisible;
            _isCellConstantVisible = isCellConstantVisible;
        }

        /// <summary>
        /// False maps to Collapsed, so a hidden column takes no layout space; Hidden, which would
        /// keep the space, is never returned by any of these properties.
        /// </summary>
        public Visibility GainVis
        {
            get
            {
                if (_isGainVisible == false)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        public Visibility SensorValueVis
        {
            get
            {
                if (_isSensorValueVisible == false)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        public Visibility MethodVis
        {
            get
            {
                if (_isMethodVisible == false)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        public Visibility PreCalValueVis
        {
            get
            {
                if (_isPreCalValueVisible == false)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        public Visibility CalOffsetVis
        {
            get
            {
                if (_isCalOffsetVisible == false)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        public Visibility RawValueVis
        {
            get
            {
                if (_isRawValueVisible == false)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        /// <summary>
        /// Same mapping as the other Vis properties, driven only by the isCellConstantVisible
        /// argument.
        /// </summary>
        public Visibility CellConstantVis
        {
            get
            {
                if (_isCellConstantVisible == false)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        /// <summary>
        /// Plain text as passed; nothing here formats or replaces null, so a null argument reaches
        /// the template as null.
        /// </summary>
        public string SensorValue { get; private set; }
        public string PostCalibrationValue { get; private set; }
        public string Temperature { get; private set; }
        public string Technician { get; private set; }
        public string Status { get; private set; }
        public IEnumerable<string> Notes { get; private set; }
        public string Gain { get; private set; }
        public string Method { get; private set; }
        public string PreCalValue { get; private set; }
        public string CalOffset { get; private set; }
        public string RawValue { get; private set; }
        public string CellConstant { get; private set; }
    }
}
