/*
 * Checks ParamValueConversionService.Convert, which turns a base-unit reading into a derived unit.
 * Some of its conversions depend on the CurrentBaromValue and CurrentTemperatureValue properties.
 * xUnit builds a fresh instance for each test, so those properties start unset in every test.
 */
using Talrarel.Common.Enums;
using Talrarel.Common.Services;
using Xunit;

namespace Talrarel.Common.Tests
{
    /// <summary>
    /// Base-unit readings shown in derived units.
    /// </summary>
    public class ParamValueConversionServiceTests
    {
        private readonly ParamValueConversionService _service = new ParamValueConversionService();

        [Fact]
        public void Convert_MmHgToInHg_GivesInchesOfMercury()
        {
            // 760 mmHg divided by 25.4 mm per inch gives 29.921 inHg.
            Assert.Equal(29.921, _service.Convert(ParamCode.Baro_mmHg, ParamCode.Baro_inHg, 760), 3);
        }

        [Fact]
        public void Convert_RoundsTheInputToTwoDecimals_AndReturnsItForAPairWithNoConversion()
        {
            // 25.004 is rounded to 25.00 before conversion, and 25 × 9/5 + 32 gives 77. Fahrenheit
            // to Celsius has no conversion here, so 1.006 only comes back rounded, as 1.01.
            Assert.Equal(77, _service.Convert(ParamCode.Temp_C, ParamCode.Temp_F, 25.004), 6);
            Assert.Equal(1.01, _service.Convert(ParamCode.Temp_F, ParamCode.Temp_C, 1.006), 6);
        }

        [Fact]
        public void Convert_ConductanceToResistance_InvertsButLeavesZeroAsIs()
        {
            // 1,000,000 / 500 µS/cm gives 2000 ohm. A zero reading returns 0 instead of dividing
            // by zero.
            Assert.Equal(2000, _service.Convert(ParamCode.Cond_us_cm, ParamCode.Cond_Resistance_ohm, 500), 6);
            Assert.Equal(0, _service.Convert(ParamCode.Cond_us_cm, ParamCode.Cond_Resistance_ohm, 0), 6);
        }

        [Fact]
        public void Convert_OdoLocalSaturation_UsesTheCurrentBarometerOnlyOnceItIsSet()
        {
            // With no barometer value set, the saturation passes through unchanged.
            Assert.Equal(50, _service.Convert(ParamCode.ODOSat, ParamCode.ODO_LocalB, 50), 6);

            _service.CurrentBaromValue = 700;

            // With the barometer at 700, 50 scaled by 760/700 gives 54.286.
            Assert.Equal(54.286, _service.Convert(ParamCode.ODOSat, ParamCode.ODO_LocalB, 50), 3);
        }

        [Fact]
        public void Convert_SalinityToSigmaT_NeedsTheCurrentTemperature()
        {
            // Without a current temperature, the conversion returns double.MinValue instead of a
            // density.
            Assert.Equal(double.MinValue, _service.Convert(ParamCode.Sal_psu, ParamCode.Sigma_T, 35));

            _service.CurrentTemperatureValue = 15;

            // At 15 °C and 35 psu the expected sigma-T is about 25.97, compared to one decimal
            // place.
            Assert.Equal(25.97, _service.Convert(ParamCode.Sal_psu, ParamCode.Sigma_T, 35), 1);
        }
    }
}
