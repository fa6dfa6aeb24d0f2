/*
 * Converts a reading from a base parameter code to a derived parameter code by looking up a
 * conversion function keyed on the (base, derived) pair. The table is built once in the
 * constructor. Most entries are fixed scale factors or offsets, but the barometric, sigma and
 * sigma-T entries read the current barometric, temperature and pressure values at the moment they
 * run, so callers set those properties before calling Convert for such parameters. Convert rounds
 * the input to two decimals first and returns it unchanged for any pair that has no entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrarel.Common.Enums;

namespace Talrarel.Common.Services
{

    public class ParamValueConversionService
    {
        #region fields

        /// <summary>
        /// NaN marks that no reading has been set; the ODOSat to ODO_LocalB conversion then uses a
        /// factor of 1 instead of dividing by it.
        /// </summary>
        private float _currentBaromValue = float.NaN;
        /// <summary>
        /// Used by both seawater density conversions and passed to them unchanged, NaN included.
        /// </summary>
        private float _currentTemperatureValue = float.NaN;
        /// <summary>
        /// Used only by the Sal_psu to Sigma conversion.
        /// </summary>
        private float _currentPressureValue = float.NaN;

        /// <summary>
        /// Holds one function per supported conversion; a pair that is not present means the base
        /// value is returned unchanged.
        /// </summary>
        private IDictionary<Tuple<ParamCode, ParamCode>, Func<double, double>> _baseParamDerivedParamConversionFunc;

    #endregion

        public ParamValueConversionService()
        {
            InitDictionary();
        }

        private void InitDictionary()
        {
            // Entries are lambdas rather than precomputed results, so the three instance-dependent
            // ones read the fields each time they run. Worked values: 760 mmHg to atm gives 1; 25
            // C gives 77 F; 500 uS/cm to resistance gives 1000000 / 500 = 2000, while a value
            // within 0.000001 of zero is returned as it is instead of being divided; ODOSat 100
            // with barometric 740 gives 100 * 760 / 740, about 102.7; ODOMgL to ODO_ppm returns
            // its input.
            _baseParamDerivedParamConversionFunc = new Dictionary<Tuple<ParamCode, ParamCode>, Func<double, double>>
            {
                //Barometric Pressure
                {
                    new Tuple<ParamCode, ParamCode>(ParamCode.Baro_mmHg, ParamCode.Baro_atm),
                    (double baseValue) => { return baseValue / 760; }
                },
                //Barometric Pressure
                {
                    new Tuple<ParamCode, ParamCode>(ParamCode.Baro_mmHg, ParamCode.Baro_inHg),
                    (double baseValue) => { return baseValue * 0.03937007859349251; }
                },
                //Barometric Pressure
                {
                    new Tuple<ParamCode, ParamCode>(ParamCode.Baro_mmHg, ParamCode.Baro_kpa),
                    (double baseValue) => { return baseValue * 0.13332240283489227; }
                },
                //Barometric Pressure
                {
                    new Tuple<ParamCode, ParamCode>(ParamCode.Baro_mmHg, ParamCode.Baro_mbar),
                    (double baseValue) => { return baseValue * 1.3332240581512451; }
                },
                //Barometric Pressure
                {
                    new Tuple<ParamCode, ParamCode>(ParamCode.Baro_mmHg, ParamCode.Baro_psi),
                    (double baseValue) => { return baseValue * 0.019336799159646034; }
                },

                //Specific Conductance
                {
                    new Tuple<ParamCode, ParamCode>(ParamCode.Cond_us_cm, ParamCode.Cond_ms_cm),
                    (double baseValue) => { return baseValue / 1000; }
                },
                //Specific Conductance
                {
                    new Tuple<ParamCode, ParamCode>(ParamCode.Cond_us_cm, ParamCode.Cond_Resistance_ohm),
                    (double baseValue) => { return (Math.Abs(baseValue) < 0.000001) ? baseValue : 1000000 / baseValue; }
                },

                //GPS
                {
                    new Tuple<ParamCode, ParamCode>(ParamCode.GPS_Altitude_m, ParamCode.GPS_Altitude_ft),
                    (double baseValue) => { return baseValue * 3.2808001041412354; }
                },

                //Depth
                {
                    new Tuple<ParamCode, ParamCode>(ParamCode.Depth_m, ParamCode.Depth_ft),
                    (double baseValue) => { return baseValue * 3.2808001041412354; }
                },

                //Specific Conductance n-Linear
                {
                    new Tuple<ParamCode, ParamCode>(ParamCode.nLFCond_us_cm, ParamCode.nLFCond_ms_cm),
                    (double baseValue) => { return baseValue / 1000; }
                },

                //Pressure in PSI
                {
                    new Tuple<ParamCode, ParamCode>(ParamCode.Press_psi_a, ParamCode.Press_bar_a),
                    (double baseValue) => { return baseValue * 0.06894757598638535; }
                },

                //Pressure in PSI
                {
                    new Tuple<ParamCode, ParamCode>(ParamCode.Press_psi_g, ParamCode.Press_bar_g),
                    (double baseValue) => { return baseValue * 0.06894757598638535; }
                },

                //Specific Conductance (SPC)
                {
                    new Tuple<ParamCode, ParamCode>(ParamCode.SPC_us_cm, ParamCode.SPC_ms_cm),
                    (double baseValue) => { return baseValue / 1000; }
                },

                //Total Dissolved Solids in Milligrams per Liter
                {
                    new Tuple<ParamCode, ParamCode>(ParamCode.TDS_mg_l, ParamCode.TDS_g_l),
                    (double baseValue) => { return baseValue / 1000; }
                },

                //Total Dissolved Solids in Milligrams per Liter
                {
                    new Tuple<ParamCode, ParamCode>(ParamCode.TDS_mg_l, ParamCode.TDS_kg_l),
                    (double baseValue) => { return baseValue / 1000000; }
                },

                //Temperature
                {
                    new Tuple<ParamCode, ParamCode>(ParamCode.Temp_C, ParamCode.Temp_F),
                    (double baseValue) => { return baseValue * 1.8 + 32; }
                },

                //Temperature
                {
                    new Tuple<ParamCode, ParamCode>(ParamCode.Temp_C, ParamCode.Temp_K),
                    (double baseValue) => { return baseValue + 273.1499938964844; }
                },

                //Total Suspended Solids
                {
                    new Tuple<ParamCode, ParamCode>(ParamCode.Turb_TSS_mg_L, ParamCode.Turb_TSS_g_L),
                    (double baseValue) => { return baseValue / 1000; }
                },

                //Vertical Position
                {
                    new Tuple<ParamCode, ParamCode>(ParamCode.Vert_Pos_m, ParamCode.Vert_Pos_ft),
                    (double baseValue) => { return baseValue * 3.2808001041412354; }
                },

                 //ODO sat to local barometric saturation
                {
                    new Tuple<ParamCode, ParamCode>(ParamCode.ODOSat, ParamCode.ODO_LocalB),
                    (double baseValue) => { return baseValue * (float.IsNaN(_currentBaromValue) ? 1 : 760d / CurrentBaromValue); }
                },

                 //ODO mgL to PPM
                {
                    new Tuple<ParamCode, ParamCode>(ParamCode.ODOMgL, ParamCode.ODO_ppm),
                    (double baseValue) => { return baseValue; }
                },

                {
                    new Tuple<ParamCode, ParamCode>(ParamCode.Sal_psu, ParamCode.Sigma),
                    (double baseValue) => { return new SeaWaterDensity().CalculateSeawaterSigma(baseValue, _currentTemperatureValue, _currentPressureValue); }
                },

                {
                    new Tuple<ParamCode, ParamCode>(ParamCode.Sal_psu, ParamCode.Sigma_T),
                    (double baseValue) => { return new SeaWaterDensity().CalculateSeawaterSigmaT(baseValue, _currentTemperatureValue); }
                }
            };
        }

        /// <summary>
        /// The stored function reads this at call time, so it must be set before Convert for the
        /// value to take effect.
        /// </summary>
        public float CurrentBaromValue
        {
            get { return _currentBaromValue; }
            set { _currentBaromValue = value; }
        }

        /// <summary>
        /// Read at call time by both the Sigma and Sigma_T conversions.
        /// </summary>
        public float CurrentTemperatureValue
        {
            get { return _currentTemperatureValue; }
            set { _currentTemperatureValue = value; }
        }

        /// <summary>
        /// Read at call time by the Sigma conversion only.
        /// </summary>
        public float CurrentPressureValue
        {
            get { return _currentPressureValue; }
            set { _currentPressureValue = value; }
        }

        /// <summary>
        /// Conversion from base parameter to derived parameter.
        /// </summary>
        public double Convert(ParamCode baseParam, ParamCode derivedParam, double value)
        {
            // Tuple equality compares item values, so this new instance matches the key built in
            // InitDictionary with the same two codes.
            var tuple = new Tuple<ParamCode, ParamCode>(baseParam, derivedParam);

            // Rounding happens before the lookup, so even pairs without an entry return the
            // rounded value, e.g. 1.23456 comes back as 1.23; Math.Round's default midpoint rule
            // rounds to even.
            const int decimalCount = 2;
            value = Math.Round(value, decimalCount); //first value written to string is successful in all user's PC. PC calc modifies 1e-008 when unit is changed which somehow fails the test

            try
            {
                // One lookup decides the result: a registered function gets the rounded value,
                // otherwise the rounded value itself is returned. For example, Temp_C to Temp_F
                // maps 20 to 68, and Ph to any code returns its input.
                return (_baseParamDerivedParamConversionFunc.ContainsKey(tuple)) ? _baseParamDerivedParamConversionFunc[tuple].Invoke(value) : value;
            }
            catch (ArgumentOutOfRangeException)
            {
                // Only an ArgumentOutOfRangeException from a conversion function is caught and
                // turned into double.MinValue; other exceptions reach the caller.
                return double.MinValue;
            }
        }
    }
}
