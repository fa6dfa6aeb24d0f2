/*
 * Builds CSV export text from measurement sessions. The text starts with a title block holding the
 * UTC creation time. Each session then adds a header row of its enabled sensor parameters and one
 * row per measurement time. All text collects in one shared StringBuilder, which Build clears
 * first. Before a session's block is appended, its header is compared with the text already built,
 * so consecutive sessions with the same columns share one header.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Talrarel.KorDss.Common.Services;
using Talrarel.KorDss.Domain.Models;
using Talrarel.KorDss.Domain.Settings;

namespace Talrarel.KorDss.Modules.DataView.Services
{
	public class MeasurementSessionCsvBuilder : IMeasurementSessionCsvBuilder
	{
		private readonly IParamCodeSettings _paramCodeSettings;
		private readonly L3ParamCodeUnitPrecisionService _unitPrecisionService = new L3ParamCodeUnitPrecisionService();
		private readonly ParamCodeStringService _paramCodeStringService = new ParamCodeStringService();

		private StringBuilder _csvBuilder = new StringBuilder();

		public MeasurementSessionCsvBuilder(IParamCodeSettings paramCodeSettings)
		{
			_paramCodeSettings = paramCodeSettings;
		}

		public string Build(IEnumerable<MultiSensorParameterMeasurementSession> measurementSessions, char delimiter)
		{
			_csvBuilder.Clear();
			_csvBuilder.AppendLine("KorDSS MEASUREMENT DATA FILE EXPORT");
            _csvBuilder.AppendLine();
            _csvBuilder.AppendLine("FILE CREATED:" + delimiter + DateTime.UtcNow);
            _csvBuilder.AppendLine();
			
			var measurementSessionArray = measurementSessions as MultiSensorParameterMeasurementSession[] ?? measurementSessions.ToArray();

		    foreach (var measurementSession in measurementSessionArray)
		    {
		        _csvBuilder.Append(BuildSession(measurementSession, delimiter.ToString()));
		    }

		    return _csvBuilder.ToString();
		}

		private StringBuilder BuildSession(MultiSensorParameterMeasurementSession measurementSession, string delimiter)
		{
		    var sensorParameterMap = new StringBuilder();

		    // One column per enabled parameter of each sensor, in sensor order and then parameter
		    // order; disabled parameters are left out of both the header and the rows.
		    var sensorParameters = measurementSession.State.SensorStates
                .SelectMany(x =>
                    x.Parameters
                    .Where(z => _paramCodeSettings.IsEnabled(z))
		            .Select(y => new SensorParameter(y, x.SerialNumber))
		            ).ToList();

            var newRowHeader = new StringBuilder();
            newRowHeader.Append("DATE" + delimiter + "TIME" + delimiter + "SITE");
			
			foreach (var sensorParameter in sensorParameters)
			{
                newRowHeader.Append(delimiter + _paramCodeStringService.GetNameWithUnit(sensorParameter.Parameter));
			}

		    // The blank separator line goes straight into the shared text, so it lands before this
		    // session's block, which Build appends afterwards.
		    if (!IsLastRowHeaderSameAsNewRowHeader(newRowHeader.ToString(), delimiter))
		    {
                _csvBuilder.AppendLine();
		        sensorParameterMap.Append(newRowHeader);
		        sensorParameterMap.AppendLine();
		    }

            foreach (var parameterMeasurement in measurementSession.MultiSensorParameterMeasurements)
		    {
		        sensorParameterMap.Append(
                    parameterMeasurement.Time.ToShortDateString() + delimiter +
                    parameterMeasurement.Time.ToLongTimeString() + delimiter +
                    measurementSession.State.Site.Name + delimiter);

                foreach (var sensorParameter in sensorParameters)
                {
                    // First throws if a measurement time has no value for a column, so every time
                    // must cover every enabled sensor parameter.
                    var measurement = parameterMeasurement.SensorParameterMeasurements
                            .First(x => x.Key.Equals(sensorParameter))
								.Value;

                    sensorParameterMap.Append(_unitPrecisionService.Format(measurement, sensorParameter.Parameter));

                    // Delimiters go between values only; with no enabled parameters a row ends
                    // with the delimiter after the site name.
                    if (sensorParameter != sensorParameters.Last())
                    {
                        sensorParameterMap.Append(delimiter);
                    }
                }
		        
                sensorParameterMap.AppendLine();
            }
            
		    return sensorParameterMap;
		}

        private bool IsLastRowHeaderSameAsNewRowHeader(string newRowHeader, string delimiter)
        {
            var oldRowHeader = "DATE" + delimiter + "TIME" + delimiter + "SITE";

            // Environment.NewLine matches what AppendLine wrote, so a header that is only a prefix
            // of a longer header does not match.
            int newHeaderIndex = _csvBuilder.ToString().LastIndexOf(newRowHeader + Environment.NewLine);
            int oldHeaderIndex = _csvBuilder.ToString().LastIndexOf(oldRowHeader);

            if (newHeaderIndex == -1)
            {
                return false;
            }
            
            // True only when the newest header written is this one. Example: headers A and then B
            // exist and A is the new header; A's index is below B's, so A is written again.
            return newHeaderIndex >= oldHeaderIndex;
        }
    }
}
