/*
 * Describes one GLP record for printing: handheld and sensor identity, the parameter, the record
 * date, slope figures and the calibration points that belong to it. Every value is set once in the
 * constructor and cannot change afterwards, since all setters are private.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace Talrarel.KorDss.Modules.Glp.ViewModels.Printing
{
    public class GlpRecordViewModel
    {
        /// <summary>
        /// One flag governs both slope columns, so Slope and SlopePercent are always shown or
        /// hidden together.
        /// </summary>
        private readonly bool _isSlopeVisible;
        public GlpRecordViewModel(
            string handheldSerialNumber,
            string handheldFirmwareVersion,
            string sensorSerialNumber,
            string sensorFirmwareVersion,
            string sensorType,
            string sensorParameter,
            DateTime date,
            IEnumerable<CalibrationRecordViewModel> calibrations,
            bool isSlopeVisible,
            string slope,
            string slopePercent)
        {
            HandheldSerialNumber = handheldSerialNumber;
            HandheldFirmwareVersion = handheldFirmwareVersion;
            SensorSerialNumber = sensorSerialNumber;
            SensorFirmwareVersion = sensorFirmwareVersion;
            SensorType = sensorType;
            SensorParameter = sensorParameter;
            Date = date;
            // Calibrations is stored as passed, so the template receives the points in the
            // caller's order.
            Calibrations = calibrations;
            Slope = slope;
            SlopePercent = slopePercent;
            _isSlopeVisible = isSlopeVisible;
        }

        /// <summary>
        /// Collapsed rather than Hidden, so a suppressed slope leaves no empty space in the layout.
        /// </summary>
        public Visibility SlopePercentVis
        {
            get
            {
                if (_isSlopeVisible == false)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        public Visibility SlopeVis
        {
            get
            {
                if (_isSlopeVisible == false)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        public string HandheldSerialNumber { get; private set; }
        public string HandheldFirmwareVersion { get; private set; }
        public string SensorSerialNumber { get; private set; }
        public string SensorFirmwareVersion { get; private set; }
        public string Slope { get; private set; }
        public string SlopePercent { get; private set; }
        public string SensorType { get; private set; }
        public string SensorParameter { get; private set; }
        /// <summary>
        /// Date stays a DateTime, unlike the preformatted strings, so its display format is left to
        /// whatever binds it.
        /// </summary>
        public DateTime Date { get; private set; }
        public IEnumerable<CalibrationRecordViewModel> Calibrations { get; private set; }

    }
}
