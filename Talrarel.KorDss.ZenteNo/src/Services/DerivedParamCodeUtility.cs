/*
 * Adds derived parameter codes and derived readings to measurement sessions, changing them in
 * place. For each sensor state, every code that DerivedParamCodeService derives from an existing
 * code is appended to Parameters. For each measurement, every reading is run through
 * ParamValueConversionService to produce its derived values. That service is seeded with the
 * measurement's own temperature, barometric and pressure readings. Each derived value is stored
 * under the source reading's sensor serial number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrarel.Common.Enums;
using Talrarel.Common.Services;
using Talrarel.KorDss.Domain.Models;

namespace Talrarel.KorDss.ZenteNo.Services
{
    public class DerivedParamCodeUtility : IDerivedParamCodeUtility
    {
        public IEnumerable<MultiSensorParameterMeasurementSession> AddDerviedCodeParams(
            IEnumerable<MultiSensorParameterMeasurementSession> sessions)
        {
            // The sessions are materialized once so that the objects changed in the loop are the
            // same objects returned, rather than new ones from a second enumeration of a lazy
            // sequence.
            var enumerableSessions = sessions as MultiSensorParameterMeasurementSession[] ?? sessions.ToArray();
            foreach (var session in enumerableSessions)
            {
                session.State.SensorStates = GenerateCompleteSensorStateListWithCompleteParameters(session.State.SensorStates);
                var newMeasurements = new List<MultiSensorParameterMeasurement>();
                newMeasurements.AddRange(session.MultiSensorParameterMeasurements);
                foreach (var measurement in session.MultiSensorParameterMeasurements)
                {
                    // Derived values are computed into a separate measurement first, because
                    // adding to SensorParameterMeasurements while its Keys are being enumerated
                    // would invalidate that enumeration.
                    var additionalParams = GenerateAdditionalMultiSensorParameterMeasurements(measurement.SensorParameterMeasurements.Keys, measurement);
                    foreach (var kvp in additionalParams.SensorParameterMeasurements)
                    {
                        measurement.SensorParameterMeasurements.Add(kvp);
                    }
                }
            }
            return enumerableSessions;
        }

        /// <summary>
        /// This method generates additional sensorstates that might be missing from the session
        /// because DesktopKor does not export those sensor states
        /// </summary>
        /// <param name="sensorStates">The list of sensor states from the session</param>
        /// <returns>The same list, with the derived parameters added to each sensor state</returns>
        private IList<SensorState> GenerateCompleteSensorStateListWithCompleteParameters(IList<SensorState> sensorStates)
        {
            // Example: Parameters [A], where A derives [B, C], becomes [A, B, C]. Derived codes
            // follow the originals and are not de-duplicated, so a code derived twice, or one
            // already listed, appears more than once.
            foreach (var state in sensorStates)
            {
                var codeService = new DerivedParamCodeService();
                var currentList = new List<ParamCode>();
                currentList.AddRange(state.Parameters);

                foreach (var code in state.Parameters)
                {
                    currentList.AddRange(codeService.GetDerivedParams(code));
                }

                // The list is reassigned after the loop instead of being extended during it,
                // because adding to Parameters while it is being iterated would throw.
                state.Parameters = new List<ParamCode>();
                foreach (var code in currentList)
                {
                    state.Parameters.Add(code);
                }
            }
            return sensorStates;
        }

        /// <summary>
        /// Returns the value of the first key carrying the code, cast to float, or 0 when no key
        /// has it. A missing temperature, barometric or pressure reading therefore reaches the
        /// converter as 0.
        /// </summary>
        private float GetFirstValueFromParamCode(IEnumerable<SensorParameter> sensorParameters, MultiSensorParameterMeasurement measurement, ParamCode codeToSearch)
        {
            float result = 0;
            var sensorParam = sensorParameters.FirstOrDefault(x => x.Parameter == codeToSearch);
            if (sensorParam != null)
            {
                result = (float)measurement.SensorParameterMeasurements[sensorParam];
            }
            return result;
        }

        private MultiSensorParameterMeasurement GenerateAdditionalMultiSensorParameterMeasurements(IEnumerable<SensorParameter> sensorParameters, MultiSensorParameterMeasurement measurement)
        {
            var resultingMeasurment = new MultiSensorParameterMeasurement();
            var converter = SetupConverterServiceFromMultiSensorParameterMeasurement(measurement);
            var generator = new DerivedParamCodeService();

            foreach (var sensorParameter in sensorParameters)
            {
                var addtionalParams = generator.GetDerivedParams(sensorParameter.Parameter);
                foreach (var paramCode in addtionalParams)
                {
                    // The source value is looked up with the same key that produced the derived
                    // codes. The converted value is narrowed to float before it is stored.
                    var value = (float)converter.Convert(sensorParameter.Parameter, paramCode, measurement.SensorParameterMeasurements[sensorParameter]);
                    resultingMeasurment.SensorParameterMeasurements.Add(
                        new SensorParameter(paramCode, sensorParameter.SensorSerialNumber),
                        value);
                }
            }

            return resultingMeasurment;
        }

        private ParamValueConversionService SetupConverterServiceFromMultiSensorParameterMeasurement(MultiSensorParameterMeasurement measurement)
        {
            // The temperature used for conversion is read from the LPDO_DeltaTemperature code.
            var converter = new ParamValueConversionService
            {
                CurrentTemperatureValue = GetFirstValueFromParamCode(measurement.SensorParameterMeasurements.Keys, measurement, ParamCode.LPDO_DeltaTemperature),
                CurrentBaromValue = GetFirstValueFromParamCode(measurement.SensorParameterMeasurements.Keys, measurement, ParamCode.Barometric_Pressure),
                CurrentPressureValue = GetFirstValueFromParamCode(measurement.SensorParameterMeasurements.Keys, measurement, ParamCode.Pressure)
            };

            //sometimes these barom and pressure readings are not retrieved correctly
            if (Math.Abs(converter.CurrentPressureValue) < .1)
            {
                // Any pressure whose magnitude is below 0.1, including the 0 returned when
                // Pressure is absent, is replaced by the Baro_With_Sonde_Pressure reading. For
                // example, 0.05 is replaced, while 0.1 is kept.
                converter.CurrentPressureValue = GetFirstValueFromParamCode(
                    measurement.SensorParameterMeasurements.Keys,
                    measurement,
                    ParamCode.Baro_With_Sonde_Pressure);
            }
            return converter;
        }
    }
}
