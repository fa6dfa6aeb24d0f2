/*
 * Checks the lookup that maps a base parameter code to the codes derived from it, and requires
 * that any base code with derivations also be a root parameter.
 */
using System;
using System.Linq;
using Talrarel.Common.Enums;
using Talrarel.Common.Services;
using Xunit;

namespace Talrarel.Common.Tests
{
    /// <summary>
    /// Which codes are shown in other units, and that each of them is a root parameter.
    /// </summary>
    public class DerivedParamCodeServiceTests
    {
        private readonly DerivedParamCodeService _service = new DerivedParamCodeService();

        [Fact]
        public void GetDerivedParams_GivesTheDirectDerivationsAndNothingForOtherCodes()
        {
            // Celsius yields Fahrenheit and then Kelvin, in that order. A derived code such as
            // Fahrenheit has no derivations of its own.
            Assert.Equal(new[] { ParamCode.Temp_F, ParamCode.Temp_K }, _service.GetDerivedParams(ParamCode.Temp_C).ToArray());
            Assert.Empty(_service.GetDerivedParams(ParamCode.Temp_F));
        }

        [Fact]
        public void EveryBaseCodeWithDerivedCodes_IsARootParameter()
        {
            var rootParams = new RootParameterProvider().RootParams.ToList();
            // Every ParamCode value with at least one derivation is collected, so a new base code
            // fails the next assertion unless RootParameterProvider also lists it.
            var baseCodes = Enum.GetValues(typeof(ParamCode)).Cast<ParamCode>().Where(code => _service.GetDerivedParams(code).Any()).ToList();

            Assert.Contains(ParamCode.Baro_mmHg, baseCodes);
            Assert.All(baseCodes, code => Assert.Contains(code, rootParams));
        }
    }
}
