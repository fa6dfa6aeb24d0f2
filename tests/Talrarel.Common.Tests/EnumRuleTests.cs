using System.Collections.Generic;
using System.Linq;
using Talrarel.Common.Enums;
using Talrarel.Common.Services;
using Xunit;

namespace Talrarel.Common.Tests
{
    /// <summary>
    /// The parameter rules of this part, read through the other names the parts use for a code.
    /// </summary>
    public class EnumRuleTests
    {
        private readonly DerivedParamCodeService _derived = new DerivedParamCodeService();
        private readonly List<ParamCode> _root = new RootParameterProvider().RootParams.ToList();
        private readonly List<ParamCode> _calibratable = new CalibratableParamCodeProvider().CalibratableParams.ToList();

        [Fact]
        public void DerivedParams_AreFoundUnderEveryNameOfTheBaseCode()
        {
            // The converter inputs of 013 and the table names of 004 reach the same derivations.
            Assert.Equal(
                new[] { ParamCode.PRESSURE_mbars_f, ParamCode.PRESSURE_ADREMOTE, ParamCode.PRESSURE_hg_f, ParamCode.PRESSURE_kpa_f, ParamCode.PRESSURE_psia_f },
                _derived.GetDerivedParams(ParamCode.Barometric_Pressure).ToArray());
            Assert.Equal(new[] { ParamCode.Barometric_Pressure_compensated_Bara }, _derived.GetDerivedParams(ParamCode.Pressure).ToArray());
            Assert.Equal(new[] { ParamCode.Barometric_Pressure_compensated_Barg }, _derived.GetDerivedParams(ParamCode.Baro_With_Sonde_Pressure).ToArray());
            Assert.Equal(new[] { ParamCode.TEMP_F, ParamCode.TEMP_K }, _derived.GetDerivedParams(ParamCode.Temperature).ToArray());

            // A colour-table code of its own is not temperature, so it has nothing derived.
            Assert.Empty(_derived.GetDerivedParams(ParamCode.TempC));
        }

        [Fact]
        public void QcScoredCodes_AreThoseBothRootAndCalibratable()
        {
            // The barometer (ID16), ODO % sat (ID9) and specific conductance (ID24) get scores.
            foreach (var code in new[] { ParamCode.ID16, ParamCode.ID9, ParamCode.ID24 })
            {
                Assert.True(_root.Contains(code) && _calibratable.Contains(code), code.ToString());
            }

            // Temperature, gauge pressure and pH millivolts are root codes that are not calibrated.
            foreach (var code in new[] { ParamCode.ID14, ParamCode.ID63, ParamCode.pHmV })
            {
                Assert.True(_root.Contains(code) && !_calibratable.Contains(code), code.ToString());
            }
        }

        [Fact]
        public void CalibratableCodes_TellLookAlikeNamesApart()
        {
            Assert.Contains(ParamCode.pH, _calibratable);
            Assert.Contains(ParamCode.ph_mv, _calibratable);
            Assert.DoesNotContain(ParamCode.ph, _calibratable);

            Assert.Contains(ParamCode.FDOM_QSU, _calibratable);
            Assert.Contains(ParamCode.fDOM_QSU, _calibratable);
            Assert.NotEqual(ParamCode.FDOM_QSU, ParamCode.fDOM_QSU);

            Assert.Contains(ParamCode.ODO_NTU, _calibratable);
            Assert.DoesNotContain(ParamCode.NTU, _calibratable);
        }
    }
}
