/*
 * Formats one calibrated parameter of a sensor for display: its name with unit, its last
 * calibration date as text, and its QC score, with a translated marker when the date equals the
 * default-time sentinel.
 */
using System;
using Talrarel.Common.Enums;
using Talrarel.KorDss.Common.Services;
using Talrarel.ElroLin.Communication.Extensions;
using Talrarel.KorDss.Domain.Localization;


namespace Talrarel.KorDss.Modules.Instrument.Models
{
	public class SensorParamCalDetails
	{
		private readonly ParamCode _param;
		private readonly DateTime? _sensorCalDate;
		private readonly IInstrumentConfigTranslations _translations;

		public SensorParamCalDetails(ParamCode param, DateTime? sensorCalDate, QcScore sensorQCScore, IInstrumentConfigTranslations translations)
		{
			_param = param;
			_sensorCalDate = sensorCalDate;
			_translations = translations;
			SensorQCScore = sensorQCScore;
		}

		readonly ParamCodeStringService _paramCodeStringService = new ParamCodeStringService();

		public QcScore SensorQCScore { get; private set; }

		public string SensorText { get { return _paramCodeStringService.GetNameWithUnit(_param); } }

		public string SensorCalDateStr
		{
			get
			{
				// A missing date gives an empty string, while a date equal to
				// DateTimeConsts.DefaultTime shows the translated never-calibrated text wrapped in
				// angle brackets.
				if (_sensorCalDate == null)
				{
					return "";
				}

				if (_sensorCalDate.Value == DateTimeConsts.DefaultTime)
				{
					return "<" + _translations.NeverCalibrated + ">";
				}

				// Any other date uses DateTime's default current-culture format.
				return _sensorCalDate.Value.ToString();
			}
		}
	}
}
