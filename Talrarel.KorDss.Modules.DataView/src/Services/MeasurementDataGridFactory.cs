/*
 * Builds the grid's column definitions and row view models from measurement sessions. Columns are
 * fixed Time, Date and SiteName, then one column for each distinct enabled parameter and sensor
 * serial, bound to Parameter1, Parameter2 and onward up to 50, then ErrorCode. Rows come from
 * formatted values grouped by measurement time. Each value is written by reflection into the
 * Parameter property whose column matches its parameter and serial. A second pass stamps each row
 * with the error code and site name of the measurement at that time.
 */
namespace Talrarel.KorDss.Modules.DataView.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using Talrarel.Common.Enums;
    using Talrarel.KorDss.Common.Services;
    using Talrarel.KorDss.Domain.Localization;
    using Talrarel.KorDss.Domain.Models;
    using Talrarel.KorDss.Domain.Settings;
    using Talrarel.KorDss.Modules.DataView.Domain;
    using Talrarel.KorDss.Modules.DataView.Utilities;
    using Talrarel.KorDss.Modules.DataView.Views.Controls;

    internal class MeasurementDataGridFactory
    {
        private const string NameBase = "Parameter";
        private readonly L3ParamCodeUnitPrecisionService _unitPrecisionService;
        private readonly IParamCodeSettings _paramCodeSettings;
        private readonly IViewDataTranslations _translations;
        private readonly ParamCodeStringService _paramCodeStringService = new ParamCodeStringService();

        public MeasurementDataGridFactory(
            IParamCodeSettings paramCodeSettings,
            IViewDataTranslations translations)
        {
            _translations = translations;
            _paramCodeSettings = paramCodeSettings;
            _unitPrecisionService = new L3ParamCodeUnitPrecisionService();
        }

        /// <summary>
        /// Re-evaluated on every use: it enumerates all ParamCode values and asks the settings
        /// about each one.
        /// </summary>
        private IEnumerable<ParamCode> EnabledParams
        {
            get 
            { 
                return Enum.GetValues(typeof(ParamCode)).Cast<ParamCode>().Where(param => _paramCodeSettings.IsEnabled(param)); 
            }
        }

        /// <summary>
        /// Column order is fixed: the three leading columns, the parameter columns, then ErrorCode;
        /// rows are built against this same list.
        /// </summary>
        public void Create(
            IList<MultiSensorParameterMeasurementSession> measurementSessions, 
            out IEnumerable<ColumnDetail> columnDetails, 
            out IEnumerable<MeasurementDataGridRowItemViewModel> rows)
        {
            var columns = new List<ColumnDetail>
                              {
                                  new ColumnDetail { BindingPropertyName = "Time", ColumnHeaderText = _translations.Time.ToUpperInvariant()},
                                  new ColumnDetail { BindingPropertyName = "Date", ColumnHeaderText = _translations.Date.ToUpperInvariant()},
                                  new ColumnDetail { BindingPropertyName = "SiteName", ColumnHeaderText = _translations.SiteName_extra.ToUpperInvariant() },
                              };

            columns.AddRange(CreateSensorParameterColumns(measurementSessions));
            columns.Add(new ColumnDetail { BindingPropertyName = "ErrorCode", ColumnHeaderText = _translations.ErrorCode.ToUpperInvariant() });

            columnDetails = columns;
            rows = CreateRows(measurementSessions, columns);
        }

        private IEnumerable<ColumnDetail> CreateSensorParameterColumns(IList<MultiSensorParameterMeasurementSession> measurementSessions)
        {
            var columns = new List<ColumnDetail>();

            int columnNumber = 1;

            // Pairs every parameter of every sensor state with its serial number; Distinct relies
            // on SensorParameter's equality, so one sensor seen in several sessions gives one
            // column.
            var sensorParameters = measurementSessions.SelectMany(x => x.State.SensorStates)
                .SelectMany(sensorState => sensorState.Parameters.Select(param => new SensorParameter(param, sensorState.SerialNumber))).Distinct().ToList();

            foreach (var sensorParam in sensorParameters)
            {
                // Caps the grid at 50 parameter columns; pairs after the cap get no column.
                if (columnNumber > 50)
                {
                    break;
                }

                // Disabled parameters are skipped without using a number, so the numbers stay
                // consecutive: if the second pair is disabled, the third pair becomes Parameter2.
                if (EnabledParams.Contains(sensorParam.Parameter))
                {
                    columns.Add(new ColumnDetail
                    {
                        Parameter = sensorParam.Parameter,
                        BindingPropertyName = NameBase + columnNumber,
                        ColumnHeaderText = _paramCodeStringService.GetNameWithUnit(sensorParam.Parameter) + Environment.NewLine + sensorParam.SensorSerialNumber,
                    });
                    columnNumber++;
                }
            }

            return columns;
        }

        /// <summary>
        /// An empty list gives an empty string; otherwise the standard deviation is formatted with
        /// the parameter's unit precision.
        /// </summary>
        private string GetStdDevString(IList<double> values, SensorParameter sensorParam)
        {
            if (!values.Any())
            {
                return string.Empty;    
            }

            var calculator = new StandardDeviationCalculator();
            var stdDev = calculator.Calculate(values.Select(x => x));

            return _unitPrecisionService.Format(stdDev, sensorParam.Parameter);
        }

        private string GetAverageString(List<double> values, SensorParameter sensorParam)
        {
            if (!ShouldAverage(values, sensorParam))
            {
                return String.Empty;
            }

            return _unitPrecisionService.Format(values.Average(), sensorParam.Parameter);
        }

        /// <summary>
        /// DATE values and empty lists are never averaged, so GetAverageString returns an empty
        /// string for them.
        /// </summary>
        private bool ShouldAverage(IEnumerable<double> values, SensorParameter sensorParam)
        {
            return sensorParam.Parameter != ParamCode.DATE && values.Any();
        }

        private IEnumerable<MeasurementDataGridRowItemViewModel> CreateRows(IList<MultiSensorParameterMeasurementSession> measurementSessions, IEnumerable<ColumnDetail> columnDetail)
        {
            var rowsViewModels = new List<MeasurementDataGridRowItemViewModel>();
            var valueDict = CreateTimeSensorParameterValuesDict(measurementSessions);
            // Only properties whose names contain "Parameter" are kept; a column's number minus
            // one is used as a position in this list.
            var propertyInfos = typeof(MeasurementDataGridRowItemViewModel).GetProperties().Where(x => x.Name.Contains(NameBase)).ToList();
            var sensorParamsWithValues = valueDict.Values.SelectMany(x => x.Keys).Distinct();
            var sensorParamPropIndexDict = CreateSensorParameterParamPropertyIndexDictionary(columnDetail.ToList(), sensorParamsWithValues);
            // There is one row per timestamp, in the dictionary's enumeration order.
            for (int i = 0; i < valueDict.Values.Count; ++i)
            {
                var kvp = valueDict.ElementAt(i);
                var timestamp = kvp.Key;

                var viewModel = new MeasurementDataGridRowItemViewModel(timestamp);
                var paramValues = kvp.Value;
                foreach (var paramValue in paramValues)
                {
                    var paramPropIndex = sensorParamPropIndexDict[paramValue.Key];
                    propertyInfos[paramPropIndex].SetValue(viewModel, paramValue.Value, null);
                }
                rowsViewModels.Add(viewModel);
            }

            foreach (var measurementSession in measurementSessions)
            {
                foreach (var mspmeasurement in measurementSession.MultiSensorParameterMeasurements)
                {
                    // Find matches on exact timestamp equality. A measurement whose time has no
                    // row is skipped. When several sessions share a timestamp, the last one
                    // processed sets the error code and site name.
                    var rowItemViewModel = rowsViewModels.Find(x => x.Timestamp == mspmeasurement.Time);
                    if (rowItemViewModel == null)
                    {
                        continue;
                    }
                    rowItemViewModel.ErrorCode = mspmeasurement.ErrorCode.ToString();
                    rowItemViewModel.SiteName = measurementSession.State.Site.Name;
                }
            }

            return rowsViewModels;
        }

        private static Dictionary<SensorParameter, int> CreateSensorParameterParamPropertyIndexDictionary(IList<ColumnDetail> columnDetails, IEnumerable<SensorParameter> sensorParameters)
        {
            var dict = new Dictionary<SensorParameter, int>();
            foreach (var sensorParam in sensorParameters)
            {
                // A column matches when its parameter is equal and its header contains the serial
                // number, ignoring case; the first match wins, and values with no matching column
                // get no entry.
                var columnDetail = columnDetails.FirstOrDefault(x => x.Parameter == sensorParam.Parameter
                                                              && x.ColumnHeaderText.ToLower().Contains(sensorParam.SensorSerialNumber.ToLower()));
                if (columnDetail == null)
                {
                    continue;
                }
                // Recovers the column number from the binding name: Parameter3 becomes 3, minus
                // one gives index 2.
                var index = int.Parse(columnDetail.BindingPropertyName.Replace(NameBase, "")) - 1;
                dict[sensorParam] = index;
            }

            return dict;
        }

        private Dictionary<DateTime, Dictionary<SensorParameter, string>> CreateTimeSensorParameterValuesDict(IEnumerable<MultiSensorParameterMeasurementSession> measurementSessions)
        {
            var timestampVsParamDict = new Dictionary<DateTime, Dictionary<SensorParameter, string>>();
            foreach (var measurement in measurementSessions.SelectMany(x => x.MultiSensorParameterMeasurements))
            {
                foreach (var sensorMeasurement in measurement.SensorParameterMeasurements)
                {
                    // The time entry is created before the enabled check, so a time whose
                    // parameters are all disabled still gets a row, only with empty parameter
                    // cells.
                    if (!timestampVsParamDict.ContainsKey(measurement.Time))
                    {
                        timestampVsParamDict.Add(measurement.Time, new Dictionary<SensorParameter, string>());
                    }
                 
                    var paramCode = sensorMeasurement.Key.Parameter;
                    if (EnabledParams.Contains(paramCode))
                    {
                        // A later value for the same time and sensor parameter overwrites the
                        // earlier one.
                        timestampVsParamDict[measurement.Time][sensorMeasurement.Key] = _unitPrecisionService.Format(sensorMeasurement.Value, paramCode);    
                    }
                }
            }

            return timestampVsParamDict;
        }
    }
}
