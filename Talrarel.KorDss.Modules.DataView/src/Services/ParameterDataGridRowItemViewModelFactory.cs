/*
 * Creates grid row view models from a handheld state, one for each enabled parameter of each
 * sensor, and gives each a pen color blended from the parameter's base color. AdjustColors
 * recomputes the colors of an existing list of rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrarel.Common.Enums;
using Talrarel.KorDss.Common.Extensions;
using Talrarel.KorDss.Common.Services;
using Talrarel.KorDss.Domain.Models;
using Talrarel.KorDss.Domain.Settings;
using Talrarel.KorDss.Modules.DataView.ViewModels;
using Talrarel.Localization;

namespace Talrarel.KorDss.Modules.DataView.Services
{
    public class ParameterDataGridRowItemViewModelFactory
    {
        private readonly ILocalizationService _localizationService;
		private readonly IParamCodeSettings _paramCodeSettings;
		private readonly ParamColorProvider _colorProvider = new ParamColorProvider();

		public ParameterDataGridRowItemViewModelFactory(ILocalizationService localizationService, IParamCodeSettings paramCodeSettings)
		{
			_localizationService = localizationService;
            _paramCodeSettings = paramCodeSettings;
		}

		public void AdjustColors(IList<ParameterDataGridRowItemViewModel> parameterRowVMs)
		{
			foreach (var parameterRowVM in parameterRowVMs)
			{
				var paramCode = parameterRowVM.ParamCode;

				var color = _colorProvider.GetColor(paramCode);

				// The list holds the row itself, so this check holds for every row and each row
				// gets the same blend amount: 4 rows give 4 × 0.65 = 2.6.
				if (parameterRowVMs.Any(x => x.ParamCode == paramCode))
				{
					color = color.Blend(LineGraphColorConstants.Offset, parameterRowVMs.Count() * 0.65);
				}

				parameterRowVM.Color = color;
			}
		}

        public IEnumerable<ParameterDataGridRowItemViewModel> CreateRows(HandheldState handheldState, int colorMultiplier)
        {
            var rowVMs = new List<ParameterDataGridRowItemViewModel>();

            foreach (var sensorState in handheldState.SensorStates)
            {
                foreach (var parameter in sensorState.Parameters)
                {
					// Disabled parameters get no row and do not count toward later blend amounts.
					if (!_paramCodeSettings.IsEnabled(parameter))
					{
						continue;
					}

					//Blend the pen colors
					var color = _colorProvider.GetColor(parameter);
					// Counts rows already made for this parameter code, raised to at least 1.
					// Example with multiplier 1: the first and second rows of one code both blend
					// by 0.65, and the third by 1.3.
					var penCount = rowVMs.Count(x => x.ParamCode == parameter);
					penCount = Math.Max(1, penCount);
                    color = color.Blend(LineGraphColorConstants.Offset, penCount * 0.65 * colorMultiplier);

                	// Depth is reported as available for every row whenever the state has any
                	// depth sensor parameter, regardless of this row's sensor.
                	rowVMs.Add(new ParameterDataGridRowItemViewModel(new SeriesKey(handheldState.SessionName, new SensorParameter(parameter, sensorState.SerialNumber)),
                			color,
                			sensorState.ProbeType,
                			handheldState.SondeSerialNumber,
                			sensorState.ParentName,
                			sensorState.ParentSerialNumber,
                			sensorState.ParentPort,
                			handheldState.Site, 
							_localizationService, 
							handheldState.DepthSensorParameters.Any())
					);
                }
            }

            return rowVMs;
        }
    }
}
